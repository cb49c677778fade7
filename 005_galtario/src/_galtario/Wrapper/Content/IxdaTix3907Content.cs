/*
 * Singleton content for IxdaTix3907: a ContentWithDeviceAddress limited to 1 to 220 with six
 * digits after the dot. It is internal to its assembly and adds no FP part-number rule of its own.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    internal class IxdaTix3907Content : ContentWithDeviceAddress
    {
        #region Singleton

        private static IBehaviour _instance;

        private IxdaTix3907Content()
        {
            int m_Min = 1;
            int m_Max = 220;

            Family = "IxdaTix3907";
            Min = Convert.ToDecimal(m_Min);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Lazily creates the one instance and hands back the same object on every later call.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3907Content();
            }
            return _instance;
        }
    }
}
