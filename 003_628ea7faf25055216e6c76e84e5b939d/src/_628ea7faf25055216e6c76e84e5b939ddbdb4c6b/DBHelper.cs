using System;
using LibraryCore.DB;
using LibraryCore;
using LibraryCore.Core;
using _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.Wrapper.Content;
using Wrapper.Core;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b
{
    public class DBHelper
    {
        /// <summary>
        /// Input longer than eleven characters is treated as a full part number and parsed, while
        /// shorter input is used only as a family name.
        /// </summary>
        public static IBehaviour CreateContent(string inputString)
        {
            IBehaviour currentContentInstance=null;
            string inputFamily = null;
            if (!String.IsNullOrEmpty(inputString))
            {
                // The adapter needs at least seven characters, otherwise Substring throws before
                // any family check.
                inputString = PartnumberAdapter(inputString);

                if (inputString.Length > 11)
                {
                    {
                        // The first eleven characters select the family, for example
                        // "IxdaTix9120AI-..." selects "IxdaTix9120".
                        inputFamily = inputString.Substring(0, 11);
                        currentContentInstance = ContentFactory.CreateContent(inputFamily);
                        currentContentInstance.Parse(inputString);
                    }
                }
                else currentContentInstance = ContentFactory.CreateContent(inputString);

                return currentContentInstance;
            }
            else
            {
                string exceptionMessage = "Input string bad format";
                throw new Exception(exceptionMessage);
            }
        }

        private static IBehaviour AutoDetection(IBehaviour content)
        {
            BaseContent tmp = null;

            tmp = (BaseContent)content;

            return tmp;
        }

        public static IBehaviour AutoDetection(string inputString)
        {
            IBehaviour currentContentInstance = null;
            currentContentInstance = CreateContent(inputString);

            // This is skipped when the input is exactly a family name. Otherwise the content is
            // cast to BaseContent, which throws if it is not one.
            if (inputString.Length != 11)
            {
                currentContentInstance = AutoDetection(currentContentInstance);
            }

            return currentContentInstance;
        }

        /// <summary>
        /// Forces the "IxdaTix" prefix and, for full part numbers, upper-cases the rest and drops a
        /// trailing non-digit.
        /// </summary>
        private static String PartnumberAdapter(string partnumber)
        {
            string validCharacters;
            string firstValidCharacters = null;
            validCharacters = null;

            firstValidCharacters = partnumber.Substring(0, 7);
            validCharacters = partnumber.Substring(7);

            if (partnumber.Length > 11)
            {
                validCharacters = validCharacters.ToUpper();

                // Any seven leading characters other than exactly "IxdaTix" are replaced, so "ixdatix9120"
                // becomes "IxdaTix9120".
                if (firstValidCharacters != "IxdaTix")
                {
                    partnumber = "IxdaTix" + validCharacters;
                }
                else partnumber = firstValidCharacters + validCharacters;

                try
                {
                    // Only one trailing non-digit is removed, for example "...25.000000X" becomes
                    // "...25.000000".
                    int.Parse(partnumber[partnumber.Length - 1].ToString());
                }
                catch (Exception)
                {
                    partnumber = partnumber.Substring(0, partnumber.Length - 1);
                }
                return partnumber;
            }
            else if (firstValidCharacters != "IxdaTix")
            {
                return partnumber = "IxdaTix" + validCharacters;
            }
            else return partnumber = firstValidCharacters + validCharacters;
        }
    }
}
