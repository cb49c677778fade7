/*
 * Enumerates parameter identifiers: part family and revision letter, then options such as
 * temperature range, dividers, package size, frequency stability, supply voltage and frequency,
 * ending with drive strength.
 */
namespace Wrapper.Core
{
    public enum ParameterName
    {
        PartFamily,
        RevisionLetter,

        TemperatureRange,
        Divider,
        Divider2,
        DividerBeforeFrequency,
        PackageSize,
        FrequencyStability,
        SupplyVoltage,
        FeaturePin,
        Frequency,
        
        VCMO,
        Packaging,
        Swing,
        SpreadOption,
        DeviceAddress,
        SignallingType,
        
        DriveStrength
    }
}
