using System;
using System.Collections.Generic;
using LibraryCore.Models;

namespace LibraryCore.Core
{
    public class CoreFunctions
    {
        /// <summary>
        /// Separates the entries of a list column in the device data, for example "25;33".
        /// </summary>
        public const char ListDivider = ';';

        public static readonly Exception DBRowsNotFound = new Exception("No device record has the selected options.");

        /// <summary>
        /// True when the option is chosen: it holds both a key and a value.
        /// </summary>
        public static bool CheckKeyValuePair(M_DeviceOption option)
        {
            return option != null && !string.IsNullOrEmpty(option.Key) && !string.IsNullOrEmpty(option.Value);
        }

        /// <summary>
        /// Adds the pair (option key, record field name) when the option holds a key.
        /// </summary>
        public static void AddToFiltringCheck(List<KeyValuePair<string, string>> selectedOptions, M_DeviceOption option, string fieldName)
        {
            if (option != null && !option.IsEmpty())
            {
                selectedOptions.Add(new KeyValuePair<string, string>(option.Key, fieldName));
            }
        }

        public static bool ListContainsOption(List<M_DeviceOption> list, M_DeviceOption option)
        {
            return list.Exists(item => item.Key == option.Key);
        }

        public static void TryAddToFilteredCollection(List<M_DeviceOption> collection, List<M_DeviceOption> options)
        {
            foreach (M_DeviceOption option in options)
            {
                if (!ListContainsOption(collection, option))
                {
                    collection.Add(option);
                }
            }
        }

        /// <summary>
        /// The master entries that were found, in master order.
        /// </summary>
        public static List<M_DeviceOption> RemoveExtraElements(List<M_DeviceOption> master, List<M_DeviceOption> found)
        {
            return master.FindAll(option => ListContainsOption(found, option));
        }
    }
}
