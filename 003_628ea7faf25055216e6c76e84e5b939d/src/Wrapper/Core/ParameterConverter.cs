/*
 * Turns the single-code fields of a part number into M_DeviceOption records, each pairing a code
 * (Key) with a readable description. Each category keeps a static table that its Get_ method
 * builds on the first call and then returns as the same instance. The Convert methods pass that
 * table, the keys and the category's exception to ConvertParameter. ConvertParameter searches the
 * table linearly, returns the first entry whose Key equals the code, and throws the category's
 * exception when none does. The list overload repeats this for each key in input order. Drive
 * strength has no table here, so its caller passes the candidate list in.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Models;

namespace Wrapper.Core
{
    /// <summary>
    /// Holds only static members, so all callers share the same tables and the same exception
    /// objects.
    /// </summary>
    public class ParameterConverter
    {
        /// <summary>
        /// There is one exception object per category, created once and thrown by reference on
        /// every failed lookup. Callers can therefore tell the category by comparing the caught
        /// object with these fields or by reading its message.
        /// </summary>
        public static Exception TemperatureRange_Exception = new Exception("No such Temperature Range");
        public static Exception FrequencyStability_Exception = new Exception("No such Frequency Stability");
        public static Exception PackageSize_Exception = new Exception("No such Package Size");
        public static Exception FeaturePin_Exception = new Exception("No such FeaturePin");
        public static Exception VCMO_Exception = new Exception("No such VCMO");
        public static Exception SupplyVoltage_Exception = new Exception("No such Supply Voltage");
        public static Exception SignallingType_Exception = new Exception("No such Signalling Type");
        public static Exception DriveStrength_Exception = new Exception("No such Drive Strength");
        /// <summary>
        /// Used by the device address lookups. DriveStrength_Exception above is thrown only by
        /// ConvertDriveStrength.
        /// </summary>
        public static Exception DeviceAddress_Exception = new Exception("No such Device Address");

        /// <summary>
        /// Each list is null until its Get_ method first runs. After that it holds the table that
        /// every later call returns, so adding or removing an entry through a returned list changes
        /// all later lookups in that category.
        /// </summary>
        public static List<M_DeviceOption> TemperatureRange_List;
        public static List<M_DeviceOption> FrequencyStability_List;
        public static List<M_DeviceOption> PackageSize_List;
        public static List<M_DeviceOption> FeaturePin_List;
        public static List<M_DeviceOption> VCMO_List;
        public static List<M_DeviceOption> SupplyVoltage_List;
        public static List<M_DeviceOption> SignallingType_List;
        public static List<M_DeviceOption> DeviceAddress_List;

        /// <summary>
        /// Maps every key to its entry, keeping the input order and any repeats. For example, keys
        /// {"I","A"} against the temperature table give the entries described "-40 to 85" and "-40
        /// to 125". An empty key list gives an empty result. One unknown key throws
        /// notfoundException, and no partial list is returned.
        /// </summary>
        public static List<M_DeviceOption> ConvertParameter(List<M_DeviceOption> parametersList, List<String> keys, Exception notfoundException)
        {
            List<M_DeviceOption> results = null;

            results = new List<M_DeviceOption>();
            for (int count = 0; count < keys.Count; count++)
            {
                // Each call may throw, which ends the loop at the first unknown key.
                results.Add(ConvertParameter(parametersList, keys[count], notfoundException));
            }

            return results;
        }

        /// <summary>
        /// Returns the first entry whose Key matches key, so when a table holds duplicate keys the
        /// earlier entry wins. The comparison is case-sensitive, so "i" does not find the "I"
        /// temperature entry. A null key matches no non-null Key and so ends in the exception.
        /// </summary>
        public static M_DeviceOption ConvertParameter(List<M_DeviceOption> parametersList, String key, Exception notfoundException)
        {
            // Stays null unless a match is found. A null result after the loop can only mean no
            // match, because a matched entry has already had its Key read.
            M_DeviceOption result = null;

            for (int count = 0; count < parametersList.Count; count++)
            {
                // String.Compare without options is culture-sensitive and case-sensitive; zero
                // means the two strings compare as equal.
                if (String.Compare(key, parametersList[count].Key) == 0)
                {
                    result = parametersList[count];
                    break;
                }
            }

            // Throws the exact object passed in, so its message names the category, for example
            // "No such Supply Voltage" for an unknown voltage code.
            if (result == null)
                throw notfoundException;

            // The returned entry is the table's own object, so changing it alters what later
            // lookups return.
            return result;
        }

        /// <summary>
        /// Key:Description
        /// K:K
        /// N:0 to 70 degC
        /// P:P
        /// Q:Q
        /// J:J
        /// C:-20 to 70 degC
        /// I:-40 to 85 degC
        /// E:E
        /// A:-40 to 125 degC
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertTemperatureRange(List<String> keys)
        {
            // Example: keys {"N","C"} give the entries described "0 to 70" and "-20 to 70", while
            // a key such as "Z" throws TemperatureRange_Exception.
            return ConvertParameter(Get_TemperatureRange_List(), keys, TemperatureRange_Exception);
        }

        /// <summary>
        /// Key:Description
        /// K:K
        /// N:0 to 70 degC
        /// P:P
        /// Q:Q
        /// J:J
        /// C:-20 to 70 degC
        /// I:-40 to 85 degC
        /// E:E
        /// A:-40 to 125 degC
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertTemperatureRange(String key)
        {
            // Single-code form: "A" returns the entry described "-40 to 125".
            return ConvertParameter(Get_TemperatureRange_List(), key, TemperatureRange_Exception);
        }

       /// <summary>
        /// Key:Description
        /// K:K
        /// N:0 to 70 degC
        /// P:P
        /// Q:Q
        /// J:J
        /// C:-20 to 70 degC
        /// I:-40 to 85 degC
        /// E:E
        /// A:-40 to 125 degC
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_TemperatureRange_List()
        {
            // Builds the table only on the first call. Later calls go straight to the return and
            // get the same list object.
            if (TemperatureRange_List == null)
            {
                TemperatureRange_List = new List<M_DeviceOption>();
                // The codes K, P, Q, J and E use their own letter as the description.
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

        /// <summary>
        /// Key:Description
        /// K:±0.5
        /// A:±1.0
        /// B:±1.5
        /// D:±2.5
        /// E:±5
        /// F:±10
        /// H:±15
        /// 1:±20
        /// 2:±25
        /// 3:±50
        /// 4:±100
        /// 5:5
        /// 6:6
        /// 7:7
        /// 8:±30
        /// 9:9
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertFrequencyStability(List<String> keys)
        {
            // Example: keys {"3","8"} give "±50PPM" and "±30PPM".
            return ConvertParameter(Get_FrequencyStability_List(), keys, FrequencyStability_Exception);
        }

        /// <summary>
        /// Key:Description
        /// K:±0.5
        /// A:±1.0
        /// B:±1.5
        /// D:±2.5
        /// E:±5
        /// F:±10
        /// H:±15
        /// 1:±20
        /// 2:±25
        /// 3:±50
        /// 4:±100
        /// 5:5
        /// 6:6
        /// 7:7
        /// 8:±30
        /// 9:9
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertFrequencyStability(String key)
        {
            // "K" returns "±0.5PPM". Lookup is by code only, so "±0.5PPM" itself is not a valid
            // key and throws.
            return ConvertParameter(Get_FrequencyStability_List(), key, FrequencyStability_Exception);
        }

        /// <summary>
        /// Key:Description
        /// K:±0.5
        /// A:±1.0
        /// B:±1.5
        /// D:±2.5
        /// E:±5
        /// F:±10
        /// H:±15
        /// 1:±20
        /// 2:±25
        /// 3:±50
        /// 4:±100
        /// 5:5
        /// 6:6
        /// 7:7
        /// 8:±30
        /// 9:9
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_FrequencyStability_List()
        {

            // Uses the same build-once pattern as the temperature table.
            if (FrequencyStability_List == null)
            {
                FrequencyStability_List = new List<M_DeviceOption>();
                // The table has sixteen entries, letters first and then the digits 1 to 9. Codes
                // 5, 6, 7 and 9 carry their own digit as the description, while "8" carries ±30PPM
                // and comes after "4".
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
        /// Key:Description
        /// 2:3.2 x 2.5 mm
        /// C:5.0 x 3.2 mm
        /// D:7.0 x 5.0 mm
        /// G:2.5 x 2.0 mm
        /// B:3.2 x 2.5 mm
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertPackageSize(List<String> keys)
        {
            // Example: keys {"C","G"} give "5.0x3.2mm" and "2.5x2.0mm".
            return ConvertParameter(Get_PackageSize_List(), keys, PackageSize_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 2:3.2 x 2.5 mm
        /// C:5.0 x 3.2 mm
        /// D:7.0 x 5.0 mm
        /// G:2.5 x 2.0 mm
        /// B:3.2 x 2.5 mm
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertPackageSize(String key)
        {
            // "2" and "B" both return a "3.2x2.5mm" entry. Because different codes can share a
            // description, a reverse lookup by description would not give a unique code.
            return ConvertParameter(Get_PackageSize_List(), key, PackageSize_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 2:3.2 x 2.5 mm
        /// C:5.0 x 3.2 mm
        /// D:7.0 x 5.0 mm
        /// G:2.5 x 2.0 mm
        /// B:3.2 x 2.5 mm
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_PackageSize_List()
        {
            if (PackageSize_List == null)
            {
                PackageSize_List = new List<M_DeviceOption>();
                PackageSize_List.Add(new M_DeviceOption("2", "3.2x2.5mm"));
                PackageSize_List.Add(new M_DeviceOption("C", "5.0x3.2mm"));
                PackageSize_List.Add(new M_DeviceOption("D", "7.0x5.0mm"));
                PackageSize_List.Add(new M_DeviceOption("G", "2.5x2.0mm"));
                PackageSize_List.Add(new M_DeviceOption("B", "3.2x2.5mm"));
            }
            

            return PackageSize_List;
        }

        /// <summary>
        /// Looks the key up in the given package list, for the contents that choose the list.
        /// </summary>
        public static M_DeviceOption ConvertPackageSize(List<M_DeviceOption> list, String key)
        {
            // Searches the caller's list rather than the cached package table. A miss still throws
            // PackageSize_Exception, so the exception alone does not show which list was searched.
            return ConvertParameter(list, key, PackageSize_Exception);
        }

        /// <summary>
        /// This part has one package table, so the extended list is that table.
        /// </summary>
        public static List<M_DeviceOption> Get_PackageSize_Extended_List()
        {
            // Returns the same cached object as Get_PackageSize_List, so both names see any change
            // made through either one.
            return Get_PackageSize_List();
        }

        /// <summary>
        /// Key:Description
        /// E:Output Enable
        /// S:Standby
        /// V:Voltage Control
        /// N:No Connect
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertFeaturePin(List<String> keys)
        {
            // Example: keys {"E","N"} give "Output Enable" and "No Connect".
            return ConvertParameter(Get_FeaturePin_List(), keys, FeaturePin_Exception);
        }


        /// <summary>
        /// Key:Description
        /// E:Output Enable
        /// S:Standby
        /// V:Voltage Control
        /// N:No Connect
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertFeaturePin(String key)
        {
            // "S" returns "Standby". Codes are case-sensitive, so "s" throws FeaturePin_Exception.
            return ConvertParameter(Get_FeaturePin_List(), key, FeaturePin_Exception);
        }

        /// <summary>
        /// Key:Description
        /// E:Output Enable
        /// S:Standby
        /// V:Voltage Control
        /// N:No Connect
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_FeaturePin_List()
        {
            if (FeaturePin_List == null)
            {
                FeaturePin_List = new List<M_DeviceOption>();
                FeaturePin_List.Add(new M_DeviceOption("E", "Output Enable"));
                FeaturePin_List.Add(new M_DeviceOption("S", "Standby"));
                FeaturePin_List.Add(new M_DeviceOption("V", "Voltage Control"));
                FeaturePin_List.Add(new M_DeviceOption("N", "No Connect"));
            }

            return FeaturePin_List;
        }

        /// <summary>
        /// Key:Description
        /// 0:Fixed Frequency
        /// Q:±12.5
        /// M:±25
        /// B:±50
        /// E:±100
        /// G:±150
        /// H:±200
        /// X:±400
        /// Y:±800
        /// Z:±1600
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertVCMO(List<String> keys)
        {
            // Example: keys {"0","Z"} give "Fixed Frequency" and "±1600PPM".
            return ConvertParameter(Get_VCMO_List(), keys, VCMO_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 0:Fixed Frequency
        /// Q:±12.5
        /// M:±25
        /// B:±50
        /// E:±100
        /// G:±150
        /// H:±200
        /// X:±400
        /// Y:±800
        /// Z:±1600
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertVCMO(String key)
        {
            // "B" returns "±50PPM" here, while "B" in the stability table gives "±1.5PPM". The
            // same code means different things in different tables, so each field must go through
            // its own Convert method.
            return ConvertParameter(Get_VCMO_List(), key, VCMO_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 0:Fixed Frequency
        /// Q:±12.5
        /// M:±25
        /// B:±50
        /// E:±100
        /// G:±150
        /// H:±200
        /// X:±400
        /// Y:±800
        /// Z:±1600
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_VCMO_List()
        {
            if (VCMO_List == null)
            {
                VCMO_List = new List<M_DeviceOption>();
                // "0" is the only entry in this table without a ±PPM value.
                VCMO_List.Add(new M_DeviceOption("0", "Fixed Frequency"));
                VCMO_List.Add(new M_DeviceOption("Q", "±12.5PPM"));
                VCMO_List.Add(new M_DeviceOption("M", "±25PPM"));
                VCMO_List.Add(new M_DeviceOption("B", "±50PPM"));
                VCMO_List.Add(new M_DeviceOption("E", "±100PPM"));
                VCMO_List.Add(new M_DeviceOption("G", "±150PPM"));
                VCMO_List.Add(new M_DeviceOption("H", "±200PPM"));
                VCMO_List.Add(new M_DeviceOption("X", "±400PPM"));
                VCMO_List.Add(new M_DeviceOption("Y", "±800PPM"));
                VCMO_List.Add(new M_DeviceOption("Z", "±1600PPM"));
            }            

            return VCMO_List;
        }

        /// <summary>
        /// Key:Description
        /// 25:2.5V
        /// 28:2.8V
        /// 30:3.0V
        /// 18:1.8V
        /// 33:3.3V
        /// XX:XX
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertSupplyVoltage(List<String> keys)
        {
            // Keys are two characters: {"33","18"} give "3.3V" and "1.8V". Input such as "3.3" or
            // "3" throws SupplyVoltage_Exception.
            return ConvertParameter(Get_SupplyVoltage_List(), keys, SupplyVoltage_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 25:2.5V
        /// 28:2.8V
        /// 30:3.0V
        /// 18:1.8V
        /// 33:3.3V
        /// XX:XX
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertSupplyVoltage(String key)
        {
            return ConvertParameter(Get_SupplyVoltage_List(), key, SupplyVoltage_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 25:2.5V
        /// 28:2.8V
        /// 30:3.0V
        /// 18:1.8V
        /// 33:3.3V
        /// XX:XX
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_SupplyVoltage_List()
        {
            if (SupplyVoltage_List == null)
            {
                SupplyVoltage_List = new List<M_DeviceOption>();
                // Entries are stored from the highest voltage to the lowest, with "XX" last. The
                // order matters only to code that lists the table, since lookup is by key.
                SupplyVoltage_List.Add(new M_DeviceOption("33", "3.3V"));
                SupplyVoltage_List.Add(new M_DeviceOption("30", "3.0V"));
                SupplyVoltage_List.Add(new M_DeviceOption("28", "2.8V"));
                SupplyVoltage_List.Add(new M_DeviceOption("25", "2.5V"));
                SupplyVoltage_List.Add(new M_DeviceOption("18", "1.8V"));
                SupplyVoltage_List.Add(new M_DeviceOption("XX", "XX"));
            }

            return SupplyVoltage_List;
        }

        /// <summary>
        /// Key:Description
        /// 1:LVPECL
        /// 2:LVDS
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> ConvertSignallingType(List<String> keys)
        {
            // Example: keys {"2","1"} give "LVDS" then "LVPECL", in the order asked.
            return ConvertParameter(Get_SignallingType_List(), keys, SignallingType_Exception);
        }

        /// <summary>
        /// Key:Description
        /// 1:LVPECL
        /// 2:LVDS
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertSignallingType(String key)
        {
            return ConvertParameter(Get_SignallingType_List(), key, SignallingType_Exception);
        }
        /// <summary>
        /// Key:Description
        /// 1:LVPECL
        /// 2:LVDS
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static List<M_DeviceOption> Get_SignallingType_List()
        {
            if (SignallingType_List == null)
            {
                SignallingType_List = new List<M_DeviceOption>();
                // Only these two codes exist, so any other signalling code throws
                // SignallingType_Exception.
                SignallingType_List.Add(new M_DeviceOption("1", "LVPECL"));
                SignallingType_List.Add(new M_DeviceOption("2", "LVDS"));
            }
            

            return SignallingType_List;
        }
       
        /// <summary>
        /// Maps each device address code to its entry in order, and throws DeviceAddress_Exception
        /// at the first unknown code.
        /// </summary>
        public static List<M_DeviceOption> ConvertDeviceAddress(List<String> keys)
        {
            return ConvertParameter(Get_DeviceAddress_List(), keys, DeviceAddress_Exception);
        }        

        /// <summary>
        /// "-" returns the entry described "0". The string "0" itself is not a key and throws.
        /// </summary>
        public static M_DeviceOption ConvertDeviceAddress(String key)
        {
            return ConvertParameter(Get_DeviceAddress_List(), key, DeviceAddress_Exception);
        }
        /// <summary>
        /// Builds a 16-entry table on the first call, in which "-" maps to "0" and the codes 1 to 9
        /// and A to F map to themselves.
        /// </summary>
        public static List<M_DeviceOption> Get_DeviceAddress_List()
        {
            if (DeviceAddress_List == null)
            {
                DeviceAddress_List = new List<M_DeviceOption>();
                // The dash is the only code whose description differs from its key.
                DeviceAddress_List.Add(new M_DeviceOption("-", "0"));
                DeviceAddress_List.Add(new M_DeviceOption("1", "1"));
                DeviceAddress_List.Add(new M_DeviceOption("2", "2"));
                DeviceAddress_List.Add(new M_DeviceOption("3", "3"));
                DeviceAddress_List.Add(new M_DeviceOption("4", "4"));
                DeviceAddress_List.Add(new M_DeviceOption("5", "5"));
                DeviceAddress_List.Add(new M_DeviceOption("6", "6"));
                DeviceAddress_List.Add(new M_DeviceOption("7", "7"));
                DeviceAddress_List.Add(new M_DeviceOption("8", "8"));
                DeviceAddress_List.Add(new M_DeviceOption("9", "9"));
                DeviceAddress_List.Add(new M_DeviceOption("A", "A"));
                DeviceAddress_List.Add(new M_DeviceOption("B", "B"));
                DeviceAddress_List.Add(new M_DeviceOption("C", "C"));
                DeviceAddress_List.Add(new M_DeviceOption("D", "D"));
                DeviceAddress_List.Add(new M_DeviceOption("E", "E"));
                DeviceAddress_List.Add(new M_DeviceOption("F", "F"));
            }
            

            return DeviceAddress_List;
        }

        /// <summary>
        /// Find the drive strength option whose key matches value.
        /// </summary>
        /// <param name="dsValues"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static M_DeviceOption ConvertDriveStrength(List<M_DeviceOption> dsValues, String value)
        {
            // Unlike ConvertParameter, this compares with String.Equals, which is ordinal and
            // case-sensitive. It also searches a list supplied by the caller instead of a cached
            // table.
            bool found = false;
            M_DeviceOption result = null;

            // An empty dsValues leaves found false and so ends in the throw below.
            for (int count = 0; count < dsValues.Count; count++)
            {
                // A null value never equals a Key, so it also ends in DriveStrength_Exception.
                if (dsValues[count].Key.Equals(value))
                {
                    found = true;
                    result = dsValues[count];
                    break;
                }
            }

            // found tracks the match separately from result. A matched entry is never null,
            // because its Key was just read.
            if (!found)
            {
                throw DriveStrength_Exception;
            }

            // Returns the matched element of the caller's own list.
            return result;
        }
    }
}
