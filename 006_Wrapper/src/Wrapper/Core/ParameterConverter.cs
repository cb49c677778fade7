/*
 * Turns short option codes into M_DeviceOption entries by looking each code up in a fixed table
 * for its category, such as temperature range, package size or spread type. Each table is built on
 * first use and kept in a public static field, so every caller shares it. Each category's Convert
 * overloads, one for a single key and one for a list, pass that table and the category's exception
 * to ConvertParameter. ConvertParameter searches the table in order and throws the exception it
 * was given when no key matches. The spread type table is the exception to plain caching: it
 * depends on a family string and is rebuilt whenever the family changes. Drive strength works
 * differently: the caller supplies the table.
 */
using LibraryCore.Models;
using System;
using System.Collections.Generic;

namespace Wrapper.Core
{
    /// <summary>
    /// Every member is static and the class keeps no instance state, so all callers share the same
    /// cached tables and exception objects.
    /// </summary>
    public class ParameterConverter
    {

        #region Exceptions

        /// <summary>
        /// Each category has one Exception object, created when the type is initialized, and the
        /// same object is thrown on every failed lookup. A catch block can therefore tell the
        /// category by comparing the caught object with these fields. All three spread option
        /// tables share SpreadOption_Exception.
        /// </summary>
        public static Exception RevisionLetter_Exception = new Exception("Invalid Revision Letter");
        public static Exception TemperatureRange_Exception = new Exception("Invalid Temperature Range");
        public static Exception FrequencyStability_Exception = new Exception("Invalid Frequency Stability");
        public static Exception PackageSize_Exception = new Exception("Invalid Package Size");
        public static Exception FeaturePin_Exception = new Exception("Invalid Feature Pin");
        public static Exception SpreadOption_Exception = new Exception("Invalid Spread Option");
        public static Exception SpreadType_Exception = new Exception("Invalid Spread Type");
        public static Exception SupplyVoltage_Exception = new Exception("Invalid Supply Voltage");
        public static Exception DriveStrength_Exception = new Exception("Invalid Drive Strength");
        public static Exception SpecialFeature_Exception = new Exception("Invalid Special Feature");

        #endregion

        #region Lists

        /// <summary>
        /// Each list stays null until its Get_ method first runs, and the same list is then reused
        /// on every later call. Any Convert overload that reads one of these fields directly must
        /// call the getter first.
        /// </summary>
        public static List<M_DeviceOption> RevisionLetter_List = null;
        public static List<M_DeviceOption> TemperatureRange_List = null;
        public static List<M_DeviceOption> FrequencyStability_List = null;
        public static List<M_DeviceOption> PackageSize_List = null;
        public static List<M_DeviceOption> FeaturePin_List = null;
        public static List<M_DeviceOption> SpecialFeature_List = null;
        public static List<M_DeviceOption> SupplyVoltage_List = null;
        public static List<M_DeviceOption> SpreadType_List = null;
        /// <summary>
        /// Records the family that SpreadType_List was last built for. Null means the overload
        /// without a family built it. Both spread type getters compare against this value to decide
        /// whether to rebuild.
        /// </summary>
        public static string lastFamily = null;

        /// <summary>
        /// The CS and DS tables both use the keys "-" and "A" to "P" but give them different
        /// values, so the same key converts differently depending on which Convert method is
        /// called.
        /// </summary>
        public static List<M_DeviceOption> SpreadOption_List_CS = null;
        public static List<M_DeviceOption> SpreadOption_List_DS = null;
        public static List<M_DeviceOption> SpreadOption_List_NoSpread = null;

        #endregion


        /// <summary>
        /// Looks up each key in turn, so the result has the same length and order as keys. A key
        /// that appears twice yields the same entry twice, and an empty keys list gives an empty
        /// result. The first unknown key throws, and no partial list is returned.
        /// </summary>
        public static List<M_DeviceOption> ConvertParameter(List<M_DeviceOption> parametersList, List<string> keys, Exception notfoundException)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = new List<M_DeviceOption>();

            for (int i = 0; i < keys.Count; i++)
            {
                ret_list.Add(ConvertParameter(parametersList, keys[i], notfoundException));
            }

            return ret_list;
        }

        /// <summary>
        /// A linear search that returns the first entry whose Key matches. In the spread type table
        /// "-" appears twice, so converting "-" always returns the entry added first.
        /// </summary>
        public static M_DeviceOption ConvertParameter(List<M_DeviceOption> parametersList, string key, Exception notfoundException)
        {
            int i = 0;

            for (i = 0; i < parametersList.Count; i++)
            {
                // string.Compare without options is culture-sensitive and case-sensitive, so "a"
                // does not find the "A" entry. A null key matches only an entry whose Key is also
                // null.
                if (string.Compare(key, parametersList[i].Key) == 0)
                {
                    return parametersList[i];
                }
            }

            // Reached whenever nothing matched, including when parametersList is empty.
            throw notfoundException;
        }

        #region RevisionLetter

        public static List<M_DeviceOption> ConvertRevisionLetter(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_RevisionLetter_List(), keys, RevisionLetter_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertRevisionLetter(string key)
        {
            M_DeviceOption ret_param;

            // The return value is ignored. The call only makes sure RevisionLetter_List is filled
            // before the next line reads the field. Passing a list that is still null would fail
            // at parametersList.Count.
            Get_RevisionLetter_List();

            ret_param = ConvertParameter(RevisionLetter_List, key, RevisionLetter_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_RevisionLetter_List()
        {
            if (RevisionLetter_List == null)
            {
                RevisionLetter_List = new List<M_DeviceOption>();

                // The table has one entry, so any key other than "A" throws
                // RevisionLetter_Exception.
                RevisionLetter_List.Add(new M_DeviceOption("A", "A"));
            }
            return RevisionLetter_List;
        }

        #endregion

        #region TemperatureRange

        public static List<M_DeviceOption> ConvertTemperatureRange(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_TemperatureRange_List(), keys, TemperatureRange_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertTemperatureRange(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_TemperatureRange_List(), key, TemperatureRange_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_TemperatureRange_List()
        {
            if (TemperatureRange_List == null)
            {
                TemperatureRange_List = new List<M_DeviceOption>();

                // For K, P, Q and J the second argument repeats the key, so converting "K" returns
                // an option whose text is just "K". N, M, C, I, E and A carry ranges such as "0 to
                // 70".
                TemperatureRange_List.Add(new M_DeviceOption("K", "K"));
                TemperatureRange_List.Add(new M_DeviceOption("N", "0 to 70"));
                TemperatureRange_List.Add(new M_DeviceOption("M", "-55 to 125"));
                TemperatureRange_List.Add(new M_DeviceOption("P", "P"));
                TemperatureRange_List.Add(new M_DeviceOption("Q", "Q"));
                TemperatureRange_List.Add(new M_DeviceOption("J", "J"));
                TemperatureRange_List.Add(new M_DeviceOption("C", "-20 to 70"));
                TemperatureRange_List.Add(new M_DeviceOption("I", "-40 to 85"));
                TemperatureRange_List.Add(new M_DeviceOption("E", "-40 to 105"));
                TemperatureRange_List.Add(new M_DeviceOption("A", "-40 to 125"));

            }
            return TemperatureRange_List;
        }

        #endregion

        #region FrequencyStability

        public static List<M_DeviceOption> ConvertFrequencyStability(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_FrequencyStability_List(), keys, FrequencyStability_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertFrequencyStability(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_FrequencyStability_List(), key, FrequencyStability_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_FrequencyStability_List()
        {
            if (FrequencyStability_List == null)
            {
                FrequencyStability_List = new List<M_DeviceOption>();

                // Keys mix letters and digits and are matched as exact strings. For example, "1"
                // finds ±20PPM, but "01" finds nothing. Keys 5, 6, 7 and 9 repeat the key as their
                // text, and 8 maps to ±30PPM rather than following the order of the other digits.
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

        #endregion

        #region PackageSize

        public static List<M_DeviceOption> ConvertPackageSize(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_PackageSize_List(), keys, PackageSize_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertPackageSize(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_PackageSize_List(), key, PackageSize_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_PackageSize_List()
        {
            if (PackageSize_List == null)
            {
                PackageSize_List = new List<M_DeviceOption>();

                // The list is ordered by package size, not by key. "7" is the smallest package
                // listed, followed by "1" and then "2".
                PackageSize_List.Add(new M_DeviceOption("7", "2.0x1.6mm"));
                PackageSize_List.Add(new M_DeviceOption("1", "2.5x2.0mm"));
                PackageSize_List.Add(new M_DeviceOption("2", "3.2x2.5mm"));

            }
            return PackageSize_List;
        }

        #endregion

        #region FeaturePin

        public static List<M_DeviceOption> ConvertFeaturePin(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_FeaturePin_List(), keys, FeaturePin_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertFeaturePin(string key)
        {
            M_DeviceOption ret_param;

            // Fills FeaturePin_List before the field is read directly on the next line. Without
            // this call, a first lookup through this overload would receive a null list.
            Get_FeaturePin_List();

            ret_param = ConvertParameter(FeaturePin_List, key, FeaturePin_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_FeaturePin_List()
        {
            if (FeaturePin_List == null)
            {
                FeaturePin_List = new List<M_DeviceOption>();

                // There are four keys: E, S, N and D. Any other key throws FeaturePin_Exception.
                FeaturePin_List.Add(new M_DeviceOption("E", "Output Enable"));

                FeaturePin_List.Add(new M_DeviceOption("S", "Standby"));

                FeaturePin_List.Add(new M_DeviceOption("N", "No Connect"));

                FeaturePin_List.Add(new M_DeviceOption("D", "Spread Disable"));
            }
            return FeaturePin_List;
        }

        #endregion

        #region SpecialFeature

        public static List<M_DeviceOption> ConvertSpecialFeature(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_SpecialFeature_List(), keys, SpecialFeature_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSpecialFeature(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpecialFeature_List(), key, SpecialFeature_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_SpecialFeature_List()
        {
            if (SpecialFeature_List == null)
            {
                SpecialFeature_List = new List<M_DeviceOption>();

                // Only "A" and "B" exist, so any other key throws SpecialFeature_Exception.
                SpecialFeature_List.Add(new M_DeviceOption("A", "Low g-Sensitivity, 0.1 ppb/g"));
                SpecialFeature_List.Add(new M_DeviceOption("B", "Ultra-low g-Sensitivity, 0.009 ppb/g"));


            }
            return SpecialFeature_List;
        }

        #endregion

        #region SupplyVoltage

        public static List<M_DeviceOption> ConvertSupplyVoltage(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_SupplyVoltage_List(), keys, SupplyVoltage_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSupplyVoltage(string key)
        {
            M_DeviceOption ret_param;

            // Makes sure SupplyVoltage_List is filled before the field is passed directly, just as
            // the revision letter and feature pin overloads do.
            Get_SupplyVoltage_List();

            ret_param = ConvertParameter(SupplyVoltage_List, key, SupplyVoltage_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_SupplyVoltage_List()
        {
            if (SupplyVoltage_List == null)
            {
                SupplyVoltage_List = new List<M_DeviceOption>();

                // Each numeric key is the displayed voltage without its decimal point. For
                // example, "18" converts to "1.8V" and "33" to "3.3V".
                SupplyVoltage_List.Add(new M_DeviceOption("33", "3.3V"));
                SupplyVoltage_List.Add(new M_DeviceOption("30", "3.0V"));
                SupplyVoltage_List.Add(new M_DeviceOption("28", "2.8V"));
                SupplyVoltage_List.Add(new M_DeviceOption("25", "2.5V"));
                SupplyVoltage_List.Add(new M_DeviceOption("18", "1.8V"));

                // "XX" does not follow the two-digit pattern and maps to itself.
                SupplyVoltage_List.Add(new M_DeviceOption("XX", "XX"));
            }
            return SupplyVoltage_List;
        }

        #endregion

        #region SpreadType

        /// <summary>
        /// Passing a family can rebuild the shared SpreadType_List and change lastFamily. That
        /// changes what the overload without a family returns on its next call.
        /// </summary>
        public static List<M_DeviceOption> ConvertSpreadType(List<string> keys, string family)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_SpreadType_List(family), keys, SpreadType_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSpreadType(string key, string family)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpreadType_List(family), key, SpreadType_Exception);

            return ret_param;
        }

        /// <summary>
        /// Uses the table without a family. If the previous build was for a family, this call
        /// rebuilds the table and resets lastFamily to null.
        /// </summary>
        public static M_DeviceOption ConvertSpreadType(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpreadType_List(), key, SpreadType_Exception);

            return ret_param;
        }

        /// <summary>
        /// The list is cached for the last family asked for. Passing a different family rebuilds
        /// it, so calls that alternate between families rebuild it each time. Only IxdaTix9025 gets the
        /// combined "Triangular/No spread" wording for the "-" key; every other family gets plain
        /// "Center Spread &amp; Triangular".
        /// </summary>
        public static List<M_DeviceOption> Get_SpreadType_List(string family)
        {
            // The cache is reused only for the same family. For example, "X" followed by "X"
            // reuses it, while "X" followed by "IxdaTix9025" rebuilds it. Family null after the
            // getter without a family matches lastFamily null, so it reuses that table and its
            // combined wording instead of building the plain one.
            if (SpreadType_List == null || lastFamily != family)
            {
                lastFamily = family;

                // A new list is assigned rather than the old one cleared. A list that a caller
                // received earlier keeps its previous entries.
                SpreadType_List = new List<M_DeviceOption>();

                // == on strings compares values ordinally and is case-sensitive, so "ixdatix9025"
                // takes the else branch.
                if (family == "IxdaTix9025")
                {
                    SpreadType_List.Add(new M_DeviceOption("-", "Center Spread & Triangular/No spread"));
                }
                else
                {
                    SpreadType_List.Add(new M_DeviceOption("-", "Center Spread & Triangular"));
                }

                SpreadType_List.Add(new M_DeviceOption("H", "Center Spread & Hershey Kiss"));
                SpreadType_List.Add(new M_DeviceOption("D", "Down Spread & Triangular"));
                SpreadType_List.Add(new M_DeviceOption("R", "Center Spread & Random"));
                SpreadType_List.Add(new M_DeviceOption("G", "Down Spread & Hershey Kiss"));
                SpreadType_List.Add(new M_DeviceOption("Q", "Down Spread & Random"));
                // ConvertParameter returns the first match, so converting "-" yields the "-" entry
                // added above. This "No spread" entry is visible only to code that reads the list
                // itself.
                SpreadType_List.Add(new M_DeviceOption("-", "No spread"));
            }

            return SpreadType_List;
        }

        /// <summary>
        /// Builds the IxdaTix9025-style list, the one for no family, when nothing is cached yet or
        /// the cached list was built for a family by the overload above.
        /// </summary>
        public static List<M_DeviceOption> Get_SpreadType_List()
        {
            // A non-null lastFamily means the family overload built the cache. Resetting it to
            // null marks this overload as the owner, so the next family call rebuilds.
            if (SpreadType_List == null || lastFamily != null)
            {
                lastFamily = null;
                SpreadType_List = new List<M_DeviceOption>();
                // The entries match what the family overload builds for "IxdaTix9025". Switching
                // between the two overloads still rebuilds, because lastFamily differs (null here,
                // the family string there).
                SpreadType_List.Add(new M_DeviceOption("-", "Center Spread & Triangular/No spread"));
                SpreadType_List.Add(new M_DeviceOption("H", "Center Spread & Hershey Kiss"));
                SpreadType_List.Add(new M_DeviceOption("D", "Down Spread & Triangular"));
                SpreadType_List.Add(new M_DeviceOption("R", "Center Spread & Random"));
                SpreadType_List.Add(new M_DeviceOption("G", "Down Spread & Hershey Kiss"));
                SpreadType_List.Add(new M_DeviceOption("Q", "Down Spread & Random"));
                SpreadType_List.Add(new M_DeviceOption("-", "No spread"));
            }

            return SpreadType_List;
        }

        #endregion

        #region SpreadOption

        public static List<M_DeviceOption> ConvertSpreadOption(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            // The overloads without a suffix use the CS table. The DS and no-spread tables are
            // reached only through the _DS and _NoSpread methods.
            ret_list = ConvertParameter(Get_SpreadOption_List_CS(), keys, SpreadOption_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSpreadOption(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpreadOption_List_CS(), key, SpreadOption_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_SpreadOption_List_CS()
        {
            if (SpreadOption_List_CS == null)
            {
                SpreadOption_List_CS = new List<M_DeviceOption>();

                // "-" maps to "No spread" in all three spread option tables, so "-" converts to
                // the same text whichever table is used.
                SpreadOption_List_CS.Add(new M_DeviceOption("-", "No spread"));
                // Letters A to P rise in magnitude from ±0.125% to ±2.060% and carry a percent
                // sign.
                SpreadOption_List_CS.Add(new M_DeviceOption("A", "±0.125%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("B", "±0.250%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("C", "±0.390%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("D", "±0.515%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("E", "±0.640%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("F", "±0.765%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("G", "±0.905%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("H", "±1.030%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("I", "±1.155%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("J", "±1.280%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("K", "±1.420%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("L", "±1.545%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("M", "±1.670%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("N", "±1.795%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("O", "±1.935%"));
                SpreadOption_List_CS.Add(new M_DeviceOption("P", "±2.060%"));
            }

            return SpreadOption_List_CS;
        }


        public static List<M_DeviceOption> ConvertSpreadOption_DS(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_SpreadOption_List_DS(), keys, SpreadOption_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSpreadOption_DS(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpreadOption_List_DS(), key, SpreadOption_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_SpreadOption_List_DS()
        {
            if (SpreadOption_List_DS == null)
            {
                SpreadOption_List_DS = new List<M_DeviceOption>();

                SpreadOption_List_DS.Add(new M_DeviceOption("-", "No spread"));
                // The values here are negative and have no percent sign. For example, "A" gives
                // "-0.25" here but "±0.125%" in the CS table.
                SpreadOption_List_DS.Add(new M_DeviceOption("A", "-0.25"));
                SpreadOption_List_DS.Add(new M_DeviceOption("B", "-0.50"));
                SpreadOption_List_DS.Add(new M_DeviceOption("C", "-0.78"));
                SpreadOption_List_DS.Add(new M_DeviceOption("D", "-1.04"));
                SpreadOption_List_DS.Add(new M_DeviceOption("E", "-1.29"));
                SpreadOption_List_DS.Add(new M_DeviceOption("F", "-1.55"));
                SpreadOption_List_DS.Add(new M_DeviceOption("G", "-1.84"));
                SpreadOption_List_DS.Add(new M_DeviceOption("H", "-2.10"));
                SpreadOption_List_DS.Add(new M_DeviceOption("I", "-2.36"));
                SpreadOption_List_DS.Add(new M_DeviceOption("J", "-2.62"));
                SpreadOption_List_DS.Add(new M_DeviceOption("K", "-2.91"));
                SpreadOption_List_DS.Add(new M_DeviceOption("L", "-3.18"));
                SpreadOption_List_DS.Add(new M_DeviceOption("M", "-3.45"));
                SpreadOption_List_DS.Add(new M_DeviceOption("N", "-3.71"));
                SpreadOption_List_DS.Add(new M_DeviceOption("O", "-4.01"));
                SpreadOption_List_DS.Add(new M_DeviceOption("P", "-4.28"));
            }

            return SpreadOption_List_DS;
        }

        public static List<M_DeviceOption> ConvertSpreadOption_NoSpread(List<string> keys)
        {
            List<M_DeviceOption> ret_list = null;

            ret_list = ConvertParameter(Get_SpreadOption_List_NoSpread(), keys, SpreadOption_Exception);

            return ret_list;
        }

        public static M_DeviceOption ConvertSpreadOption_NoSpread(string key)
        {
            M_DeviceOption ret_param;

            ret_param = ConvertParameter(Get_SpreadOption_List_NoSpread(), key, SpreadOption_Exception);

            return ret_param;
        }

        public static List<M_DeviceOption> Get_SpreadOption_List_NoSpread()
        {
            if (SpreadOption_List_NoSpread == null)
            {
                SpreadOption_List_NoSpread = new List<M_DeviceOption>();

                // "-" is the only key, so every other key throws SpreadOption_Exception.
                SpreadOption_List_NoSpread.Add(new M_DeviceOption("-", "No spread"));
            }

            return SpreadOption_List_NoSpread;
        }

        #endregion

        #region DriveStrength

        /// <summary>
        /// The caller supplies the table and nothing is cached. The lookup compares differently
        /// from ConvertParameter.
        /// </summary>
        public static M_DeviceOption ConvertDriveStrength(List<M_DeviceOption> dsValues, string value)
        {
            bool found = false;
            M_DeviceOption ret_param = null;

            // The loop does not stop at a match. With duplicate keys the last matching entry is
            // returned, whereas ConvertParameter returns the first.
            for (int i = 0; i < dsValues.Count; i++)
            {
                // string.Equals compares ordinally and is case-sensitive. If value is null, Equals
                // returns false for every entry, and the method ends by throwing
                // DriveStrength_Exception.
                if (dsValues[i].Key.Equals(value))
                {
                    found = true;
                    ret_param = dsValues[i];
                }
            }

            // Reached with found false when dsValues is empty or no key matched.
            if (!found)
                throw DriveStrength_Exception;

            return ret_param;
        }

        #endregion
    }
}
