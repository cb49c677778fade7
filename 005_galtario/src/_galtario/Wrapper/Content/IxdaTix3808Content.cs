/*
 * Singleton content for the IxdaTix3808 family: a ContentVCXO with a 1 to 80 range, six digits
 * after the dot, and an FP part number built from Family.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix3808Content : ContentVCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private, so GetObjectInstance is the only way to obtain the object; the settings are
        /// assigned before Initialize runs.
        /// </summary>
        private IxdaTix3808Content()
        {
            int m_Min = 1;
            int m_Max = 80;

            Family = "IxdaTix3808";
            Min = Convert.ToDecimal(m_Min);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Returns an empty string for stability key F. Otherwise it joins Family, AI-, the package
        /// key and 2-XXXX-000.FP000, e.g. key B gives IxdaTix3808AI-B2-XXXX-000.FP000.
        /// </summary>
        protected override string GenerateFpPartnumber()
        {
            if (SelectedFrequencyStability.Key.Equals("F"))
            {
                return String.Empty;
            }
            else
            {
                return Family + "AI-" + SelectedPackageSize.Key + "2-XXXX-000.FP000";
            }
        }

        /// <summary>
        /// Lazily creates the single instance and reuses it on later calls.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3808Content();
            }
            return _instance;
        }
    }
}
