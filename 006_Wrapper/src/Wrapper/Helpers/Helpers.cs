/*
 * Provides fixed key strings of the form NameList for option lists, plus a lookup that scans a
 * list of M_PNDeviceOptions for an id and returns the ProgramParameters of the matching entry.
 */
using _ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace;
using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    public class BufferPropertyNames
    {
        public static string RevisionLetter = "RevisionLetterList";

        public static string Voltage = "VoltageList";

        public static string FeaturePin = "FeaturePinList";

        public static string DriveStrength = "DriveStrengthList";

        public static string PackageSize = "PackageSizeList";

        public static string TemperatureRange = "TemperatureRangeList";

        public static string SpreadOption = "SpreadOptionList";

        public static string SpreadType = "SpreadTypeList";

        public static string SpecialFeature = "SpecialFeatureList";
    }

    public class CommonHelper
    {
        public static string GetProgramParametersString(List<M_PNDeviceOptions> buffer, string id)
        {
            string result = null;
            // Starting from an empty string means a missing id or an empty list gives "" rather
            // than null.
            result = "";
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i].id.Equals(id))
                {
                    result = buffer[i].ProgramParameters;
                    // Stops at the first match, so with duplicate ids the earliest entry in the
                    // list wins.
                    break;
                }
            }

            return result;
        }
    }
}
