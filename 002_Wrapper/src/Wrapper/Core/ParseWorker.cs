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
        /// Layout: chars 0-10 family, 12 temperature, 13 drive strength, 14 package, 15 stability,
        /// 17-18 voltage, 19 pull range, 20 divider, 21 onward frequency. Characters 11 and 16 are
        /// skipped.
        /// </summary>
        private static Dictionary <ParameterName, String> Parse_VCXO(string partnumber)
        {
            Dictionary <ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            // The revision letter is always set to "A" and never read from the part number.
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            parsedPN.Add(ParameterName.VCMO, partnumber.Substring(19, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1));
            // The frequency takes the rest of the string, so it may be empty if the part number
            // ends at index 20.
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(21));

            return parsedPN;
        }

        /// <summary>
        /// Same layout as the VCXO one up to index 19, but a spread character at 20 pushes the
        /// divider to 21 and the frequency to 22 onward.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_SO(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            parsedPN.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            parsedPN.Add(ParameterName.SpreadOption, partnumber.Substring(20, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(21, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(22));

            return parsedPN;
        }

        /// <summary>
        /// Feature pin at 19, divider at 20 and frequency from 21, with no spread or pull-range
        /// field.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_STOE(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            parsedPN.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(21));

            return parsedPN;
        }

        /// <summary>
        /// Same positions as the STOE layout, but index 19 holds the frequency select code instead
        /// of a feature pin.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_FS(string partnumber)
        {
            Dictionary<ParameterName, String> parsedPN = null;
            parsedPN = new Dictionary<ParameterName, String>();

            parsedPN.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            parsedPN.Add(ParameterName.RevisionLetter, "A");
            parsedPN.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            parsedPN.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            parsedPN.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            parsedPN.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            parsedPN.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            parsedPN.Add(ParameterName.FrequencySelect, partnumber.Substring(19, 1));
            parsedPN.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1));
            parsedPN.Add(ParameterName.Frequency, partnumber.Substring(21));

            return parsedPN;
        }

        /// <summary>
        /// Returns null for an unknown family. A string shorter than 11 characters throws here, and
        /// one too short for the chosen layout throws inside the parse method.
        /// </summary>
        public static Dictionary<ParameterName, String> ParsePartnumber(string partnumber)
        {
            string partFamily = null;
            partFamily = partnumber.Substring(0, 11);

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
            else if (partFamily == "IxdaTix8103" || partFamily == "IxdaTix8503" || partFamily == "IxdaTix8003" || partFamily == "IxdaTix8004" || partFamily == "IxdaTix1569" || partFamily == "IxdaTix1576" || partFamily == "IxdaTix1579" || partFamily == "IxdaTix1581")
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
