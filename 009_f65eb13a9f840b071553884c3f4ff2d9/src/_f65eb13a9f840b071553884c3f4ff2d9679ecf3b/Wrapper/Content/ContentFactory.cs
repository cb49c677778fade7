/*
 * Maps an eleven-character family name to that family's shared content object, resets it and
 * returns it. The name must equal one of four strings exactly, case included, and anything else
 * throws. Each family always hands back its single instance, so every call runs Clear and Refresh
 * on it before the caller uses it.
 */
using Wrapper.Core;
using LibraryCore;
using System;
using System.Windows;


namespace _f65eb13a9f840b071553884c3f4ff2d9679ecf3b.Wrapper.Content
{
    /// <summary>
    /// Creates Content objects.
    /// </summary>
    public class ContentFactory
    {
        /// <summary>
        /// Create a content object, according to the family parameter.
        /// </summary>
        /// <param name="family">first eleven characters of your partnumber</param>
        /// <returns>Content object</returns>
        public static IBehaviour CreateContent(string family)
        {
            IBehaviour content = null;
            content = null;

            // A null family throws here, because Equals is called on it.
            if (family.Equals("IxdaTix1569"))
            {
                content = IxdaTix1569Content.GetObjectInstance();
            }

            if (family.Equals("IxdaTix1576"))
            {
                content = IxdaTix1576Content.GetObjectInstance();
            }

            if (family.Equals("IxdaTix1579"))
            {
                content = IxdaTix1579Content.GetObjectInstance();
            }

            if (family.Equals("IxdaTix1581"))
            {
                content = IxdaTix1581Content.GetObjectInstance();
            }


            // Clear runs before Refresh, and both run on every lookup, so the same object is reset
            // each time it is handed out.
            if (content != null)
            {
                content.Clear();
                content.Refresh();
                return content;
            }

            throw new Exception("Device not supported.");
        }
    }
}
