using LibraryCore;
using Wrapper.Core;

namespace Devices.Wrapper.Content
{
   /// <summary>
   /// Single shared instance for the IxdaTix9102 family, valid from 1 to 220 with five digits after the
   /// decimal point.
   /// </summary>
   public class IxdaTix9102Content : ContentDifferential_Pin
   {
      private static IBehaviour _instance;
      
      private IxdaTix9102Content()
      {
         decimal maxFrequency = 220;
         decimal minFrequency = 1;
         Family = "IxdaTix9102";
         Min = minFrequency;
         Max = maxFrequency;
         LenghtAfterDot = 5;
         Initialize();
      }

      public static IBehaviour GetObjectInstance()
      {
         if (_instance == null)
         {
            _instance = new IxdaTix9102Content();
         }
         return _instance;
      }
   }
}
