/*
 * Defines the IxdaTix9122 family on the differential-with-pin model as one lazily created instance
 * ranging from just above 220 to 625.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix9122Content : ContentDifferentialWithPin
    {
        private static IBehaviour _instance = null;

        private IxdaTix9122Content() : base()
        {
            // The lower limit is the decimal form of 220.000001, so 220 itself falls outside this
            // range while 625 falls inside.
            decimal min = Convert.ToDecimal(220.000001);
            int max = 625;
            Family = "IxdaTix9122";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            Initialize();
        }

        protected override string GenerateFpPartnumber()
        {
            string fp_partnumber = string.Empty;
            // Stability key "F" gives an empty string; otherwise the result is the family name,
            // "AI-", the signalling and package keys, then "1-XXX000.FP000".
            if (SelectedFrequencyStability.Key.Equals("F"))
                fp_partnumber = string.Empty;
            else fp_partnumber = Family + "AI-" + SelectedSignallingType.Key + SelectedPackageSize.Key + "1-XXX000.FP000";

            return fp_partnumber;
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix9122Content();
            }

            return _instance;
        }

    }
}
