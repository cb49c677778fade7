/*
 * Defines the IxdaTix3821 VCXO family as one lazily created instance, with a frequency range of 1
 * to 220 and six decimal places.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix3821Content : ContentVCXO
    {
        private static IBehaviour _instance = null;

        private IxdaTix3821Content() : base()
        {
            int min = 1;
            int max = 220;
            Family = "IxdaTix3821";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            // Initialize is called only after the family name and limits are in place.
            Initialize();
        }

        protected override string GenerateFpPartnumber()
        {
            string fp_partnumber = string.Empty;
            // Stability key "F" gives an empty string. Otherwise, signalling key "L" and package
            // key "B" give "IxdaTix3821AI-LB2-XXXX000.FP000".
            if (SelectedFrequencyStability.Key.Equals("F"))
                fp_partnumber = string.Empty;
            else fp_partnumber = Family + "AI-" + SelectedSignallingType.Key + SelectedPackageSize.Key + "2-XXXX000.FP000";

            return fp_partnumber;
        }

        public static IBehaviour GetObjectInstance()
        {
            // Built on the first request and reused afterwards.
            if (_instance == null)
            {
                _instance = new IxdaTix3821Content();
            }

            return _instance;
        }
    }
}
