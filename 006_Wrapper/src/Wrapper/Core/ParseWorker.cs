using _ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace;
using System.Collections.Generic;

namespace Wrapper.Core
{
    public class ParseWorker
    {
        /// <summary>
        /// Splits a part number by fixed positions. Characters 0-6 hold the family, 7-12 and 15-16
        /// hold one character each, 13-14 hold the two-character voltage, and the frequency is
        /// everything from 17 on. The string needs at least 17 characters, or Substring throws.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_ST(string partnumber)
        {
            Dictionary<ParameterName,string> result = null;

            result = new Dictionary<ParameterName, string>();

            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            result.Add(ParameterName.RevisionLetter, partnumber.Substring(7, 1));
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            result.Add(ParameterName.DriveStrength,    partnumber.Substring(9, 1));
            result.Add(ParameterName.PackageSize,      partnumber.Substring(10, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(11,1));
            result.Add(ParameterName.SpreadType,       partnumber.Substring(12, 1));
            result.Add(ParameterName.SupplyVoltage,    partnumber.Substring(13, 2));
            result.Add(ParameterName.FeaturePin,       partnumber.Substring(15, 1));
            result.Add(ParameterName.SpreadOption,     partnumber.Substring(16, 1));
            // With no length given, this takes the rest of the string, so the frequency may have
            // any length, including zero.
            result.Add(ParameterName.Frequency,        partnumber.Substring(17));

            return result;
        }

        /// <summary>
        /// Uses the same layout as Parse_ST, except character 17 is the special feature and the
        /// frequency starts at 18. The string needs at least 18 characters.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_ST_WithSpecial(string partnumber)
        {
            Dictionary<ParameterName, string> result = null;

            result = new Dictionary<ParameterName, string>();

            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            result.Add(ParameterName.RevisionLetter, partnumber.Substring(7, 1));
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(10, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(11, 1));
            result.Add(ParameterName.SpreadType, partnumber.Substring(12, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(13, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(15, 1));
            result.Add(ParameterName.SpreadOption, partnumber.Substring(16, 1));
            result.Add(ParameterName.SpecialFeature, partnumber.Substring(17, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(18));

            return result;
        }

        /// <summary>
        /// Returns null for an unknown family. A string shorter than 7 characters throws here,
        /// before the family check.
        /// </summary>
        public static Dictionary<ParameterName, string> ParsePartnumber(string partnumber)
        {
            Dictionary<ParameterName, string> result = null;

            string part_family = null;

            part_family = partnumber.Substring(0, 7);

            // The family comparison is case-sensitive and must match exactly.
            if (part_family == "IxdaTix9005" || part_family == "IxdaTix9025")
            {
                result = Parse_ST(partnumber);
            }
            else if (part_family == "IxdaTix9045")
            {
                result = Parse_ST_WithSpecial(partnumber);
            }
            else
            {
                result = null;
            }

            return result;
        }
    }
}
