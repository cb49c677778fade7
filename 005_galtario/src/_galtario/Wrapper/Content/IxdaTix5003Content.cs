/*
 * Singleton content for IxdaTix5003: a ContentVCTCXO limited to 1 to 80, with five digits after
 * the dot.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix5003Content : ContentVCTCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private constructor; the range and digit count are set before Initialize is called.
        /// </summary>
        private IxdaTix5003Content()
        {
            int m_Min = 1;
            int m_Max = 80;

            Family = "IxdaTix5003";
            Min = Convert.ToDecimal(m_Min);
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
                _instance = new IxdaTix5003Content();
            }
            return _instance;
        }
    }
}
