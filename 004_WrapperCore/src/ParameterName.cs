/*
 * Names the configurable parameters of a part, each with a fixed integer value from 0 to 20.
 */
namespace Wrapper.Core
{
    public enum ParameterName
    {
        /// <summary>
        /// The values are explicit, so reordering members keeps each name tied to its number for
        /// any integer casts.
        /// </summary>
        PartFamily = 0,
        RevisionLetter = 1,
        TemperatureRange = 2,
        Divider = 3,
        Divider2 = 4,
        DividerBeforeFrequency = 5,
        PackageSize = 6,
        FrequencyStability = 7,
        SupplyVoltage = 8,
        FeaturePin = 9,
        Frequency = 10,
        VCMO = 11,
        SpecialFeature = 12,
        Packaging = 13,
        Swing = 14,
        SpreadOption = 15,
        DeviceAddress = 16,
        SignallingType = 17,
        DriveStrength = 18,
        FrequencySelect = 19,
        SpreadType = 20
    }
}
