/*
 * Sets the family-specific values on the shared spread type content and hands out one shared
 * instance through GetObjectInstance.
 */
using System;

using LibraryCore;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Core;
using Wrapper.Helpers;

namespace _ad07920b18c11c737cfaf46f06e7820dad2e7b82.Wrapper.Content
{
    /// <summary>
    /// Singleton content for the IxdaTix9005 family, with a frequency range of 1 to 141 and six
    /// decimals.
    /// </summary>
    public class IxdaTix9005Content : ContentWithSpreadOption_SpreadType
    {
        private static IBehaviour _instance = null;

        private IxdaTix9005Content() : base()
        {
            Family = "IxdaTix9005";
            Min = Convert.ToDecimal(1);
            Max = Convert.ToDecimal(141);
            LenghtAfterDot = 6;

            // Family and the limits are assigned before Initialize, so anything Initialize runs
            // already sees this family.
            Initialize();
        }

        protected override string GenerateFpPartnumber()
        {            
            // Only the package size key varies. The rest of the FP part number is fixed text.
            string fpPart = "IxdaTix9005AI-" + SelectedPackageSize.Key + "1-XXX-000.FP000";
            return fpPart;
        }

        public static IBehaviour GetObjectInstance()
        {
            // The object is created on the first call, and later calls return the same object.
            if (_instance == null)
            {
                _instance = new IxdaTix9005Content();
            }
            return _instance;
        }
    }
}
