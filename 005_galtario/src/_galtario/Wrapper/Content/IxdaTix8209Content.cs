/*
 * Singleton content for IxdaTix8209: a ContentWithPin family ranging from just above 80 to 220,
 * with six digits after the dot.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix8209Content : ContentWithPin
    {
        #region Singleton

        private static IBehaviour _instance;

        private IxdaTix8209Content()
        {
            int m_Max = 220;

            Family = "IxdaTix8209";
            // 80.000001 begins one step above the 80 that IxdaTix8208 ends on, at six decimal
            // places.
            Min = Convert.ToDecimal(80.000001);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Empty for stability key F; otherwise, for example, package key B gives
        /// IxdaTix8209AI-B1-XXX-000.FP000.
        /// </summary>
        protected override string GenerateFpPartnumber()
        {
            if (SelectedFrequencyStability.Key.Equals("F"))
            {
                return String.Empty;
            }
            else
            {
                return Family + "AI-" + SelectedPackageSize.Key + "1-XXX-000.FP000";
            }
        }

        /// <summary>
        /// Creates the instance on the first call and reuses it afterwards.
        /// </summary>
        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix8209Content();
            }
            return _instance;
        }
    }
}
