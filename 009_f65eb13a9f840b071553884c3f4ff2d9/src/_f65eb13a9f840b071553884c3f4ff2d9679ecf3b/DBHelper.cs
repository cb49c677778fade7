using Wrapper.Core;
using _f65eb13a9f840b071553884c3f4ff2d9679ecf3b.Wrapper.Content;
using LibraryCore;
using System;
using System.Windows;

namespace _f65eb13a9f840b071553884c3f4ff2d9679ecf3b
{
    public class DBHelper
    {
        /// <summary>
        /// Create a content object, according to the inputString parameter.
        /// </summary>
        /// <param name="inputString">full partnumber</param>
        /// <returns>Content object</returns>
        public static IBehaviour CreateContent(string inputString)
        {

            IBehaviour content = null;
            string error;
            string partnumber = null;
            content = null;
            error = null;
            if (!String.IsNullOrEmpty(inputString))
            {
                // The prefix and case are normalised first, so the first eleven characters match a
                // family name in the factory.
                inputString = PartnumberAdapter(inputString);
                // Longer inputs use the first eleven characters to pick the family, and the whole
                // string is parsed for options. Eleven characters or fewer only look up the family,
                // with no parsing.
                if (inputString.Length > 11)
                {
                    partnumber = inputString.Substring(0, 11);
                    content = ContentFactory.CreateContent(partnumber);
                    content.Parse(inputString);
                }
                else
                {
                    content = ContentFactory.CreateContent(inputString);
                }

                return content;

            }

            error = "Incorrect partnumber format";
            throw new Exception(error);
        }

        private static IBehaviour AutoDetection(IBehaviour content)
        {
            BaseContent tempContent = null;
            tempContent = (BaseContent)content;
            return tempContent;
        }

        public static IBehaviour AutoDetection(string inputString)
        { 
            IBehaviour content = null;
            content = CreateContent(inputString);

            // The result is cast to BaseContent only for inputs that are not exactly eleven
            // characters. This throws if the content is not a BaseContent.
            if (inputString.Length != 11)
            {
                content = AutoDetection(content);
            }
      
            return content;
        }

        /// <summary>
        /// The input needs at least seven characters, or Substring throws. The first seven
        /// characters are always replaced by "IxdaTix", whatever they were. For example, "abcdefg1569xx1"
        /// becomes "IxdaTix1569XX1".
        /// </summary>
        private static string PartnumberAdapter(string partnumber)
        {
            string evenNumber;
            string family = null;
            evenNumber = null;
            family = partnumber.Substring(0, 7);
            evenNumber = partnumber.Substring(7);

            // Only inputs longer than eleven characters are upper-cased and checked for a trailing
            // letter. Shorter ones keep their case after the prefix.
            if (partnumber.Length > 11)
            {
                evenNumber = evenNumber.ToUpper();

                if (family != "IxdaTix")
                {
                    partnumber = "IxdaTix" + evenNumber;
                }
                else
                {
                    partnumber = family + evenNumber;
                }

                // If the last character is not a digit, it is dropped, but only one character. For
                // example, "IxdaTix1569AB" becomes "IxdaTix1569A".
                try
                {
                    int.Parse(partnumber[partnumber.Length - 1].ToString());
                }
                catch (Exception)
                {
                    partnumber = partnumber.Substring(0, partnumber.Length - 1);

                }
            }
            else
                if (family != "IxdaTix")
            {
                partnumber = "IxdaTix" + evenNumber;
            }
            else
            {
                partnumber = family + evenNumber;
            }

            return partnumber;
        }

    }
}
