/*
 * Builds the option lists for a device configurator from device records and restriction records,
 * and turns the current selections back into a part-number prefix. Initialize loads the records
 * into _buffer and _restrictions, then SetOptionLists derives each list from them and orders it.
 * Selections are set through properties that call the change hooks. GetFilteredBuffer narrows
 * _buffer to the records that match chosen options and that pass the frequency checks.
 * SelectAllOptionsStopFiltring then copies any single-valued field of a matched record into the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LibraryCore;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;
using _ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace;

namespace Wrapper.Core
{
    public class BaseContent : ContentSkeleton
    {
        /// <summary>
        /// Device records read by SetOptionLists, GetFilteredBuffer and GetAllFixedFrequency;
        /// Initialize fills it before any of them run.
        /// </summary>
        protected List<M_PNDeviceOptions> _buffer;
        protected M_DeviceOption _selectedRevisionLetter;
        protected List<M_DeviceOption> _revisionLetter;

        /// <summary>
        /// Puts the "XX" key after every other key and orders the rest by string comparison, so for
        /// "33", "XX", "18" the sort gives "18", "33", "XX".
        /// </summary>
        private static int SupplyVoltageComparison(M_DeviceOption option1, M_DeviceOption option2)
        {
            if (option1.Key.Equals("XX"))
                return 1;
            if (option2.Key.Equals("XX"))
                return -1;

            return option1.Key.CompareTo(option2.Key);
        }

        private static int TemperatureRangeComparison(M_DeviceOption option1, M_DeviceOption option2)
        {
            if (option1.Key.Equals("M"))
                return 1;
            if (option2.Key.Equals("M"))
                return -1;

            if (option1.Key.Equals("A"))
                return 1;
            if (option2.Key.Equals("A"))
                return -1;

            if (option1.Key.Equals("E"))
                return 1;
            if (option2.Key.Equals("E"))
                return -1;

            if (option1.Key.Equals("I"))
                return 1;
            if (option2.Key.Equals("I"))
                return -1;

            return option1.Key.CompareTo(option2.Key);
        }

        /// <summary>
        /// Order matters: SetOptionLists reads _buffer and _restrictions, so the three loads must
        /// finish before it runs. Refresh comes last and re-enables the entries of the lists just
        /// built.
        /// </summary>
        protected virtual void Initialize()
        {
            _buffer = new List<M_PNDeviceOptions>();
            _restrictions = new List<M_Restriction>();
            _driveStrengthsBuffer = new List<M_DriveStrength>();

            GetBuffer(Family, true);
            GetRestrictions(Family);
            GetDriveStrengths();

            SetOptionLists();
            Refresh();
        }

        /// <summary>
        /// Created on first read, so SetOptionLists can call Clear on it before anything has been
        /// assigned.
        /// </summary>
        public List<M_DeviceOption> RevisionLetter
        {
            get
            {
                if (_revisionLetter == null)
                    _revisionLetter = new List<M_DeviceOption>();

                return _revisionLetter;
            }

            set
            {
                _revisionLetter = value;

                NotifyPropertyChanged("RevisionLetter");
            }
        }

        public M_DeviceOption SelectedRevisionLetter
        {
            get
            {
                return _selectedRevisionLetter;
            }

            set
            {
                // Assigning an option equal to the current one does nothing, so OptionChanged and
                // the notification fire only on a real change.
                if (!_selectedRevisionLetter.IsEqual(value))
                {
                    _selectedRevisionLetter = value;

                    OnRevisionLetterChanged();

                    NotifyPropertyChanged("SelectedRevisionLetter");
                }
            }
        }
        public virtual void OnRevisionLetterChanged()
        {
            OptionChanged();
        }
        public override void Parse(string partnubmer)
        {
        }
        public override string GeneratePartNumber()
        {
            return GeneratePartNumberPrefix();
        }

        /// <summary>
        /// The prefix alone, for the classes that write the whole tail after it themselves.
        /// </summary>
        protected string GeneratePartNumberPrefix()
        {
            // Joins the family with the keys of the revision letter, temperature range and drive
            // strength, with no separators; each selection must hold an option, or reading Key
            // fails.
            string PN = Family + SelectedRevisionLetter.Key + SelectedTemperatureRange.Key + SelectedDriveStrength.Key;
            return PN;
        }
        /// <summary>
        /// Sets IsEnabled back to true on every entry of the two shared converter lists and of
        /// PackageSize, so no entry stays disabled.
        /// </summary>
        public override void Refresh()
        {
            for (int i = 0; i < ParameterConverter.FrequencyStability_List.Count; i++)
                ParameterConverter.FrequencyStability_List[i].IsEnabled = true;

            for (int i = 0; i < ParameterConverter.SupplyVoltage_List.Count; i++)
                ParameterConverter.SupplyVoltage_List[i].IsEnabled = true;

            for (int i = 0; i < PackageSize.Count; i++)
                PackageSize[i].IsEnabled = true;
        }
        public override bool AllOptionsAreAlright()
        {
            // The base check runs first and the revision letter is only checked when it passes, so
            // one failure is enough to return false.
            bool result = base.AllOptionsAreAlright();
            if (result)
                return CoreFunctions.CheckKeyValuePair(SelectedRevisionLetter);

            return false;
        }

        public override void SetOptionLists()
        {
            List<M_DeviceOption> allRL = null;

            // The current list instance is emptied before a new list replaces it, so anything
            // still holding the old instance sees it empty.
            RevisionLetter.Clear();
            allRL = new List<M_DeviceOption>();

            // Collects the revision letters of every record, and then passes the converter's full
            // list together with this collection to RemoveExtraElements to get the displayed list.
            for (int i = 0; i < _buffer.Count; i++)
                CoreFunctions.TryAddToFilteredCollection(allRL, ParameterConverter.ConvertRevisionLetter(_buffer[i].RevisionLetterList));
            RevisionLetter = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_RevisionLetter_List(), allRL);

            SupplyVoltage.Clear();
            PackageSize.Clear();
            List<M_DeviceOption> allSV = new List<M_DeviceOption>();
            List<M_DeviceOption> allPS = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(allSV, ParameterConverter.ConvertSupplyVoltage(_buffer[i].VoltageList));
                CoreFunctions.TryAddToFilteredCollection(allPS, ParameterConverter.ConvertPackageSize(_buffer[i].PackageSizeList));
            }
            SupplyVoltage = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SupplyVoltage_List(), allSV);
            PackageSize = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_PackageSize_List(), allPS);

            // Stays null when any record carries a frequency range (see GetAllFixedFrequency).
            FixedFrequency.Clear();
            FixedFrequency = GetAllFixedFrequency(_buffer);

            FrequencyStability.Clear();
            TemperatureRange.Clear();
            // Temperature ranges and frequency stabilities come from the restriction records, not
            // from _buffer. Contains drops repeats across restrictions.
            for (int i = 0; i < _restrictions.Count; i++)
            {
                List<M_DeviceOption> fsBuffer = ParameterConverter.ConvertFrequencyStability(_restrictions[i].FrequencyStability);
                List<M_DeviceOption> trBuffer = ParameterConverter.ConvertTemperatureRange(_restrictions[i].TemperatureRange);
                for (int j = 0; j < trBuffer.Count; j++)
                {
                    if (!TemperatureRange.Contains(trBuffer[j]))
                        TemperatureRange.Add(trBuffer[j]);
                }
                for (int j = 0; j < fsBuffer.Count; j++)
                {
                    if (!FrequencyStability.Contains(fsBuffer[j]))
                        FrequencyStability.Add(fsBuffer[j]);
                }
            }

            DriveStrength.Clear();

            // Distinct drive-strength strings from all records, sorted as strings. Empty or null
            // entries are skipped, and each entry becomes an option whose key and value are the
            // same text.
            List<String> DriveStrengthArr = new List<string>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                for (int j = 0; j < _buffer[i].DriveStrengthList.Count; j++)
                {
                    if (!DriveStrengthArr.Contains(_buffer[i].DriveStrengthList[j]))
                        DriveStrengthArr.Add(_buffer[i].DriveStrengthList[j]);
                }
            }

            DriveStrengthArr.Sort();
            for (int j = 0; j < DriveStrengthArr.Count; j++)
            {
                if (!string.IsNullOrEmpty(DriveStrengthArr[j]))
                    DriveStrength.Add(new M_DeviceOption(DriveStrengthArr[j], DriveStrengthArr[j]));
            }

            // The bubble sorts below run only for this exclusion type. The comparison sorts at the
            // end of the method run in every case.
            if (Definitions.getAllowingExclusion() == ExclusionType.Normal)
            {
                // Frequency Stability sorting.
                for (int i = 0; i < FrequencyStability.Count; i++)
                {
                    for (int j = 0; j < FrequencyStability.Count - 1; j++)
                    {
                        // Reads the number between the first character and "PPM". For a Value of
                        // "+50PPM", IndexOf gives 3 and Substring(1, 2) gives "50". A Value
                        // without "PPM" makes the length negative, so Substring throws.
                        decimal secondSeq = Convert.ToDecimal((FrequencyStability[j + 1].Value.Substring(1, FrequencyStability[j + 1].Value.IndexOf("PPM") - 1)), CultureInfo.GetCultureInfo("en-US"));
                        if (Convert.ToDecimal((FrequencyStability[j].Value.Substring(1, FrequencyStability[j].Value.IndexOf("PPM") - 1)), CultureInfo.GetCultureInfo("en-US")) > secondSeq)
                        {
                            M_DeviceOption buffer = FrequencyStability[j];
                            FrequencyStability[j] = FrequencyStability[j + 1];
                            FrequencyStability[j + 1] = buffer;
                        }
                    }
                }

                // Temperature Range sorting.
                for (int i = 0; i < TemperatureRange.Count; i++)
                {
                    // Orders only by the first character of each key. TemperatureRange is sorted
                    // again below with TemperatureRangeComparison.
                    for (int j = 0; j < TemperatureRange.Count - 1; j++)
                    {
                        if (TemperatureRange[j].Key[0] > TemperatureRange[j + 1].Key[0])
                        {
                            M_DeviceOption buffer = TemperatureRange[j];
                            TemperatureRange[j] = TemperatureRange[j + 1];
                            TemperatureRange[j + 1] = buffer;
                        }
                    }
                }
            }

            Comparison<M_DeviceOption> comparison = new Comparison<M_DeviceOption>(SupplyVoltageComparison);
            SupplyVoltage.Sort(comparison);
            Comparison<M_DeviceOption> comparison2 = new Comparison<M_DeviceOption>(TemperatureRangeComparison);
            // These sorts replace the order of SupplyVoltage and TemperatureRange with the order
            // set by the two comparison methods.
            TemperatureRange.Sort(comparison2);
        }

        public override void FilterOptions()
        {
        }

        public override void Clear()
        {
            base.Clear();
            // Resets the selection to a new empty option rather than leaving the previous choice
            // in place.
            _selectedRevisionLetter = new M_DeviceOption();
        }
        /// <summary>
        /// Each pair holds an option key and the name of a List&lt;string&gt; field on
        /// M_PNDeviceOptions. The field is read by reflection, so a name that matches no public
        /// instance field makes GetField return null and the call throws.
        /// </summary>
        public List<M_PNDeviceOptions> GetFilteredBuffer(List<KeyValuePair<string, string>> selectedOptions)
        {
            List<M_PNDeviceOptions> resultBuffer = null;

            resultBuffer = new List<M_PNDeviceOptions>();

            // Mark 2 devices - with range and not range.
            int fixedFreq = 0;
            // fixedFreq counts the kept records whose Frequency contains "-", and nonFixedFreq
            // counts the others.
            int nonFixedFreq = 0;

            for (int i = 0; i < _buffer.Count; i++)
            {
                bool check = true;
                for (int j = 0; j < selectedOptions.Count; j++)
                {
                    List<String> resSubList = (List<String>)_buffer[i].GetType().GetField(selectedOptions[j].Value).GetValue(_buffer[i]);
                    if (!resSubList.Contains(selectedOptions[j].Key))
                    {
                        check = false;
                        break;
                    }
                }
                if (!check) continue;

                // A "-" in Frequency marks a range, which goes to CheckFrequencyRange; anything
                // else goes to CheckFrequencyList.
                if (_buffer[i].Frequency.Contains("-"))
                {
                    if (CheckFrequencyRange(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        fixedFreq = fixedFreq + 1;
                    }
                }
                else
                {
                    if (CheckFrequencyList(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        nonFixedFreq = nonFixedFreq + 1;
                    }
                }
            }

            // When both kinds match, the range records are dropped. With one range record and two
            // list records, two records remain.
            if ((fixedFreq >= 1) && (nonFixedFreq >= 1))
            {
                // Walks backwards so that RemoveAt does not shift entries that have not been
                // checked yet.
                for (int i = resultBuffer.Count - 1; i >= 0; i--)
                {
                    if (resultBuffer[i].Frequency.Contains("-"))
                        resultBuffer.RemoveAt(i);
                }
            }

            return resultBuffer;
        }

        /// <summary>
        /// Writes the backing fields directly, so the change hooks do not run and only the
        /// notifications go out. A field is set only when the record offers exactly one value for
        /// it.
        /// </summary>
        public virtual void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            if (dbRecord.VoltageList.Count == 1)
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(dbRecord.VoltageList[0]);
                _selectedSupplyVoltage.IsEnabled = true;
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }

            if (dbRecord.RevisionLetterList.Count == 1)
            {
                _selectedRevisionLetter = ParameterConverter.ConvertRevisionLetter(dbRecord.RevisionLetterList[0]);
                _selectedRevisionLetter.IsEnabled = true;
                NotifyPropertyChanged("SelectedRevisionLetter");
            }

            // Remembers which record the selections came from.
            _currentDB_RecordID = dbRecord.id;
        }

        /// <summary>
        /// Returns null as soon as any record has a "-" in Frequency, even after entries from
        /// earlier records were collected. Otherwise it returns the distinct values from all
        /// records, split on ListDivider.
        /// </summary>
        public virtual List<string> GetAllFixedFrequency(List<M_PNDeviceOptions> buffer)
        {
            List<string> result_list = null;

            result_list = new List<string>();
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i].Frequency.Contains("-"))
                    return null;

                string[] Frequency = buffer[i].Frequency.Split(CoreFunctions.ListDivider);
                for (int j = 0; j < Frequency.Length; j++)
                {
                    if (!result_list.Contains(Frequency[j]))
                        result_list.Add(Frequency[j]);
                }
            }

            for (int i = 0; i < result_list.Count; i++)
            {
                for (int j = 0; j < result_list.Count - 1; j++)
                {
                    // Bubble sort by numeric value, so "10" comes after "9". The parse uses
                    // en-US, as elsewhere, since the records write a point.
                    decimal firstFreq = Convert.ToDecimal(result_list[j], CultureInfo.GetCultureInfo("en-US"));
                    // An entry that is not a decimal number makes Convert.ToDecimal throw, and the
                    // exception leaves this method.
                    if (Convert.ToDecimal(result_list[j + 1], CultureInfo.GetCultureInfo("en-US")) < firstFreq)
                    {
                        string swap = result_list[j];
                        result_list[j] = result_list[j + 1];
                        result_list[j + 1] = swap;
                    }
                }
            }

            return result_list;
        }

    }
}
