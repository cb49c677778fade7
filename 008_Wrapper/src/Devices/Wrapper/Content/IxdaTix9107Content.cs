using Wrapper.Core;

namespace Devices.Wrapper.Content
{
   using LibraryCore;

   /// <summary>
   /// Single shared instance for the IxdaTix9107 family, covering the range just above 220 up to 800.
   /// </summary>
   public class IxdaTix9107Content : ContentDifferential_Pin
   {
      private static IBehaviour _instance;

      private IxdaTix9107Content()
      {
         decimal maxFrequency = 800;
        // The minimum sits one step of the fifth decimal above 220, so this range does not overlap
        // the families whose maximum is 220.
        decimal minFrequency = System.Convert.ToDecimal(220.00001);
         Family = "IxdaTix9107";
         Min = minFrequency;
         Max = maxFrequency;
         LenghtAfterDot = 5;
         Initialize();
      }

      public static IBehaviour GetObjectInstance()
      {
         if (_instance == null)
         {
            _instance = new IxdaTix9107Content();
         }
         return _instance;
      }
   }
}
