/*
 * Supplies one shared content object for family IxdaTix1579, with Min 0.001, Max 2500 and
 * LenghtAfterDot 6. Only GetObjectInstance can reach the private constructor; it creates the
 * object lazily on first use and returns the same reference on later calls.
 */
using Wrapper.Core;
using LibraryCore;
using System;
using System.Windows;

namespace _f65eb13a9f840b071553884c3f4ff2d9679ecf3b.Wrapper.Content
{
    public class IxdaTix1579Content : ContentWithPin
    {
        #region Singelton
        private static IBehaviour _instance;
        #endregion

        private IxdaTix1579Content()
        {
            Family = "IxdaTix1579";
            base.Min = Convert.ToDecimal(0.001);
            base.Max = Convert.ToDecimal(2500);
            base.LenghtAfterDot = 6;
            Initialize();
            // Runs after Initialize, so the extended package list takes precedence over anything
            // Initialize assigns to PackageSize.
            PackageSize = ParameterConverter.Get_PackageSize_Extended_List();
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix1579Content();
            }

            return (IBehaviour)_instance;
        }
    }
}
