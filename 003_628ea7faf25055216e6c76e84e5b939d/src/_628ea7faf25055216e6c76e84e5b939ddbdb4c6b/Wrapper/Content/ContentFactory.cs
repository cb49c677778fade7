/*
 * Maps an eleven-character family name to that family's single shared content object and resets
 * the object with Clear and Refresh before returning it.
 */
using System;
using LibraryCore.Models;
using LibraryCore.DB;
using LibraryCore;
using Wrapper.Core;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content
{
    public class ContentFactory
    {
        public static IBehaviour CreateContent(string family)
        {
            IBehaviour content = null;
            content = null;

            // Matching is exact and case-sensitive. Every test below still runs after a hit, and a
            // null family throws from Equals.
            if (family.Equals("IxdaTix3821")) content = IxdaTix3821Content.GetObjectInstance();
            if (family.Equals("IxdaTix3822")) content = IxdaTix3822Content.GetObjectInstance();
            if (family.Equals("IxdaTix3921")) content = IxdaTix3921Content.GetObjectInstance();
            if (family.Equals("IxdaTix3922")) content = IxdaTix3922Content.GetObjectInstance();
            if (family.Equals("IxdaTix9120")) content = IxdaTix9120Content.GetObjectInstance();
            if (family.Equals("IxdaTix9121")) content = IxdaTix9121Content.GetObjectInstance();
            if (family.Equals("IxdaTix9122")) content = IxdaTix9122Content.GetObjectInstance();
            if (family.Equals("IxdaTix9156")) content = IxdaTix9156Content.GetObjectInstance();

            if (content != null)
            {
                // Because each family hands back one shared instance, this reset also clears
                // selections any earlier caller made on the same object.
                content.Clear();
                content.Refresh();
                return content;
            }
            else
            {
                // Any name outside the eight listed above ends here.
                throw new Exception("Device not supported.");
            }
        }

    }
}
