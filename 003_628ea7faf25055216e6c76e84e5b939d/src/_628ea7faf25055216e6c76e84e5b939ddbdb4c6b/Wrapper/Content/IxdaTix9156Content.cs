/*
 * Defines the IxdaTix9156 family on the differential-with-pin model as one lazily created instance
 * whose range starts at 0, not 1, and ends at 220.
 */
using LibraryCore.Models;
using LibraryCore.DB;
using Wrapper.Core;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class IxdaTix9156Content : ContentDifferentialWithPin
    {
        private static IBehaviour _instance = null;

        private IxdaTix9156Content() : base()
        {
            int min = 0;
            int max = 220;
            Family = "IxdaTix9156";
            Min = min;
            Max = max;
            LenghtAfterDot = 6;
            // Initialize is called only after the family name and limits are assigned.
            Initialize();
        }

        public static IBehaviour GetObjectInstance()
        {
            if (_instance == null)
            {
                _instance = new IxdaTix9156Content();
            }

            return _instance;
        }
    }
}
