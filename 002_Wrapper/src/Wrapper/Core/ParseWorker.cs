using LibraryCore.Models;
using System;
using System.Collections.Generic;

namespace Wrapper.Core
{
    /// <summary>
    /// Splits a part number into option codes by fixed character positions. The layout differs by
    /// product family, so each family has its own parse method and ParsePartnumber picks one.
    /// </summary>
    public class ParseWorker
    {
        /// <summary>
        /// Layout: chars 0-6 family, 8 temperature, 9 drive strength, 10 package, 11 stability,
        /// 13-14 voltage, 15 pull range, 16 divider, 17 onward frequency. Characters 7 and 12 are
        /// skipped.
        /// </summary>
        private static Dictionary <ParameterName, String> Parse_VCXO(string partnumber)
        {
            Dictionary <ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            // The revision letter is always set to "A" and never read from the part number.
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(10, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(11, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(13, 2));
            parsedPN.Add(ParameterName.VCMO, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(16, 1));
            // The frequency takes the rest of the string, so it may be empty if the part number
            // ends at index 16.
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(17));

            return parsedPN;
        }

        /// <summary>
        /// Same layout as the VCXO one up to index 15, but a spread character at 16 pushes the
        /// divider to 17 and the frequency to 18 onward.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_SO(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(10, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(11, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(13, 2));
            parsedPN.Add(ParameterName.FeaturePin, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.SpreadOption, partnumber.Substring(16, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(17, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(18));

            return parsedPN;
        }

        /// <summary>
        /// Feature pin at 15, divider at 16 and frequency from 17, with no spread or pull-range
        /// field.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_STOE(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(10, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(11, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(13, 2));
            parsedPN.Add(ParameterName.FeaturePin, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(16, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(17));

            return parsedPN;
        }

        /// <summary>
        /// Same positions as the STOE layout, but index 15 holds the frequency select code instead
        /// of a feature pin.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_FS(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(10, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(11, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(13, 2));
            parsedPN.Add(ParameterName.FrequencySelect, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(16, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(17));

            return parsedPN;
        }

        /// <summary>
        /// Returns null for an unknown family. A string shorter than 7 characters throws here, and
        /// one too short for the chosen layout throws inside the parse method.
        /// </summary>
        public static Dictionary<ParameterName, String> ParsePartnumber(string partnumber)
        {
            string partFamily = null;
            partFamily = partnumber.Substring(0, 7);

            Dictionary<ParameterName, String> parsedPN = null;

            // The family match is exact and case-sensitive.
            if (partFamily == "IxdaTix9003")
            {
                parsedPN = ParseWorker.Parse_SO(partnumber);
            }
            else if (partFamily == "IxdaTix3701")
            {
                parsedPN = ParseWorker.Parse_VCXO(partnumber);
            }
            else if (partFamily == "IxdaTix8103" || partFamily == "IxdaTix8503" || partFamily == "IxdaTix8003" || partFamily == "IxdaTix8004")
            {
                parsedPN = ParseWorker.Parse_STOE(partnumber);
            }
            else if (partFamily == "IxdaTix8033")
            {
                parsedPN = ParseWorker.Parse_FS(partnumber);
            }
            else
                parsedPN = null;

            return parsedPN;
        }
    }
}
