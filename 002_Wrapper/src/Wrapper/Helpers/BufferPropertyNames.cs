/*
 * Static strings that name option lists; eight of the ten values match list fields declared on
 * M_PNDeviceOptions. They are static fields rather than constants, so they can be reassigned at
 * run time.
 */
using System;

namespace Wrapper.Helpers
{
    public class BufferPropertyNames
    {
        public BufferPropertyNames()
        { }

        public static String FrequencyStability = "FrequencyStabilityList";
        public static String TemperatureRange = "TemperatureRangeList";
        public static String Voltage = "VoltageList";
        public static String PackageSize = "PackageSizeList";
        public static String FeaturePin = "FeaturePinList";
        public static String OutputDriverType = "OutputDriverTypeList";
        public static String VCMO = "VCMOList";
        public static String SpreadOption = "SpreadOptionList";
        public static String FrequencySelect = "FrequencySelectList";
        public static String DriveStrength = "DriveStrengthList";

    }
}
