/*
 * Singleton content for IxdaTix5002: a ContentVCTCXO covering just above 80 up to 220, with five
 * digits after the dot.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix5002Content : ContentVCTCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        private IxdaTix5002Content()
        {
            int m_Max = 220;

            Family = "IxdaTix5002";
            // 80.000001 starts this range one millionth above the 80 where IxdaTix5001 and
            // IxdaTix5003 end.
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
                _instance = new IxdaTix5002Content();
            }
            return _instance;
        }
    }
}
