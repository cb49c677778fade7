/*
 * Singleton content for IxdaTix8225: a ContentWithPin family limited to 1 to 80 with six digits
 * after the dot, adding no FP part-number rule of its own.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix8225Content : ContentWithPin
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private constructor; the range and digit count are assigned before Initialize is called.
        /// </summary>
        private IxdaTix8225Content()
        {
            int m_Min = 1;
            int m_Max = 80;

            Family = "IxdaTix8225";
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
                _instance = new IxdaTix8225Content();
            }
            return _instance;
        }
    }
}
