/*
 * Singleton content for the IxdaTix3807 family: a ContentVCXO limited to 1 to 220, with six digits
 * after the dot and its own rule for the FP part number.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix3807Content : ContentVCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private, so the only instance comes from GetObjectInstance; family, limits and digit
        /// count are assigned before Initialize is called.
        /// </summary>
        private IxdaTix3807Content()
        {
            int m_Min = 1;
            int m_Max = 220;

            Family = "IxdaTix3807";
            Min = Convert.ToDecimal(m_Min);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Empty when the stability key is F. Otherwise it returns a fixed IxdaTix3808AI- prefix,
        /// the package key and 2-XXXX-000.FP000, e.g. key B gives IxdaTix3808AI-B2-XXXX-000.FP000.
        /// </summary>
        protected override string GenerateFpPartnumber()
        {
            if (SelectedFrequencyStability.Key.Equals("F"))
            {
                return String.Empty;
            }
            else
            {
                return "IxdaTix3808AI-" + SelectedPackageSize.Key + "2-XXXX-000.FP000";
            }
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3807Content();
            }
            return _instance;
        }
    }
}
