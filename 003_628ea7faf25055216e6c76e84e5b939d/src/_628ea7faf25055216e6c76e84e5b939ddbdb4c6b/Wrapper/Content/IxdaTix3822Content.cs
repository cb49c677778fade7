/*
 * Defines the IxdaTix3822 VCXO family as one lazily created instance, with a range from just above
 * 220 up to 625 and six decimal places.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix3822Content : ContentVCXO
    {
        private static IBehaviour _instance = null;

        private IxdaTix3822Content() : base()
        {
            // The double 220.000001 is converted to decimal, giving a lower limit just above the
            // 220 that IxdaTix3821 uses as its maximum.
            decimal min = Convert.ToDecimal(220.000001);
            int max = 625;
            Family = "IxdaTix3822";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            Initialize();
        }

        protected override string GenerateFpPartnumber()
        {
            string fp_partnumber = string.Empty;
            // Empty for stability key "F"; otherwise the result is the family name, "AI-", the
            // signalling and package keys, then "2-XXXX000.FP000".
            if (SelectedFrequencyStability.Key.Equals("F"))
                fp_partnumber = string.Empty;
            else fp_partnumber = Family + "AI-" + SelectedSignallingType.Key + SelectedPackageSize.Key + "2-XXXX000.FP000";

            return fp_partnumber;
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3822Content();
            }

            return _instance;
        }
    }
}
