/*
 * Turns a typed part number or family code into a shared device content object. PartnumberAdapter
 * first normalises the prefix and tail, ContentFactory picks the family instance from the first
 * eleven characters, and Parse fills its selections when the input is longer. The public
 * AutoDetection then disables frequency stability and package size options that conflict with what
 * was parsed. Only CreateContent and the string overload of AutoDetection are public; the other
 * two methods are helpers for them.
 */
using System;
using System.Globalization;
using LibraryCore;
using Devices.Wrapper.Content;
using Wrapper.Core;

namespace Devices
{
   public class DBHelper
   {
      ///<summary> 
      ///CreateContent for CreateInstance
      ///if input string lenght > family code + voltage + AI-X => parse of input string
      ///else inputString take as familyCode
      /// </summary>
      public static IBehaviour CreateContent(string inputString)
      {
         IBehaviour content = null;
         string familyCode = null;
         string errorMessage = null;

         content = null;

         // Null or empty input throws a plain Exception with "Input string bad format". A
         // non-empty string shorter than seven characters fails earlier, inside PartnumberAdapter.
         if (!string.IsNullOrEmpty(inputString))
         {
             inputString = PartnumberAdapter(inputString);
            // The first eleven characters are the family code, for example "IxdaTix9102"; anything
            // longer is treated as a full part number and parsed.
            if (inputString.Length > 11)
            {
               familyCode = inputString.Substring(0, 11);
               content = ContentFactory.CreateContent(familyCode);
               // Parse receives the whole adapted string, not just the part after the family code.
               // The Parse overrides shown for the VCMO and spread-option bases record field
               // problems in ContentErrors instead of throwing.
               content.Parse(inputString);
            }
            else
            {
               // Inputs of eleven characters or fewer go to the factory as they are. Anything
               // other than an exact supported family code therefore throws "Device not
               // supported.".
               content = ContentFactory.CreateContent(inputString);
            }
            return content;
         }
         else
         {
            errorMessage = "Input string bad format";
            throw new Exception(errorMessage);
         }
      }

      /// <summary>
      /// DB index for automatic filtering inputString
      /// </summary>
      private static IBehaviour AutoDetection(IBehaviour content)
      {
         // Options are only ever disabled here, never re-enabled. The cast throws
         // InvalidCastException for content that does not derive from BaseContent.
         BaseContent currentContent = null;
         currentContent = (BaseContent)content;
         int itemIndex = 0;
         int packageSizeIndex = 0;
         string currentItemKey = null;
         string currentFrequency = null;
         currentFrequency = null;

         // When no stability is selected, every stability option keeps its current state.
         if (!currentContent.SelectedFrequencyStability.IsEmpty())
         {
            for (itemIndex = 0; itemIndex < currentContent.FrequencyStability.Count; itemIndex++)
            {
               currentItemKey = currentContent.FrequencyStability[itemIndex].Value;
               currentFrequency = currentContent.SelectedFrequencyStability.Value;
               // The number between the first character and "PPM" is read with en-US rules. For
               // "X25PPM", IndexOf gives 3, so Substring(1, 2) yields "25". Each entry whose
               // number is below the selected one is disabled: with 25 selected, an entry of 20 is
               // turned off and 50 stays.
               decimal itemStability = Convert.ToDecimal(currentFrequency.Substring(1, currentFrequency.IndexOf("PPM") - 1), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
               if (Convert.ToDecimal(currentItemKey.Substring(1, currentItemKey.IndexOf("PPM")-1), System.Globalization.CultureInfo.GetCultureInfo("en-US")) < itemStability)
               {
                  currentContent.FrequencyStability[itemIndex].IsEnabled = false;
               }
            }
         }
         if (!currentContent.SelectedPackageSize.IsEmpty())
         {
            for (packageSizeIndex = 0; packageSizeIndex < currentContent.PackageSize.Count; packageSizeIndex++)
            {
               // Keys "4" and "8" form one group: selecting either leaves both enabled and
               // disables every other size. Any other selection disables each entry except the
               // selected object itself, as compared with !=.
               if (currentContent.SelectedPackageSize.Key.Equals("4") || currentContent.SelectedPackageSize.Key.Equals("8"))
               {
                  if (!currentContent.PackageSize[packageSizeIndex].Key.Equals("4") && !currentContent.PackageSize[packageSizeIndex].Key.Equals("8"))
                  {
                     currentContent.PackageSize[packageSizeIndex].IsEnabled = false;
                  }
               }
               else if (currentContent.PackageSize[packageSizeIndex] != currentContent.SelectedPackageSize)
               {
                  currentContent.PackageSize[packageSizeIndex].IsEnabled = false;
               }
            }
         }
         return currentContent;
      }

      public static IBehaviour AutoDetection(string inputString)
      {
         IBehaviour content = null;
         // The length test below uses the raw input, not the adapted string that CreateContent
         // works on.
         content = CreateContent(inputString);
         // A bare eleven-character family code has nothing parsed yet, so the auto-detection pass
         // is skipped.
         if (inputString.Length != 11)
         {
            // Runs for every input whose length is not exactly eleven, including inputs shorter
            // than eleven.
            content = AutoDetection(content);
         }
         return content;
      }
      /// <summary>
      /// Forces the "IxdaTix" prefix whatever it was typed as, and upper-cases the rest of a full part
      /// number. For inputs shorter than seven characters, Substring throws.
      /// </summary>
      private static string PartnumberAdapter(string partnumber)
      {
          string series;
          string secondPartOfPartnumber = null;
          string partPartnumber = null;

          series = null;
          series = partnumber.Substring(0, 7);
          partPartnumber = partnumber.Substring(7);

          // The length check uses the original string. In both inner branches the result is
          // "IxdaTix" plus everything after the seventh character, so "ixdatix9102ab1" becomes
          // "IxdaTix9102AB1".
          if (partnumber.Length > 11)
          {
              partPartnumber = partPartnumber.ToUpper();
              if (series != "IxdaTix")
              {
                  partnumber = "IxdaTix" + partPartnumber; 
              }
              else
              {
                  partnumber = series + partPartnumber;
              }


              try
              {
                  // The test is whether Int32.Parse throws. At most one trailing character is
                  // removed, and only when it is not a single decimal digit: "IxdaTix9102AB1Z"
                  // loses the Z, while "IxdaTix9102AB1" is kept.
                  char c = partnumber[partnumber.Length - 1];
                  Int32.Parse(c.ToString());
              }
              catch (Exception e)
              {
                  partnumber = partnumber.Substring(0, partnumber.Length - 1);
              }
          }
          else
          {
              // Short inputs keep the original case of their remainder; only the prefix is forced.
              if (series != "IxdaTix")
              {
                  partnumber = "IxdaTix" + partPartnumber;
              }
              else
              {
                  partnumber = series + partPartnumber;
              }
          }
          return partnumber;
      }
   }
}
