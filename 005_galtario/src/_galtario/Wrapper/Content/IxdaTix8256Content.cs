/*
 * Singleton content for IxdaTix8256: a ContentWithPin family restricted to 110 to 160 with six
 * digits after the dot, adding no FP part-number rule.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix8256Content : ContentWithPin
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private constructor; the narrow 110 to 160 range and the digit count are set before
        /// Initialize runs.
        /// </summary>
        private IxdaTix8256Content()
        {
            int m_Min = 110;
            int m_Max = 160;

            Family = "IxdaTix8256";
            Min = Convert.ToDecimal(m_Min);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Lazily creates the single instance and returns the same object on every later call.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix8256Content();
            }
            return _instance;
        }
    }
}
