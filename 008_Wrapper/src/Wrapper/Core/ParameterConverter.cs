/*
 * Turns short option codes into M_DeviceOption entries by looking them up in fixed tables, one
 * table per option category. Each category pairs a lazily built static table with a static
 * exception. Its two Convert overloads hand both of these to the shared ConvertParameter lookups:
 * one overload resolves a single code, and the other resolves a list of codes in order. A code
 * with no entry in its table raises that category's exception instead of returning null.
 * ConvertDriveStrength works differently: it searches a list the caller passes in and compares
 * with ordinal Equals rather than string.Compare.
 */
namespace Wrapper.Core
{
using System;

public class ParameterConverter
{
    /// <summary>
    /// Resolves each code in keys against parametersList by calling the single-key overload, and
    /// keeps the order of keys. A code repeated in keys yields the same option object twice. For
    /// example, keys {"I", "C"} against the temperature table gives two options, with the one for
    /// "I" first.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertParameter(System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> parametersList, System.Collections.Generic.List<string> keys, System.Exception notfoundException)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = null;
        // The list is created before the loop, so an empty keys list returns an empty list, never
        // null.
        result = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
        for (int i = 0; i < keys.Count; i++)
        {
            // An exception from the lookup leaves the loop at once. The options already added are
            // dropped with result, so callers never get a partial list.
            result.Add(ConvertParameter(parametersList, keys[i], notfoundException));
        }
        return result;
    }

    /// <summary>
    /// A linear scan that returns the first entry whose Key matches. If a table held two entries
    /// with the same Key, the later one could never be returned. An empty parametersList reaches
    /// the throw without any comparison.
    /// </summary>
    public static LibraryCore.Models.M_DeviceOption ConvertParameter(System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> parametersList, string key, System.Exception notfoundException)
    {
        for (int i = 0; i < parametersList.Count; i++)
        {
            // string.Compare with two arguments compares under the current culture and is
            // case-sensitive, so "n" does not match "N". A null key compares equal only to a null
            // Key, so it misses every entry whose Key is set.
            if (string.Compare(key, parametersList[i].Key) == 0)
            {
                return parametersList[i];
            }
        }
        // Reaching this line means no entry matched. The caller's exception object is thrown as
        // is, and throwing the same instance again replaces its stack trace, so the trace shows
        // only the latest failing lookup.
        throw notfoundException;
    }
    /// <summary>
    /// One instance is shared by every failed temperature lookup. Because it is a public static
    /// field, assigning another exception here changes what later failures throw.
    /// </summary>
    public static System.Exception TemperatureRange_Exception = new System.Exception("Invalid Temperature Range");
    /// <summary>
    /// Passes the temperature table and its exception to the list overload. For example, keys {"A"}
    /// returns a one-element list, but keys {"A", "Z"} throws TemperatureRange_Exception because no
    /// entry is built with the code "Z".
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertTemperatureRange(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_TemperatureRange_List(), keys, TemperatureRange_Exception);
        return tempResult;
    }

    /// <summary>
    /// Single-code form of the same lookup. It returns the option object stored in the cached
    /// table, so the same code gives the same reference on every call.
    /// </summary>
    public static LibraryCore.Models.M_DeviceOption ConvertTemperatureRange(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_TemperatureRange_List(), key, TemperatureRange_Exception);
        return tempResult;
    }
    /// <summary>
    /// Cache for the temperature table, null until Get_TemperatureRange_List first runs. It is
    /// public, so outside code can replace it. Setting it back to null makes the next getter call
    /// rebuild the default entries.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> TemperatureRange_List;
    /// <summary>
    /// Builds the table on the first call and returns the same list object on every later call, not
    /// a copy. Any entry a caller adds or removes is therefore seen by all later conversions.
    /// Entries are added in a fixed order, which is the order the first-match scan tries them.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_TemperatureRange_List()
    {
        if (TemperatureRange_List == null)
        {
            TemperatureRange_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("K", "K"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("N", "0 to 70"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("P", "P"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("Q", "Q"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("J", "J"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("C", "-20 to 70"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("I", "-40 to 85"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("E", "E"));
            TemperatureRange_List.Add(new LibraryCore.Models.M_DeviceOption("A", "-40 to 125"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = TemperatureRange_List;
        return result;
    }
    /// <summary>
    /// Shared by all failed frequency stability lookups, in the same way as the other category
    /// exceptions in this class.
    /// </summary>
    public static System.Exception FrequencyStability_Exception = new System.Exception("Invalid Frequency Stability");
    /// <summary>
    /// Several stability codes are digits. Keys such as "1" and "8" are matched as text, not as
    /// numbers, so "01" finds nothing and throws.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertFrequencyStability(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_FrequencyStability_List(), keys, FrequencyStability_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertFrequencyStability(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_FrequencyStability_List(), key, FrequencyStability_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> FrequencyStability_List;
    /// <summary>
    /// Holds sixteen entries, the largest table in this class. The codes mix letters and digits and
    /// none repeats, so each code resolves to exactly one entry.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_FrequencyStability_List()
    {
        if (FrequencyStability_List == null)
        {
            FrequencyStability_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("K", "±0.5PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("A", "±1PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("B", "±1.5PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("D", "±2.5PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("E", "±5PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("F", "±10PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("H", "±15PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("1", "±20PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("2", "±25PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("3", "±50PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("4", "±100PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("5", "5"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("6", "6"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("7", "7"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("8", "±30PPM"));
            FrequencyStability_List.Add(new LibraryCore.Models.M_DeviceOption("9", "9"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = FrequencyStability_List;
        return result;
    }
    public static System.Exception PackageSize_Exception = new System.Exception("Invalid Package Size");
    /// <summary>
    /// Same path as the other list forms; a failure throws PackageSize_Exception for the first code
    /// that does not match.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertPackageSize(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_PackageSize_List(), keys, PackageSize_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertPackageSize(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_PackageSize_List(), key, PackageSize_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> PackageSize_List;
    /// <summary>
    /// Only three codes are accepted. For example, "4" and "8" give two different entries even
    /// though both display strings begin with the same dimensions.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_PackageSize_List()
    {
        if (PackageSize_List == null)
        {
            PackageSize_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            PackageSize_List.Add(new LibraryCore.Models.M_DeviceOption("3", "5.0x3.2mm"));
            PackageSize_List.Add(new LibraryCore.Models.M_DeviceOption("4", "7.0x5.0mm"));
            PackageSize_List.Add(new LibraryCore.Models.M_DeviceOption("8", "7.0x5.0mm (Without Center Pad)"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = PackageSize_List;
        return result;
    }
    public static System.Exception FeaturePin_Exception = new System.Exception("Invalid Feature Pin");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertFeaturePin(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_FeaturePin_List(), keys, FeaturePin_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertFeaturePin(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_FeaturePin_List(), key, FeaturePin_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> FeaturePin_List;
    /// <summary>
    /// Four codes, one letter each. A lowercase "e" is rejected because the lookup is
    /// case-sensitive.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_FeaturePin_List()
    {
        if (FeaturePin_List == null)
        {
            FeaturePin_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            FeaturePin_List.Add(new LibraryCore.Models.M_DeviceOption("E", "Output Enable"));
            FeaturePin_List.Add(new LibraryCore.Models.M_DeviceOption("S", "Standby"));
            FeaturePin_List.Add(new LibraryCore.Models.M_DeviceOption("D", "Spread Disable"));
            FeaturePin_List.Add(new LibraryCore.Models.M_DeviceOption("N", "No Connect"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = FeaturePin_List;
        return result;
    }
    /// <summary>
    /// This message is the text callers see whenever ConvertVCMO gets an unknown code.
    /// </summary>
    public static System.Exception VCMO_Exception = new System.Exception("Invalid Pull Range");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertVCMO(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_VCMO_List(), keys, VCMO_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertVCMO(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_VCMO_List(), key, VCMO_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> VCMO_List;
    /// <summary>
    /// Four single-letter codes; any other string, including an empty one, fails the lookup.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_VCMO_List()
    {
        if (VCMO_List == null)
        {
            VCMO_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            VCMO_List.Add(new LibraryCore.Models.M_DeviceOption("A", "±30PPM"));
            VCMO_List.Add(new LibraryCore.Models.M_DeviceOption("C", "±60PPM"));
            VCMO_List.Add(new LibraryCore.Models.M_DeviceOption("F", "±120PPM"));
            VCMO_List.Add(new LibraryCore.Models.M_DeviceOption("I", "±240PPM"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = VCMO_List;
        return result;
    }
    public static System.Exception SupplyVoltage_Exception = new System.Exception("Invalid Supply Voltage");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertSupplyVoltage(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_SupplyVoltage_List(), keys, SupplyVoltage_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertSupplyVoltage(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_SupplyVoltage_List(), key, SupplyVoltage_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> SupplyVoltage_List;
    /// <summary>
    /// Supply voltage codes are two characters long, so a one-character key such as "3" matches
    /// nothing and throws SupplyVoltage_Exception. The key "33" resolves to the entry shown as
    /// 3.3V.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_SupplyVoltage_List()
    {
        if (SupplyVoltage_List == null)
        {
            SupplyVoltage_List = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            SupplyVoltage_List.Add(new LibraryCore.Models.M_DeviceOption("33", "3.3V"));
            SupplyVoltage_List.Add(new LibraryCore.Models.M_DeviceOption("28", "2.8V"));
            SupplyVoltage_List.Add(new LibraryCore.Models.M_DeviceOption("25", "2.5V"));
            SupplyVoltage_List.Add(new LibraryCore.Models.M_DeviceOption("18", "1.8V"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = SupplyVoltage_List;
        return result;
    }
    public static System.Exception SpreadOption_Exception = new System.Exception("Invalid Spread Option");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertSpreadOption(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_SpreadOption_List(), keys, SpreadOption_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertSpreadOption(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_SpreadOption_List(), key, SpreadOption_Exception);
        return tempResult;
    }
    /// <summary>
    /// Cache for the spread option table. Within this class it is read and written only by
    /// Get_SpreadOption_List.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> SpreadOption_Lis;
    /// <summary>
    /// Nine unique letter codes. Their display strings carry either a ± or a minus sign.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_SpreadOption_List()
    {
        if (SpreadOption_Lis == null)
        {
            SpreadOption_Lis = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("K", "±2%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("G", "±1%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("D", "±0.5%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("B", "±0.25%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("X", "-4%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("T", "-2%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("Q", "-1%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("O", "-0.5%"));
            SpreadOption_Lis.Add(new LibraryCore.Models.M_DeviceOption("N", "-0.25%"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = SpreadOption_Lis;
        return result;
    }
    public static System.Exception SignallingType_Exception = new System.Exception("Invalid Signalling Type");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertSignallingType(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_SignallingType_List(), keys, SignallingType_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertSignallingType(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_SignallingType_List(), key, SignallingType_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> SignallingType_Lis;
    /// <summary>
    /// The codes are the digits 0 to 4 as text. "5" fails the match, and so does " 0" with a
    /// leading space, since no trimming is done.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_SignallingType_List()
    {
        if (SignallingType_Lis == null)
        {
            SignallingType_Lis = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            SignallingType_Lis.Add(new LibraryCore.Models.M_DeviceOption("0", "LVPECL-0"));
            SignallingType_Lis.Add(new LibraryCore.Models.M_DeviceOption("1", "LVPECL-1"));
            SignallingType_Lis.Add(new LibraryCore.Models.M_DeviceOption("2", "LVDS"));
            SignallingType_Lis.Add(new LibraryCore.Models.M_DeviceOption("3", "CML"));
            SignallingType_Lis.Add(new LibraryCore.Models.M_DeviceOption("4", "HCSL"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = SignallingType_Lis;
        return result;
    }
    public static System.Exception Swing_Exception = new System.Exception("Invalid Swing");
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> ConvertSwing(System.Collections.Generic.List<string> keys)
    {
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> tempResult = ConvertParameter(Get_Swing_List(), keys, Swing_Exception);
        return tempResult;
    }

    public static LibraryCore.Models.M_DeviceOption ConvertSwing(string key)
    {
        LibraryCore.Models.M_DeviceOption tempResult = ConvertParameter(Get_Swing_List(), key, Swing_Exception);
        return tempResult;
    }
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Swing_Lis;
    /// <summary>
    /// The smallest table in this class, with two codes.
    /// </summary>
    public static System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> Get_Swing_List()
    {
        if (Swing_Lis == null)
        {
            Swing_Lis = new System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption>();
            Swing_Lis.Add(new LibraryCore.Models.M_DeviceOption("N", "Normal"));
            Swing_Lis.Add(new LibraryCore.Models.M_DeviceOption("H", "High"));
        }
        System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> result = Swing_Lis;
        return result;
    }
    /// <summary>
    /// Thrown only by ConvertDriveStrength. No built-in table goes with it, because the valid
    /// values come from the caller.
    /// </summary>
    public static System.Exception DriveStrength_Exception = new System.Exception("Invalid Drive Strength");
    /// <summary>
    /// Searches a caller-supplied list instead of a cached table and returns the first option whose
    /// Key equals value. An empty list or an unmatched value throws DriveStrength_Exception. found
    /// and result carry the match out of the loop, so the throw happens only after the scan. For
    /// example, with a list keyed {"A", "B"}, the value "B" returns the second option.
    /// </summary>
    public static LibraryCore.Models.M_DeviceOption ConvertDriveStrength(System.Collections.Generic.List<LibraryCore.Models.M_DeviceOption> dsValues, string value)
    {
        bool found;
        LibraryCore.Models.M_DeviceOption result = null;
        found = false;
        for (int i = 0; i < dsValues.Count; i++)
        {
            // Ordinal, case-sensitive Equals is called on the stored Key. A null value never
            // matches, but an entry whose Key is null throws NullReferenceException instead of
            // being skipped.
            if (dsValues[i].Key.Equals(value))
            {
                found = true;
                result = dsValues[i];
                break;
            }
        }
        // found is still false only when the loop ran to the end, which includes the case where
        // dsValues is empty.
        if (!(found))
        {
            throw DriveStrength_Exception;
        }
        return result;
    }
}
}
