/*
 * Holds option-list names as public static strings, each formed from the option name plus "List",
 * such as "VoltageList" for Voltage. The fields are not readonly, so any code can reassign them.
 */
namespace Wrapper.Helpers
{
public class BufferPropertyNames
{
    public BufferPropertyNames() { }
    
    public static string FrequencyStability = "FrequencyStabilityList";
    public static string TemperatureRange = "TemperatureRangeList";
    public static string Voltage = "VoltageList";
    public static string PackageSize = "PackageSizeList";
    public static string FeaturePin = "FeaturePinList";
    public static string OutputDriverType = "OutputDriverTypeList";
    public static string VCMO = "VCMOList";
    public static string Swing = "SwingList";
    public static string SpreadOption = "SpreadOptionList";
    public static string DriveStrength = "DriveStrengthList";
}
}
