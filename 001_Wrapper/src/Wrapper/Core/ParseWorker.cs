using System.Collections.Generic;


namespace Wrapper.Core
{
    /// <summary>
    /// Splits a part number into option codes by fixed character positions. Position 11 (revision)
    /// and position 16 are never read; the revision is always reported as "A".
    /// </summary>
    public class ParseWorker
    {
        /// <summary>
        /// Used for IxdaTix3800 and IxdaTix3700. VCMO at 19 and divider at 20 put the frequency at index 21
        /// onward. A part number shorter than 21 characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_VCXO(string partnumber)
        {
            Dictionary<ParameterName, string> array = null;

            array = new Dictionary<ParameterName, string>();

            array.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            array.Add(ParameterName.RevisionLetter, "A");
            array.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1)); //12
            array.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1)); //13
            array.Add(ParameterName.PackageSize, partnumber.Substring(14, 1)); //14
            array.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1)); //15
            array.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2)); //17-18
            array.Add(ParameterName.VCMO, partnumber.Substring(19, 1)); //19
            array.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1)); //20
            array.Add(ParameterName.Frequency, partnumber.Substring(21)); //21 -> end of string

            return array;
        }
        /// <summary>
        /// Used for IxdaTix9001. It has a feature pin and spread option, so the divider moves to 21 and
        /// the frequency starts at 22. Needs at least 22 characters.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_SO(string partnumber)
        {
            Dictionary<ParameterName, string> array = null;

            array = new Dictionary<ParameterName, string>();

            array.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            array.Add(ParameterName.RevisionLetter, "A");
            array.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1)); //12
            array.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1)); //13
            array.Add(ParameterName.PackageSize, partnumber.Substring(14, 1)); //14
            array.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1)); //15
            array.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2)); //17-18
            array.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1)); //19
            array.Add(ParameterName.SpreadOption, partnumber.Substring(20, 1)); //20
            array.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(21, 1)); //21
            array.Add(ParameterName.Frequency, partnumber.Substring(22)); //22 -> end of string

            return array;
        }

        /// <summary>
        /// Used for IxdaTix8102. Same as the SO layout but without a spread option, so the frequency
        /// starts at 21.
        /// </summary>
        private static Dictionary<ParameterName, string> Parse_STOE(string partnumber)
        {
            Dictionary<ParameterName, string> array = null;

            array = new Dictionary<ParameterName, string>();

            array.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
            array.Add(ParameterName.RevisionLetter, "A");
            array.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1)); //12
            array.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1)); //13
            array.Add(ParameterName.PackageSize, partnumber.Substring(14, 1)); //14
            array.Add(ParameterName.FrequencyStability, partnumber.Substring(15, 1)); //15
            array.Add(ParameterName.SupplyVoltage, partnumber.Substring(17, 2)); //17-18
            array.Add(ParameterName.FeaturePin, partnumber.Substring(19, 1)); //19
            array.Add(ParameterName.DividerBeforeFrequency, partnumber.Substring(20, 1)); //20
            array.Add(ParameterName.Frequency, partnumber.Substring(21)); //21 -> end of string

            return array;
        }

        /// <summary>
        /// Picks the layout from the first eleven characters. An unknown family returns null rather
        /// than throwing, but a string shorter than eleven characters throws. The codes are not
        /// checked here; ParameterConverter does that.
        /// </summary>
        public static Dictionary<ParameterName, string> ParsePartnumber(string partnumber)
        {
            string partnumberType = "";
            Dictionary<ParameterName, string> myProduct;

            partnumberType = partnumber.Substring(0, 11);


            switch (partnumberType)
            {
                case "IxdaTix9001":
                    myProduct = ParseWorker.Parse_SO(partnumber);
                    break;
                // Both families share one layout, so a new VCXO family with the same positions
                // only needs another case label here.
                case "IxdaTix3800": case "IxdaTix3700":
                    myProduct = ParseWorker.Parse_VCXO(partnumber);
                    break;
                case "IxdaTix8102":
                    myProduct = ParseWorker.Parse_STOE(partnumber);
                    break;
                default:
                    myProduct = null;
                    break;
            }


            return myProduct;
        }
    }
}
