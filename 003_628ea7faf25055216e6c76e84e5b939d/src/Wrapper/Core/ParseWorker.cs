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
        /// Positions follow the sample below: 0-10 family, 12 temperature, 13 drive strength, 14
        /// signalling, 15 package, 16 stability, 18-19 voltage, 20 feature pin, 21 onward
        /// frequency. Index 11 and index 17 are skipped. A string shorter than 21 characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_STOE(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix9120AI-1D2-25E106.250000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            // The revision letter is always set to "A" and is not read from the part number.
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
            // Voltage takes two characters, for example "25" in the sample, which matches the
            // two-character keys of the supply voltage list.
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(20, 1));
            // Takes everything after the feature pin, so "IxdaTix9120AI-1D2-25E106.250000" gives
            // "106.250000".
            result.Add(ParameterName.Frequency, partnumber.Substring(21));
             
            return result;
        }
        #endregion STOE

        #region DCXO
        
        /// <summary>
        /// Uses the same layout as STOE, but index 17 is read as the device address, index 21 is
        /// the VCMO code and the frequency starts at 22. In the sample, index 17 is "-", which the
        /// device address list maps to "0".
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_DCXO(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix3921AI-2A1-25E066.666000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
            result.Add(ParameterName.DeviceAddress, partnumber.Substring(17, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(20, 1));
            // VCMO is one character, so the frequency shifts one place right compared with STOE.
            // In the sample this gives "0" and then "66.666000".
            result.Add(ParameterName.VCMO, partnumber.Substring(21, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(22));

            return result;
        }
        #endregion DCXO

        #region VCXO
        
        /// <summary>
        /// Same layout as DCXO except that index 17 is skipped, so there is no DeviceAddress entry
        /// in the result.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_VCXO(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix3921AI-2A1-25E066.666000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(20, 1));
            result.Add(ParameterName.VCMO, partnumber.Substring(21, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(22));

            return result;
        }
        #endregion VCXO

        #region DeviceAddress

        /// <summary>
        /// No signalling type: 12 temperature, 13 drive strength, 14 package, 15 stability, 16
        /// device address, 17-18 voltage, 19 feature pin, 20 VCMO, 21 divider, 22 onward
        /// frequency.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_DeviceAddress(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix3907AI-D2-25EM-100.000000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            result.Add(ParameterName.DeviceAddress, partnumber.Substring(16, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            result.Add(ParameterName.VCMO, partnumber.Substring(20, 1));
            result.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(21, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(22));

            return result;
        }
        #endregion DeviceAddress

        #region VCTCXO

        /// <summary>
        /// Same layout as DeviceAddress except that index 16 is skipped, so there is no
        /// DeviceAddress entry in the result.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_VCTCXO(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix5001AI-D2-25EM-10.000000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            result.Add(ParameterName.VCMO, partnumber.Substring(20, 1));
            result.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(21, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(22));

            return result;
        }
        #endregion VCTCXO

        #region Pin

        /// <summary>
        /// Same layout as VCTCXO without the VCMO code, so the divider is at 20 and the frequency
        /// starts at 21.
        /// </summary>
        private static Dictionary<ParameterName, String> Parse_Pin(String partnumber)
        {

            Dictionary<ParameterName, String> result = null;

            //e.g.
            //IxdaTix8208AI-D2-25E-10.00000
            result = new Dictionary<ParameterName, string>();
            result.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            result.Add(ParameterName.RevisionLetter, "A");
            result.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
            result.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
            result.Add(ParameterName.PackageSize, partnumber.Substring(14, 1));
            result.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1));
            result.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2));
            result.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1));
            result.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1));
            result.Add(ParameterName.Frequency, partnumber.Substring(21));

            return result;
        }
        #endregion Pin

        
        /// <summary>
        /// Parse the partnumber into a dictionary of its parameters.
        /// Returns null for an unknown part family.
        /// </summary>
        /// <param name="partnumber"></param>
        /// <returns></returns>
        public static Dictionary<ParameterName, String> ParsePartnumber(String partnumber)
        {
            string rows;

            // The first eleven characters choose the family. An input shorter than 11 characters
            // throws here, before any family check.
            rows = partnumber.Substring(0, 11);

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
                     rows == "IxdaTix3822" ||
                     rows == "IxdaTix3807" ||
                     rows == "IxdaTix3808" ||
                     rows == "IxdaTix3809") // VCXO
            {

                result = Parse_VCXO(partnumber);
            }
            else if (rows == "IxdaTix3921" ||
                     rows == "IxdaTix3922") // DCXO
            {
                result = Parse_DCXO(partnumber);
            }
            else if (rows == "IxdaTix3907") // DeviceAddress
            {
                result = Parse_DeviceAddress(partnumber);
            }
            else if (rows == "IxdaTix5000" ||
                     rows == "IxdaTix5001" ||
                     rows == "IxdaTix5002" ||
                     rows == "IxdaTix5003" ||
                     rows == "IxdaTix5004") // VCTCXO
            {
                result = Parse_VCTCXO(partnumber);
            }
            else if (rows == "IxdaTix8208" ||
                     rows == "IxdaTix8209" ||
                     rows == "IxdaTix8225" ||
                     rows == "IxdaTix8256") // Pin
            {
                result = Parse_Pin(partnumber);
            }

            return result;
        }

    }
}
