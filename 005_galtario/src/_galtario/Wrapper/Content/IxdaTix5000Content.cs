/*
 * Singleton content for IxdaTix5000, a ContentVCTCXO with five digits after the dot.
 */
using LibraryCore;
using LibraryCore.Resource;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix5000Content : ContentVCTCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Min and Max are not assigned here, so they keep whatever the base classes leave in them
        /// when Initialize runs.
        /// </summary>
        private IxdaTix5000Content()
        {
            Family = "IxdaTix5000";
            LenghtAfterDot = 5;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Returns the single lazily created instance.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix5000Content();
            }
            return _instance;
        }
    }
}
