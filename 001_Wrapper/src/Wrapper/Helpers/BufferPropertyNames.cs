/*
 * Holds strings that match the names of the list fields on M_PNDeviceOptions. Temperature range
 * has no entry here, and the fields are not readonly.
 */
using Wrapper.Helpers;

namespace Wrapper.Helpers
{
    public class BufferPropertyNames
    {

        public static string Voltage = "VoltageList";
        public static string FeaturePin = "FeaturePinList";
        public static string VCMO = "VCMOList";
        public static string SpreadOption = "SpreadOptionList";
        public static string DriveStrength = "DriveStrengthList";
        public static string FrequencyStability = "FrequencyStabilityList";
    }
}
