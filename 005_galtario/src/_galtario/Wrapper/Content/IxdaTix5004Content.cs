/*
 * Singleton content for IxdaTix5004: a ContentVCTCXO covering just above 80 up to 220, with five
 * digits after the dot.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix5004Content : ContentVCTCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        private IxdaTix5004Content()
        {
            int m_Max = 220;

            Family = "IxdaTix5004";
            // 80.000001 places the lower limit one millionth above 80, the top of the 1 to 80
            // families.
            Min = Convert.ToDecimal(80.000001);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 5;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Creates the instance on first use and returns that same object on later calls.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix5004Content();
            }
            return _instance;
        }
    }
}
