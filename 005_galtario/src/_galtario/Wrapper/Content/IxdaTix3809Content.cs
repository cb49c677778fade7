/*
 * Singleton content for IxdaTix3809: a ContentVCXO whose range runs from just above 80 up to 220,
 * with six digits after the dot and a Family-based FP part number.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix3809Content : ContentVCXO
    {
        #region Singleton

        private static IBehaviour _instance;

        private IxdaTix3809Content()
        {
            int m_Max = 220;

            Family = "IxdaTix3809";
            // 80.000001 starts this range one step above IxdaTix3808's maximum of 80 at six
            // decimal places.
            Min = Convert.ToDecimal(80.000001);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Empty for stability key F; otherwise, for example, package key B gives
        /// IxdaTix3809AI-B2-XXXX-000.FP000.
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
        /// Builds the instance on first use and returns the same object afterwards.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3809Content();
            }
            return _instance;
        }
    }
}
