using LibraryCore;
using Wrapper.Core;

namespace Devices.Wrapper.Content
{
   /// <summary>
   /// Single shared instance for the IxdaTix3702 family, valid from 1 to 220 with five digits after the
   /// decimal point.
   /// </summary>
   public class IxdaTix3702Content : ContentDifferential_VCMO
   {
      private static IBehaviour _instance;

      private IxdaTix3702Content()
      {
         decimal maxFrequency = 220;
         decimal minFrequency = 1;
         Family = "IxdaTix3702";
         Min = minFrequency;
         Max = maxFrequency;
         LenghtAfterDot = 5;
         Initialize();
      }

      public static IBehaviour GetObjectInstance()
      {
         if (_instance == null)
         {
            _instance = new IxdaTix3702Content();
         }
         return _instance;
      }
   }
}
