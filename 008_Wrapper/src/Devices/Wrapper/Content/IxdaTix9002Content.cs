using LibraryCore;
using Wrapper.Core;

namespace Devices.Wrapper.Content
{
   /// <summary>
   /// Single shared instance for the IxdaTix9002 family, valid from 1 to 220, using the spread option
   /// and feature pin.
   /// </summary>
   public class IxdaTix9002Content : ContentDifferential_SO
   {
      private static IBehaviour _instance;

      private IxdaTix9002Content()
      {
         decimal maxFrequency = 220;
         decimal minFrequency = 1;
         Family = "IxdaTix9002";
         Min = minFrequency;
         Max = maxFrequency;
         LenghtAfterDot = 5;
         Initialize();
      }
      /// <summary>
      /// Placeholder part number built from the family and the selected package size, with fixed
      /// filler characters everywhere else.
      /// </summary>
      protected override string GenerateFpPartnumber()
      {
         string fpPartnumber = Family + "AI-X" + SelectedPackageSize.Key + "2XXXXX" + "000.FP" + "000";
         return fpPartnumber;
      }

      public static IBehaviour GetObjectInstance()
      {
         if (_instance == null)
         {
            _instance = new IxdaTix9002Content();
         }
         return _instance;
      }
   }
}
