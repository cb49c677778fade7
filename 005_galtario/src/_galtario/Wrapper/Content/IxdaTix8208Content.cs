/*
 * Singleton content for IxdaTix8208: a plain ContentWithPin family limited to 1 to 80, with six
 * digits after the dot and its own FP part-number rule.
 */
using LibraryCore;
using LibraryCore.Resource;
using System;
using Wrapper.Core;

namespace _galtario.Wrapper.Content
{
    public class IxdaTix8208Content : ContentWithPin
    {
        #region Singleton

        private static IBehaviour _instance;

        /// <summary>
        /// Private, so the object is only reached through GetObjectInstance; settings are assigned
        /// before Initialize.
        /// </summary>
        private IxdaTix8208Content()
        {
            int m_Min = 1;
            int m_Max = 80;

            Family = "IxdaTix8208";
            Min = Convert.ToDecimal(m_Min);
            Max = Convert.ToDecimal(m_Max);
            LenghtAfterDot = 6;
            Initialize();
        }

        #endregion Singleton

        /// <summary>
        /// Empty when the stability key is F. Otherwise it joins Family, AI-, the package key and
        /// 1-XXX-000.FP000, e.g. key B gives IxdaTix8208AI-B1-XXX-000.FP000.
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
                _instance = new IxdaTix8208Content();
            }
            return _instance;
        }
    }
}
