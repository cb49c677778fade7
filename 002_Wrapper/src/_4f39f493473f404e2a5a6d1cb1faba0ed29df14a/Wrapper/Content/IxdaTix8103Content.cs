using LibraryCore;
using LibraryCore.Core;
using Wrapper.Core;
using Wrapper.Helpers;

namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content
{
    /// <summary>
    /// Singleton for the IxdaTix8103 family: a range of 1 to 110, five decimals and the extended
    /// package list, using the inherited parsing.
    /// </summary>
    public class IxdaTix8103Content : ContentWithPin
    {
        #region Static Variables
        private static IBehaviour _instance;
        #endregion

        #region Constructors
        private IxdaTix8103Content()
        {
            Family = "IxdaTix8103";
            decimal Max, Min;

            Min = 1;
            Max = 110;

            base.Min = (decimal)Min;
            base.Max = (decimal)Max;

            base.LenghtAfterDot = 5;

            base.Initialize();
            // Assigned after Initialize so that the extended list is the one left in place.
            base.PackageSize = ParameterConverter.Get_PackageSize_Extended_List();
        }
        #endregion


        #region StaticMethods
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
                _instance = new IxdaTix8103Content();

            return _instance;
        }
        #endregion
    }
}
