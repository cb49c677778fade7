/*
 * Turns short option codes from a part number into M_DeviceOption entries by looking each code up
 * in a fixed table for its option kind. Each kind has a static table built lazily, a getter that
 * fills it on first call, and a pair of Convert methods for one code or a list of codes. All of
 * these go through the shared ConvertParameter lookup. A code missing from its table throws that
 * kind's shared static exception rather than returning null, and package size and drive strength
 * can also search a table the caller supplies.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Models;


namespace Wrapper.Core
{
    public class ParameterConverter
    {
        /// <summary>
        /// Stays null until Get_TemperatureRange_List first runs. Because the field is public, a
        /// caller that assigns it first makes the getter return that list instead of the built-in
        /// one.
        /// </summary>
        public static List<M_DeviceOption> TemperatureRange_List;
        /// <summary>
        /// One exception instance per option kind is created once and rethrown by every failed
        /// lookup of that kind, so callers can recognise it by reference.
        /// </summary>
        public static Exception TemperatureRange_Exception = new Exception("Invalid Temperature Range");

        public static List<M_DeviceOption> FrequencyStability_List;
        public static Exception FrequencyStability_Exception = new Exception("Invalid Frequency Stability");

        public static List<M_DeviceOption> PackageSize_List;
        /// <summary>
        /// Holds the base package entries; Get_PackageSize_Extended_List reuses its first four
        /// elements and adds one more.
        /// </summary>
        public static List<M_DeviceOption> PackageSize_List_Base;
        public static Exception PackageSize_Exception = new Exception("Invalid Package Size");

        public static List<M_DeviceOption> FeaturePin_List;
        public static Exception FeaturePin_Exception = new Exception("Invalid Feature Pin");

        public static List<M_DeviceOption> VCMO_List;
        public static Exception VCMO_Exception = new Exception("Invalid Pull Range");

        public static List<M_DeviceOption> SupplyVoltage_List;
        public static Exception SupplyVoltage_Exception = new Exception("Invalid Supply Voltage");

        /// <summary>
        /// Table for spread options, filled on first call to Get_SpreadOption_List.
        /// </summary>
        public static List<M_DeviceOption> SpreadOption_Lis;
        public static Exception SpreadOption_Exception = new Exception("Invalid Spread Option");

        /// <summary>
        /// Drive strength has an exception but no built-in table, so its codes always come from the
        /// list the caller passes to ConvertDriveStrength.
        /// </summary>
        public static Exception DriveStrength_Exception = new Exception("Invalid Drive Strength");

        /// <summary>
        /// Converts the keys in order, so the result has the same length and order as keys, and a
        /// repeated key gives a repeated entry. An empty keys list gives an empty result. The first
        /// unknown key throws, and no partial list is returned; for example, keys ["N","I"] against
        /// the temperature table yield the entries whose Key is "N" and then "I".
        /// </summary>
        public static List<M_DeviceOption> ConvertParameter(List<M_DeviceOption> parametersList, List<String> keys, Exception notfoundException)
        {
            List<M_DeviceOption> resultsList = null;

                resultsList = new List<M_DeviceOption>();
                for (int i = 0; i < keys.Count; i++)
                    resultsList.Add(ConvertParameter(parametersList, keys[i], notfoundException));

            return resultsList;
        }
        /// <summary>
        /// Linear search that returns the first entry whose Key equals key, so a table with
        /// repeated keys always yields the earliest one.
        /// </summary>
        public static M_DeviceOption ConvertParameter(List<M_DeviceOption> parametersList, String key, Exception notfoundException)
        {
            for (int i = 0; i < parametersList.Count; i++)
            {
                // String.Compare with no options is culture-aware and case-sensitive, so "n" does
                // not match "N".
                if (String.Compare(key, parametersList[i].Key) == 0)
                {
                    return parametersList[i];
                }
            }
            // Reached only when nothing matched, which is always the case for an empty
            // parametersList.
            throw notfoundException;
        }


        /// <summary>
        /// Looks the keys up in the built-in temperature table and creates that table first if
        /// needed.
        /// </summary>
        public static List<M_DeviceOption> ConvertTemperatureRange(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_TemperatureRange_List(), keys, TemperatureRange_Exception);
            return param;
        }
        public static M_DeviceOption ConvertTemperatureRange(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_TemperatureRange_List(), key, TemperatureRange_Exception);
            return param;
        }
        /// <summary>
        /// Builds the table on the first call and returns the same list object afterwards, so
        /// changes a caller makes to the returned list persist for later lookups.
        /// </summary>
        public static List<M_DeviceOption> Get_TemperatureRange_List()
        {
            if (TemperatureRange_List == null)
            {
                TemperatureRange_List = new List<M_DeviceOption>();
                TemperatureRange_List.Add(new M_DeviceOption("K", "K"));
                // Some entries carry a readable range such as "0 to 70", while others repeat their
                // code letter.
                TemperatureRange_List.Add(new M_DeviceOption("N", "0 to 70"));
                TemperatureRange_List.Add(new M_DeviceOption("P", "P"));
                TemperatureRange_List.Add(new M_DeviceOption("Q", "Q"));
                TemperatureRange_List.Add(new M_DeviceOption("J", "J"));
                TemperatureRange_List.Add(new M_DeviceOption("C", "-20 to 70"));
                TemperatureRange_List.Add(new M_DeviceOption("I", "-40 to 85"));
                TemperatureRange_List.Add(new M_DeviceOption("E", "E"));
                TemperatureRange_List.Add(new M_DeviceOption("A", "-40 to 125"));
            }

            return TemperatureRange_List;
        }


        public static List<M_DeviceOption> ConvertFrequencyStability(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_FrequencyStability_List(), keys, FrequencyStability_Exception);
            return param;
        }
        public static M_DeviceOption ConvertFrequencyStability(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_FrequencyStability_List(), key, FrequencyStability_Exception);
            return param;
        }

        /// <summary>
        /// Uses the same lazy pattern as the temperature table. Keys are compared as strings, so
        /// the digit codes are matched as text, not as numbers.
        /// </summary>
        public static List<M_DeviceOption> Get_FrequencyStability_List()
        {
            if (FrequencyStability_List == null)
            {
                FrequencyStability_List = new List<M_DeviceOption>();
                FrequencyStability_List.Add(new M_DeviceOption("K", "±0.5PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("A", "±1PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("B", "±1.5PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("D", "±2.5PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("E", "±5PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("F", "±10PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("H", "±15PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("1", "±20PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("2", "±25PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("3", "±50PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("4", "±100PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("5", "±150PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("6", "±200PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("7", "±250PPM"));
                // The entries are not in order of value, since this one sits between ±250PPM and
                // ±300PPM. Every key is distinct and lookup is by key, so the order does not
                // affect results.
                FrequencyStability_List.Add(new M_DeviceOption("8", "±30PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("9", "±300PPM"));
            }


            return FrequencyStability_List;
        }


        /// <summary>
        /// Searches a list the caller provides, such as the base table, instead of the extended
        /// one, and throws the same package exception on a miss.
        /// </summary>
        public static M_DeviceOption ConvertPackageSize(List<M_DeviceOption> list, string key)
        {
            M_DeviceOption param = ConvertParameter(list, key, PackageSize_Exception);
            return param;
        }
        public static List<M_DeviceOption> ConvertPackageSize(List<M_DeviceOption> list, List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(list, keys, PackageSize_Exception);
            return param;
        }
        /// <summary>
        /// Uses the extended table, which accepts every base code plus the extra entry added in
        /// Get_PackageSize_Extended_List.
        /// </summary>
        public static List<M_DeviceOption> ConvertPackageSize(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_PackageSize_Extended_List(), keys, PackageSize_Exception);
            return param;
        }
        public static M_DeviceOption ConvertPackageSize(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_PackageSize_Extended_List(), key, PackageSize_Exception);
            return param;
        }
        /// <summary>
        /// Built once from the base table, so calling it also fills PackageSize_List_Base if that
        /// is still null.
        /// </summary>
        public static List<M_DeviceOption> Get_PackageSize_Extended_List()
        {
            List<M_DeviceOption> baseList = null;

            // If a caller has already assigned PackageSize_List, the base table is neither
            // consulted nor built here.
            if (PackageSize_List == null)
            {
                PackageSize_List = new List<M_DeviceOption>();
                baseList = Get_PackageSize_Base_List();

                // Indexes 0 to 3 require the base table to have at least four entries. If the base
                // list is replaced with a shorter one, this throws ArgumentOutOfRangeException.
                PackageSize_List.Add(baseList[0]);
                PackageSize_List.Add(baseList[1]);
                PackageSize_List.Add(baseList[2]);
                PackageSize_List.Add(baseList[3]);
                // Adds a fifth entry that is absent from the base table, so a lookup of its code
                // succeeds against the extended list but throws PackageSize_Exception against the
                // base list.
                PackageSize_List.Add(new M_DeviceOption("8", "7.0x5.0mm (Without Center Pad)"));
                
            }


            return PackageSize_List;
        }
        /// <summary>
        /// Builds four base entries and returns the same cached object on every later call.
        /// </summary>
        public static List<M_DeviceOption> Get_PackageSize_Base_List()
        {
            if (PackageSize_List_Base == null)
            {
                PackageSize_List_Base = new List<M_DeviceOption>();
                PackageSize_List_Base.Add(new M_DeviceOption("1", "2.5x2.0mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("2", "3.2x2.5mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("3", "5.0x3.2mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("4", "7.0x5.0mm"));
                
            }
            return PackageSize_List_Base;
        }


        public static List<M_DeviceOption> ConvertFeaturePin(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_FeaturePin_List(), keys, FeaturePin_Exception);
            return param;
        }
        public static M_DeviceOption ConvertFeaturePin(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_FeaturePin_List(), key, FeaturePin_Exception);
            return param;
        }

        public static List<M_DeviceOption> Get_FeaturePin_List()
        {
            if (FeaturePin_List == null)
            {
                FeaturePin_List = new List<M_DeviceOption>();               
                FeaturePin_List.Add(new M_DeviceOption("E", "Output Enable"));
                FeaturePin_List.Add(new M_DeviceOption("S", "Standby"));
                FeaturePin_List.Add(new M_DeviceOption("D", "Spread Disable"));
                FeaturePin_List.Add(new M_DeviceOption("N", "No Connect"));
                // Both fields are "NA", so only the two-character code "NA" matches this entry.
                // ParseWorker reads the feature pin as a single character, so a code taken that
                // way cannot match it.
                FeaturePin_List.Add(new M_DeviceOption("NA", "NA"));
            }


            return FeaturePin_List;
        }

        public static List<M_DeviceOption> ConvertVCMO(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_VCMO_List(), keys, VCMO_Exception);
            return param;
        }
        public static M_DeviceOption ConvertVCMO(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_VCMO_List(), key, VCMO_Exception);
            return param;
        }

        /// <summary>
        /// Has only two entries; any other code throws VCMO_Exception, whose message refers to pull
        /// range.
        /// </summary>
        public static List<M_DeviceOption> Get_VCMO_List()
        {
            if (VCMO_List == null)
            {
                VCMO_List = new List<M_DeviceOption>();

                VCMO_List.Add(new M_DeviceOption("1", "±60PPM"));
                VCMO_List.Add(new M_DeviceOption("2", "±240PPM"));
            }


            return VCMO_List;
        }


        public static List<M_DeviceOption> ConvertSupplyVoltage(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_SupplyVoltage_List(), keys, SupplyVoltage_Exception);
            return param;
        }
        public static M_DeviceOption ConvertSupplyVoltage(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_SupplyVoltage_List(), key, SupplyVoltage_Exception);
            return param;
        }

        public static List<M_DeviceOption> Get_SupplyVoltage_List()
        {
            if (SupplyVoltage_List == null)
            {
                SupplyVoltage_List = new List<M_DeviceOption>();

                // Lookups compare the whole code string, so the two characters ParseWorker takes
                // for the voltage must equal an entry's Key exactly.
                SupplyVoltage_List.Add(new M_DeviceOption("33", "3.3V"));
                SupplyVoltage_List.Add(new M_DeviceOption("28", "2.8V"));
                SupplyVoltage_List.Add(new M_DeviceOption("25", "2.5V"));
                SupplyVoltage_List.Add(new M_DeviceOption("18", "1.8V"));

            }


            return SupplyVoltage_List;
        }


        public static List<M_DeviceOption> ConvertSpreadOption(List<string> keys)
        {
            List<M_DeviceOption> param = ConvertParameter(Get_SpreadOption_List(), keys, SpreadOption_Exception);
            return param;
        }
        public static M_DeviceOption ConvertSpreadOption(string key)
        {
            M_DeviceOption param = ConvertParameter(Get_SpreadOption_List(), key, SpreadOption_Exception);
            return param;
        }

        /// <summary>
        /// Uses the same lazy pattern, backed by the SpreadOption_Lis field.
        /// </summary>
        public static List<M_DeviceOption> Get_SpreadOption_List()
        {
            if (SpreadOption_Lis == null)
            {
                SpreadOption_Lis = new List<M_DeviceOption>();

                SpreadOption_Lis.Add(new M_DeviceOption("1", "±1%"));
                SpreadOption_Lis.Add(new M_DeviceOption("2", "±0.5%"));
                SpreadOption_Lis.Add(new M_DeviceOption("3", "±0.25%"));
                SpreadOption_Lis.Add(new M_DeviceOption("4", "-2%"));
                SpreadOption_Lis.Add(new M_DeviceOption("5", "-1%"));
                SpreadOption_Lis.Add(new M_DeviceOption("6", "-0.5%"));

            }


            return SpreadOption_Lis;
        }


        /// <summary>
        /// Unlike ConvertParameter, this scans the whole list and keeps the last entry whose Key
        /// equals value, so with duplicate keys the later one wins. The comparison is ordinal
        /// through string.Equals, and a null Key in the list throws NullReferenceException.
        /// </summary>
        public static M_DeviceOption ConvertDriveStrength(List<M_DeviceOption> dsValues, string value)
        {
            bool exist = false;
            M_DeviceOption result = null;

            for (int i = 0; i < dsValues.Count; i++)
                if (dsValues[i].Key.Equals(value))
                {
                    exist = true;
                    result = dsValues[i];
                }

            // Only exist decides whether to throw, so an empty dsValues always throws
            // DriveStrength_Exception.
            if (!exist)
                throw DriveStrength_Exception;

            return result;
        }

    }
}
