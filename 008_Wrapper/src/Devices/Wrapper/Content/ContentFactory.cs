/*
 * Maps an exact, case-sensitive family code to one of four shared singleton content objects and
 * resets that object before returning it. Any other code throws "Device not supported.", and a
 * null code throws on Equals.
 */
using System;
using LibraryCore;

namespace Devices.Wrapper.Content
{
   using LibraryCore;

   public class ContentFactory
   {
      public static IBehaviour CreateContent(string family)
      {
         IBehaviour content = null;
         content = null;
         if (family.Equals("IxdaTix3702")) { content = IxdaTix3702Content.GetObjectInstance(); }
         if (family.Equals("IxdaTix9002")) { content = IxdaTix9002Content.GetObjectInstance(); }
         if (family.Equals("IxdaTix9102")) { content = IxdaTix9102Content.GetObjectInstance(); }
         if (family.Equals("IxdaTix9107")) { content = IxdaTix9107Content.GetObjectInstance(); }
         // Because each instance is shared, Clear and then Refresh wipe the previous caller's
         // selections before reuse.
         if (content != null)
         {
            content.Clear();
            content.Refresh();
            return content;
         }
         else
            throw new Exception("Device not supported.");
      }
   }
}
