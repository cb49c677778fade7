using _ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace;
using System.Collections.Generic;

namespace Wrapper.Core
{
    public class ParseWorker
    {
        /// <summary>
        /// Splits a part number by fixed positions. Characters 0-10 hold the family, 11-16 and 19-20
        /// hold one character each, 17-18 hold the two-character voltage, and the frequency is
        /// everything from 21 on. The string needs at least 21 characters, or Substring throws.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_ST(string partnumber)
        {
            Dictionary<ParameterName,string> result = null;

            result = new Dictionary<ParameterName, string>();

            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, partnumber.Substring(11, 1));
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength,    partnumber.Substring(13, 1));
            result.Add(ParameterName.PackageSize,      partnumber.Substring(14, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(15,1));
            result.Add(ParameterName.SpreadType,       partnumber.Substring(16, 1));
            result.Add(ParameterName.SupplyVoltage,    partnumber.Substring(17, 2));
            result.Add(ParameterName.FeaturePin,       partnumber.Substring(19, 1));
            result.Add(ParameterName.SpreadOption,     partnumber.Substring(20, 1));
            // With no length given, this takes the rest of the string, so the frequency may have
            // any length, including zero.
            result.Add(ParameterName.Frequency,        partnumber.Substring(21));

            return result;
        }

        /// <summary>
        /// Uses the same layout as Parse_ST, except character 21 is the special feature and the
        /// frequency starts at 22. The string needs at least 22 characters.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_ST_WithSpecial(string partnumber)
        {
            Dictionary<ParameterName, string> result = null;

            result = new Dictionary<ParameterName, string>();

            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, partnumber.Substring(11, 1));
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            result.Add(ParameterName.SpreadType, partnumber.Substring(16, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            result.Add(ParameterName.SpreadOption, partnumber.Substring(20, 1));
            result.Add(ParameterName.SpecialFeature, partnumber.Substring(21, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(22));

            return result;
        }

        /// <summary>
        /// Returns null for an unknown family. A string shorter than 11 characters throws here,
        /// before the family check.
        /// </summary>
        public static Dictionary<ParameterName, string> ParsePartnumber(string partnumber)
        {
            Dictionary<ParameterName, string> result = null;

            string part_family = null;

            part_family = partnumber.Substring(0, 11);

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
