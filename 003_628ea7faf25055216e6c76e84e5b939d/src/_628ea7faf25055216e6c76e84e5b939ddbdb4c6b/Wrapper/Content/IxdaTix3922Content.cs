/*
 * Defines the IxdaTix3922 family on ContentDCXO as one lazily created instance whose range starts
 * just above 220 and ends at 625.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix3922Content : ContentDCXO
    {
        private static IBehaviour _instance = null;

        private IxdaTix3922Content() : base()
        {
            // 220.000001 has six digits after the dot, the same count that LenghtAfterDot is set
            // to.
            decimal min = Convert.ToDecimal(220.000001);
            int max = 625;
            Family = "IxdaTix3922";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            Initialize();
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix3922Content();
            }
            return _instance;
        }
    }
}
