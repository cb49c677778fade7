using System;
using System.Collections.Generic;
using LibraryCore.Models;
using System.Windows.Forms;
using Wrapper.Helpers;



namespace Wrapper.Core
{
    /// <summary>
    /// Splits a part number into option codes by fixed character positions for each chip family.
    /// </summary>
    public class ParseWorker
    {
        #region STOE

        
        /// <summary>
        /// Positions follow the sample below: 0-6 family, 8 temperature, 9 drive strength, 10
        /// signalling, 11 package, 12 stability, 14-15 voltage, 16 feature pin, 17 onward
        /// frequency. Index 7 and index 13 are skipped. A string shorter than 17 characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_STOE(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix9120AI-1D2-25E106.250000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            // The revision letter is always set to "A" and is not read from the part number.
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(10, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(11, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(12, 1));
            // Voltage takes two characters, for example "25" in the sample, which matches the
            // two-character keys of the supply voltage list.
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(14, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(16, 1));
            // Takes everything after the feature pin, so "IxdaTix9120AI-1D2-25E106.250000" gives
            // "106.250000".
            result.Add(ParameterName.Frequency, partnumber.Substring(17));
             
            return result;
        }
        #endregion STOE

        #region DCXO
        
        /// <summary>
        /// Uses the same layout as STOE, but index 13 is read as the device address, index 17 is
        /// the VCMO code and the frequency starts at 18. In the sample, index 13 is "-", which the
        /// device address list maps to "0".
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_DCXO(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix3921AI-2A1-25E066.666000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(10, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(11, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(12, 1));
            result.Add(ParameterName.DeviceAddress, partnumber.Substring(13, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(14, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(16, 1));
            // VCMO is one character, so the frequency shifts one place right compared with STOE.
            // In the sample this gives "0" and then "66.666000".
            result.Add(ParameterName.VCMO, partnumber.Substring(17, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(18));

            return result;
        }
        #endregion DCXO

        #region VCXO
        
        /// <summary>
        /// Same layout as DCXO except that index 13 is skipped, so there is no DeviceAddress entry
        /// in the result.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_VCXO(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix3921AI-2A1-25E066.666000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 7));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(8, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(9, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(10, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(11, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(12, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(14, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(16, 1));
            result.Add(ParameterName.VCMO, partnumber.Substring(17, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(18));

            return result;
        }
        #endregion VCXO

        
        /// <summary>
        /// Parse the partnumber into a dictionary of its parameters.
        /// Returns null for an unknown part family.
        /// </summary>
        /// <param name="partnumber"></param>
        /// <returns></returns>
        public static Dictionary<ParameterName, String> ParsePartnumber(String partnumber)
        {
            string rows;

            // The first seven characters choose the family. An input shorter than 7 characters
            // throws here, before any family check.
            rows = partnumber.Substring(0, 7);

            Dictionary<ParameterName, String> result = null;
            // Matching is exact and case-sensitive. A family not listed in these branches leaves
            // result null.
            if (rows == "IxdaTix9120"
                || rows == "IxdaTix9121"
                || rows == "IxdaTix9122"
                || rows == "IxdaTix9156") // STOE
            {
                result = Parse_STOE(partnumber);
            }
            else if (rows == "IxdaTix3821" ||
                     rows == "IxdaTix3822") // VCXO
            {

                result = Parse_VCXO(partnumber);
            }
            else if (rows == "IxdaTix3921" ||
                     rows == "IxdaTix3922") // DCXO
            {
                result = Parse_DCXO(partnumber);
            }

            return result;
        }

    }
}
