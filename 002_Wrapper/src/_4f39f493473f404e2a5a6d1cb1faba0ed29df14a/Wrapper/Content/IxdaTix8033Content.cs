namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content
{
    using LibraryCore;
    using LibraryCore.Core;
    using global::Wrapper.Core;
    using global::Wrapper.Helpers;

    /// <summary>
    /// Singleton for the IxdaTix8033 family: frequency select instead of a feature pin, a range of 2 to
    /// 110, five decimals and the extended package list.
    /// </summary>
    public class IxdaTix8033Content : ContentWithFS
    {
        #region Static Variables
        private static IBehaviour _instance;
        #endregion

        #region Constructors
        private IxdaTix8033Content()
        {
            Family = "IxdaTix8033";
            decimal Max, Min;

            Min = 2;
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
                _instance = new IxdaTix8033Content();

            return _instance;
        }
        #endregion
    }
}
