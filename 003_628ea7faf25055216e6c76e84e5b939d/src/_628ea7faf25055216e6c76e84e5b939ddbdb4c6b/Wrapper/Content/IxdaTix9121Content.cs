/*
 * Defines the IxdaTix9121 family on the differential-with-pin model as one lazily created instance
 * covering 1 to 220 with six decimal places.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix9121Content : ContentDifferentialWithPin
    {
        private static IBehaviour _instance = null;

        private IxdaTix9121Content() : base()
        {
            int min = 1;
            int max = 220;
            Family = "IxdaTix9121";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            Initialize();
        }

        protected override string GenerateFpPartnumber()
        {
            string fp_partnumber = string.Empty;
            // Stability key "F" yields an empty string. Other keys yield, for example,
            // "IxdaTix9121AI-LB1-XXX000.FP000" for signalling "L" and package "B".
            if (SelectedFrequencyStability.Key.Equals("F"))
                fp_partnumber = string.Empty;
            else fp_partnumber = Family + "AI-" + SelectedSignallingType.Key + SelectedPackageSize.Key + "1-XXX000.FP000";

            return fp_partnumber;
        }

        public static IBehaviour GetObjectInstance()
        {
            // Created on the first call and reused after that.
            if (_instance == null)
            {
                _instance = new IxdaTix9121Content();
            }

            return _instance;
        }

    }
}
