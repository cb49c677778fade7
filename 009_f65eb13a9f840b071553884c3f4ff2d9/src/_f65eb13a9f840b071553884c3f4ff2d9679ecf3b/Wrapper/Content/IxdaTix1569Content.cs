/*
 * Provides the one shared content object for family IxdaTix1569, with Min 0.001, Max 462.5 and
 * LenghtAfterDot 6. The constructor is private, so GetObjectInstance is the only way in: it builds
 * the instance on its first call and returns that same one afterwards.
 */
using Wrapper.Core;
using LibraryCore;
using System;
using System.Windows;

namespace _f65eb13a9f840b071553884c3f4ff2d9679ecf3b.Wrapper.Content
{
    public class IxdaTix1569Content : ContentWithPin
    {
        #region Singelton
        private static IBehaviour _instance;
        #endregion

        private IxdaTix1569Content()
        {
            Family = "IxdaTix1569";
            base.Min = Convert.ToDecimal(0.001);
            base.Max = Convert.ToDecimal(462.5);
            base.LenghtAfterDot = 6;
            Initialize();
            // Assigned after Initialize, so this list replaces any PackageSize that Initialize may
            // set.
            PackageSize = ParameterConverter.Get_PackageSize_Extended_List();
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix1569Content();
            }

            return (IBehaviour)_instance;
        }
    }
}
