/*
 * Sets up one lazily created shared instance of the VCMO content for family "IxdaTix3701", with
 * Min 1, Max 110 and five digits after the dot.
 */
using LibraryCore;
using LibraryCore.Core;

namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content
{
    public class IxdaTix3701Content : global::Wrapper.Core.ContentWithVCMO
    {
        private static IBehaviour _instance;
        
        IxdaTix3701Content()
        {
            int min = 1;
            int max = 110;

            this.Family = "IxdaTix3701";
            this.Min = min;
            this.Max = max;
            this.LenghtAfterDot = 5;

            this.Initialize();
            // Set after Initialize, so the Refresh inside Initialize re-enabled whatever
            // PackageSize held before this assignment.
            this.PackageSize = global::Wrapper.Core.ParameterConverter.Get_PackageSize_Extended_List();
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3701Content();
            }
            return _instance;
        }
    }
}
