/*
 * Maps short option codes to M_DeviceOption entries taken from fixed tables, one table per
 * category, and marks each matched entry as enabled. Each category has a Get_ method that builds
 * its table once into a public static field. It also has single-key and list overloads that pass
 * that table and the category's exception to the shared ConvertParameter lookup. An unknown code
 * makes the lookup throw the category's prebuilt Exception instance. Package sizes come in a base
 * table and an extended table that reuses the base entries, and drive strength is looked up only
 * in a list the caller supplies.
 */
using LibraryCore.Models;
using System;
using System.Collections.Generic;

namespace Wrapper.Core
{
    /// <summary>
    /// All members are static, so every table and exception is shared by all callers in the
    /// process.
    /// </summary>
    public class ParameterConverter
    {
        /// <summary>
        /// Lookup tables, one per category, each built on demand: a field stays null until its Get_
        /// method first runs and then keeps the same list. Because the fields are public, a list
        /// assigned here beforehand is returned by that Get_ method as it is.
        /// </summary>
        public static List<M_DeviceOption> TemperatureRange_List;
        public static List<M_DeviceOption> FrequencyStability_List;
        public static List<M_DeviceOption> PackageSize_List;
        /// <summary>
        /// Base package table; the extended table in PackageSize_List holds the same entry objects
        /// rather than copies of them.
        /// </summary>
        public static List<M_DeviceOption> PackageSize_List_Base;
        public static List<M_DeviceOption> FeaturePin_List;
        public static List<M_DeviceOption> VCMO_List;
        public static List<M_DeviceOption> SupplyVoltage_List;
        public static List<M_DeviceOption> SpreadOption_Lis;
        public static List<M_DeviceOption> FrequencySelect_Lis;

        // Exception declarations
        public static Exception TemperatureRange_Exception = new Exception("Invalid Temperature Range");
        /// <summary>
        /// Each exception is one shared instance, created once and thrown on every failed lookup of
        /// its category, so callers can tell the category by reference or by Message.
        /// </summary>
        public static Exception FrequencyStability_Exception = new Exception("Invalid Frequency Stability");
        public static Exception PackageSize_Exception = new Exception("Invalid Package Size");
        public static Exception FeaturePin_Exception = new Exception("Invalid Feature Pin");
        /// <summary>
        /// VCMO lookups report failure with a message that speaks of the pull range.
        /// </summary>
        public static Exception VCMO_Exception = new Exception("Invalid Pull Range");
        public static Exception SupplyVoltage_Exception = new Exception("Invalid Supply Voltage");
        public static Exception SpreadOption_Exception = new Exception("Invalid Spread Option");
        public static Exception FrequencySelect_Exception = new Exception("Invalid Frequency Select");
        /// <summary>
        /// Thrown only by ConvertDriveStrength, which searches a list from the caller instead of a
        /// table built here.
        /// </summary>
        public static Exception DriveStrength_Exception = new Exception("Invalid Drive Strength");

        /// <summary>
        /// Converts the keys in order and returns one output entry per key, so a key given twice
        /// yields the same object twice and an empty key list yields an empty list. The first
        /// unknown key throws, and the partly built result is lost. Example: keys {"I","A"} against
        /// the temperature table give the entries described as -40 to 85 and -40 to 125, both with
        /// IsEnabled set.
        /// </summary>
        public static List<M_DeviceOption> ConvertParameter(List<M_DeviceOption> parametersList, List<String> keys, Exception notfoundException)
        {
            List<M_DeviceOption> convertedParamsList = null;

            convertedParamsList = new List<M_DeviceOption>();

            for (int i = 0; i < keys.Count; i++)
            {
                convertedParamsList.Add(ConvertParameter(parametersList, keys[i], notfoundException));
            }
            return convertedParamsList;
        }

        /// <summary>
        /// Scans the list from the start and returns the first entry whose Key matches, so a later
        /// entry with the same key is never reached.
        /// </summary>
        public static M_DeviceOption ConvertParameter(List<M_DeviceOption> parametersList, String key, Exception notfoundException)
        {

            for (int i = 0; i < parametersList.Count; i++)
            {
                // string.Compare with no options is case-sensitive and follows the current
                // culture, unlike the ordinal Equals used in ConvertDriveStrength.
                if (string.Compare(key, parametersList[i].Key) == 0)
                {
                    // Sets the flag on the stored object itself. With the tables built here, the
                    // flag therefore stays true for every later caller that reads the same table,
                    // and nothing in this class clears it.
                    parametersList[i].IsEnabled = true;
                    return parametersList[i];
                }
            }

            // Reached only when no entry matches, which includes an empty list.
            throw notfoundException;
        }

        /// <summary>
        /// Every category below follows this pattern: both the list overload and the single-key
        /// overload fetch the same table, so whichever runs first builds it.
        /// </summary>
        public static List<M_DeviceOption> ConvertTemperatureRange(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_TemperatureRange_List(), keys, ParameterConverter.TemperatureRange_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertTemperatureRange(String key)
        {
            M_DeviceOption val = ParameterConverter.ConvertParameter(ParameterConverter.Get_TemperatureRange_List(), key, ParameterConverter.TemperatureRange_Exception);
            return val;
        }

        /// <summary>
        /// Builds the table on the first call only. Later calls return the same list, including any
        /// IsEnabled flags set by earlier conversions. Entries K, P, Q, J and E use their own key
        /// as the description.
        /// </summary>
        public static List<M_DeviceOption> Get_TemperatureRange_List()
        {
            if (TemperatureRange_List == null)
            {
                TemperatureRange_List = new List<M_DeviceOption>();
                TemperatureRange_List.Add(new M_DeviceOption("K", "K"));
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

        public static List<M_DeviceOption> ConvertFrequencyStability(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_FrequencyStability_List(), keys, ParameterConverter.FrequencyStability_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertFrequencyStability(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_FrequencyStability_List(), key, ParameterConverter.FrequencyStability_Exception);
            return convertedParameters;
        }

        /// <summary>
        /// Keys mix letters and digits, and lookups compare whole strings, so "1" matches only the
        /// key "1". Entries 5, 6, 7 and 9 repeat their key as the description.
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
                FrequencyStability_List.Add(new M_DeviceOption("5", "5"));
                FrequencyStability_List.Add(new M_DeviceOption("6", "6"));

                FrequencyStability_List.Add(new M_DeviceOption("7", "7"));
                FrequencyStability_List.Add(new M_DeviceOption("8", "±30PPM"));
                FrequencyStability_List.Add(new M_DeviceOption("9", "9"));
            }

            return FrequencyStability_List;

        }

        /// <summary>
        /// Searches a list chosen by the caller, such as the base or the extended table, while
        /// still failing with the package-size exception.
        /// </summary>
        public static M_DeviceOption ConvertPackageSize(List<M_DeviceOption> list, String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(list, key, ParameterConverter.PackageSize_Exception);
            return convertedParameters;
        }

        public static List<M_DeviceOption> ConvertPackageSize(List<M_DeviceOption> list, List<String> keys)
        {
            List<M_DeviceOption> convertedParameters = ParameterConverter.ConvertParameter(list, keys, ParameterConverter.PackageSize_Exception);
            return convertedParameters;
        }

        /// <summary>
        /// Without a list argument, package lookups use the extended table, which accepts keys 1,
        /// 2, 3, 8 and 4.
        /// </summary>
        public static List<M_DeviceOption> ConvertPackageSize(List<String> keys)
        {
            List<M_DeviceOption> convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_PackageSize_Extended_List(), keys, ParameterConverter.PackageSize_Exception);
            return convertedParameters;
        }

        public static M_DeviceOption ConvertPackageSize(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_PackageSize_Extended_List(), key, ParameterConverter.PackageSize_Exception);
            return convertedParameters;
        }

        /// <summary>
        /// Copies the references of the first four base entries and appends a fifth entry with key
        /// "4". Both tables therefore share the objects for keys 1, 2, 3 and 8, and enabling one of
        /// them through either table shows in both. The code indexes the base entries directly, so
        /// it needs at least four of them. Keys "8" and "4" both carry the description 7.0x5.0mm.
        /// </summary>
        public static List<M_DeviceOption> Get_PackageSize_Extended_List()
        {
            List<M_DeviceOption> sizes_base = null;
            if (PackageSize_List == null)
            {
                PackageSize_List = new List<M_DeviceOption>();
                sizes_base = ParameterConverter.Get_PackageSize_Base_List();
                PackageSize_List.Add(sizes_base[0]);
                PackageSize_List.Add(sizes_base[1]);
                PackageSize_List.Add(sizes_base[2]);
                PackageSize_List.Add(sizes_base[3]);
                PackageSize_List.Add(new M_DeviceOption("4", "7.0x5.0mm"));
            }
            return PackageSize_List;
        }

        /// <summary>
        /// Callers need not run this first, since the extended builder calls it itself when its own
        /// table is still null.
        /// </summary>
        public static List<M_DeviceOption> Get_PackageSize_Base_List()
        {
            if (PackageSize_List_Base == null)
            {
                PackageSize_List_Base = new List<M_DeviceOption>();
                PackageSize_List_Base.Add(new M_DeviceOption("1", "2.5x2.0mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("2", "3.2x2.5mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("3", "5.0x3.2mm"));
                PackageSize_List_Base.Add(new M_DeviceOption("8", "7.0x5.0mm"));
            }
            return PackageSize_List_Base;
        }

        public static List<M_DeviceOption> ConvertFeaturePin(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_FeaturePin_List(), keys, ParameterConverter.FeaturePin_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertFeaturePin(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_FeaturePin_List(), key, ParameterConverter.FeaturePin_Exception);
            return convertedParameters;
        }

        public static List<M_DeviceOption> Get_FeaturePin_List()
        {
            if (FeaturePin_List == null)
            {
                FeaturePin_List = new List<M_DeviceOption>();
                // Four feature-pin codes; any other letter, lowercase forms included, makes the
                // lookup throw FeaturePin_Exception.
                FeaturePin_List.Add(new M_DeviceOption("E", "Output Enable"));
                FeaturePin_List.Add(new M_DeviceOption("S", "Standby"));
                FeaturePin_List.Add(new M_DeviceOption("D", "Spread Disable"));
                FeaturePin_List.Add(new M_DeviceOption("N", "No Connect"));
            }
            return FeaturePin_List;
        }

        public static List<M_DeviceOption> ConvertVCMO(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_VCMO_List(), keys, ParameterConverter.VCMO_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertVCMO(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_VCMO_List(), key, ParameterConverter.VCMO_Exception);
            return convertedParameters;
        }

        /// <summary>
        /// Pull-range table with three codes, each paired with a ±PPM range.
        /// </summary>
        public static List<M_DeviceOption> Get_VCMO_List()
        {
            if (VCMO_List == null)
            {
                VCMO_List = new List<M_DeviceOption>();
                VCMO_List.Add(new M_DeviceOption("C", "±60PPM"));
                VCMO_List.Add(new M_DeviceOption("F", "±120PPM"));
                VCMO_List.Add(new M_DeviceOption("I", "±240PPM"));
            }
            return VCMO_List;
        }

        public static List<M_DeviceOption> ConvertSupplyVoltage(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_SupplyVoltage_List(), keys, ParameterConverter.SupplyVoltage_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertSupplyVoltage(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_SupplyVoltage_List(), key, ParameterConverter.SupplyVoltage_Exception);
            return convertedParameters;
        }

        /// <summary>
        /// Keys are two characters long. For example, "33" resolves to 3.3V, while "3" alone
        /// matches nothing and throws.
        /// </summary>
        public static List<M_DeviceOption> Get_SupplyVoltage_List()
        {
            if (SupplyVoltage_List == null)
            {
                SupplyVoltage_List = new List<M_DeviceOption>();
                SupplyVoltage_List.Add(new M_DeviceOption("33", "3.3V"));
                SupplyVoltage_List.Add(new M_DeviceOption("28", "2.8V"));
                SupplyVoltage_List.Add(new M_DeviceOption("25", "2.5V"));
                SupplyVoltage_List.Add(new M_DeviceOption("18", "1.8V"));
            }
            return SupplyVoltage_List;
        }

        public static List<M_DeviceOption> ConvertSpreadOption(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_SpreadOption_List(), keys, ParameterConverter.SpreadOption_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertSpreadOption(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_SpreadOption_List(), key, ParameterConverter.SpreadOption_Exception);
            return convertedParameters;
        }

        public static List<M_DeviceOption> Get_SpreadOption_List()
        {
            if (SpreadOption_Lis == null)
            {
                SpreadOption_Lis = new List<M_DeviceOption>();
                // Keys are single letters; the table mixes symmetric and downward spreads, and
                // only the key decides a match.
                SpreadOption_Lis.Add(new M_DeviceOption("D", "±0.5%"));

                SpreadOption_Lis.Add(new M_DeviceOption("B", "±0.25%"));
                SpreadOption_Lis.Add(new M_DeviceOption("Q", "-1%"));
                SpreadOption_Lis.Add(new M_DeviceOption("O", "-0.5%"));
            }
            return SpreadOption_Lis;
        }

        public static List<M_DeviceOption> ConvertFrequencySelect(List<String> keys)
        {
            List<M_DeviceOption> convertedRanges = ParameterConverter.ConvertParameter(ParameterConverter.Get_FrequencySelect_List(), keys, ParameterConverter.FrequencySelect_Exception);
            return convertedRanges;
        }

        public static M_DeviceOption ConvertFrequencySelect(String key)
        {
            M_DeviceOption convertedParameters = ParameterConverter.ConvertParameter(ParameterConverter.Get_FrequencySelect_List(), key, ParameterConverter.FrequencySelect_Exception);
            return convertedParameters;
        }

        public static List<M_DeviceOption> Get_FrequencySelect_List()
        {
            if (FrequencySelect_Lis == null)
            {
                FrequencySelect_Lis = new List<M_DeviceOption>();
                // Each code pairs F0 with one divided output, from F0/2 to F0/8.
                FrequencySelect_Lis.Add(new M_DeviceOption("A", "F0 and F0/2"));

                FrequencySelect_Lis.Add(new M_DeviceOption("B", "F0 and F0/3"));
                FrequencySelect_Lis.Add(new M_DeviceOption("C", "F0 and F0/4"));
                FrequencySelect_Lis.Add(new M_DeviceOption("D", "F0 and F0/8"));
            }
            return FrequencySelect_Lis;
        }

        /// <summary>
        /// Unlike ConvertParameter, it searches only the caller's list, compares with ordinal,
        /// case-sensitive Equals and leaves IsEnabled untouched. The first match stops the loop.
        /// When nothing matches, the empty list included, the shared DriveStrength exception is
        /// thrown.
        /// </summary>
        public static M_DeviceOption ConvertDriveStrength(List<M_DeviceOption> dsValues, String value)
        {
            bool found = false;
            M_DeviceOption dsFound = null;
            for (int i = 0; i < dsValues.Count; i++)
            {
                if (dsValues[i].Key.Equals(value))
                {
                    found = true;
                    dsFound = dsValues[i];
                    break;
                }
            }
            if (!found)
                throw ParameterConverter.DriveStrength_Exception;
            else
                return dsFound;
        }
    }
}
