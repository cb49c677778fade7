/*
 * Builds the option lists for one part family from its loaded device records (_buffer) and
 * restrictions (_restrictions), and narrows those records to the ones that match the user's chosen
 * options. Initialize loads the data for Family, then SetOptionLists derives the supply voltage,
 * fixed frequency, stability, temperature range and drive strength choices from it.
 * GetFilteredBuffer reads option values off each record by field name through reflection and then
 * checks its frequency text. The Parse and FilterOptions overrides here do nothing. ContentWithPin
 * and ContentWithVCMO supply working versions of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using LibraryCore;
using LibraryCore.Models;
using LibraryCore.Core;
using System.Windows;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class BaseContent : ContentSkeleton
    {
        /// <summary>
        /// Device records loaded for Family. SetOptionLists and GetFilteredBuffer only read this
        /// list; they never change it.
        /// </summary>
        protected List<M_PNDeviceOptions> _buffer;
        
        /// <summary>
        /// Order matters. The three lists are created first, then loaded for Family, and only then
        /// does SetOptionLists read them. Family must already be set, as the shown constructors do
        /// before calling this.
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
        /// Leaves all state unchanged.
        /// </summary>
        public override void Parse(string partnubmer)
        {
            
        }

        /// <summary>
        /// The prefix alone, for a family that writes the whole tail after it itself.
        /// </summary>
        protected string GeneratePartNumberPrefix()
        {
            // Calls ContentSkeleton's version directly. A derived class can therefore get the bare
            // prefix even while its own GeneratePartNumber override appends the package, voltage
            // and frequency fields.
            return base.GeneratePartNumber();
        }

        /// <summary>
        /// Re-enables every entry in the two shared ParameterConverter lists and in PackageSize,
        /// undoing any earlier disabling.
        /// </summary>
        public override void Refresh()
        {
            for (int i = 0; i < ParameterConverter.FrequencyStability_List.Count; i++)
            {
                ParameterConverter.FrequencyStability_List[i].IsEnabled = true;
            }

            for (int i = 0; i < ParameterConverter.SupplyVoltage_List.Count; i++)
            {
                ParameterConverter.SupplyVoltage_List[i].IsEnabled = true;
            }

            for (int i = 0; i < PackageSize.Count; i++)
            {
                PackageSize[i].IsEnabled = true;
            }
        }

        public override void SetOptionLists()
        {
            List<M_DeviceOption> tempCollection = null;
            List<M_DeviceOption> frequencyStabilities = null;
            List<M_DeviceOption> temperatureRanges = null;
            List<string> driveStrengths = null;
            M_DeviceOption swap = null;
            // Gathers the converted voltage of each record, then passes the full voltage list and
            // the gathered values to RemoveExtraElements to get the offered choices.
            SupplyVoltage.Clear();
            tempCollection = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(tempCollection, ParameterConverter.ConvertSupplyVoltage(_buffer[i].VoltageList));
            }

            SupplyVoltage = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SupplyVoltage_List(), tempCollection);

            FixedFrequency.Clear();
            // GetAllFixedFrequency returns null if any record holds a range. In that case
            // FixedFrequency ends up null instead of an empty list.
            FixedFrequency = GetAllFixedFrequency(_buffer);

            FrequencyStability.Clear();
            TemperatureRange.Clear();
            // Stability and temperature choices come from the restrictions, not the records.
            // Duplicates are skipped using List.Contains, so first-seen order is kept until the
            // optional sort below.
            for (int i = 0; i < _restrictions.Count; i++)
            {
                frequencyStabilities = ParameterConverter.ConvertFrequencyStability(_restrictions[i].FrequencyStability);
                temperatureRanges = ParameterConverter.ConvertTemperatureRange(_restrictions[i].TemperatureRange);
                for (int j = 0; j < temperatureRanges.Count; j++)
                {
                    if (!TemperatureRange.Contains(temperatureRanges[j]))
                    {
                        TemperatureRange.Add(temperatureRanges[j]);
                    }
                }
                for (int j = 0; j < frequencyStabilities.Count; j++)
                {
                    if (!FrequencyStability.Contains(frequencyStabilities[j]))
                    {
                        FrequencyStability.Add(frequencyStabilities[j]);
                    }
                }
            }

            DriveStrength.Clear();
            // Drive strengths are plain strings merged from every record's list without
            // duplicates. They become options only after sorting, and null or empty entries are
            // dropped.
            driveStrengths = new List<string>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                for (int j = 0; j < _buffer[i].DriveStrengthList.Count; j++)
                {
                    if (!driveStrengths.Contains(_buffer[i].DriveStrengthList[j]))
                    {
                        driveStrengths.Add(_buffer[i].DriveStrengthList[j]);
                    }
                }
            }
            // Default string sort, not numeric. For example "12", "4", "8" stays in that order,
            // because '1' sorts before '4'.
            driveStrengths.Sort();
            for (int i = 0; i < driveStrengths.Count; i++)
            {
                if (!string.IsNullOrEmpty(driveStrengths[i]))
                {
                    DriveStrength.Add(new M_DeviceOption(driveStrengths[i], driveStrengths[i]));
                }
            }

            // The two sorts below run only when this call returns ExclusionType.Allowed. Otherwise
            // both lists keep their merge order.
            if (_4f39f493473f404e2a5a6d1cb1faba0ed29df14a.DefinitionNamespace.Definitions.getAllowingExclusion() == ExclusionType.Allowed)
            {
                for (int i = 0; i < FrequencyStability.Count; i++)
                {
                    for (int j = 0; j < FrequencyStability.Count - 1; j++)
                    {
                        // Bubble sort by the number between the first character and "PPM", read
                        // with en-US rules. For "+2.5PPM", IndexOf gives 4, Substring(1, 3) gives
                        // "2.5", and the value is 2.5. Each Value must contain "PPM" after at
                        // least one character, or Substring or Convert throws.
                        decimal next = Convert.ToDecimal(FrequencyStability[j + 1].Value.Substring(1, FrequencyStability[j + 1].Value.IndexOf("PPM") - 1), CultureInfo.GetCultureInfo("en-US"));
                        decimal current = Convert.ToDecimal(FrequencyStability[j].Value.Substring(1, FrequencyStability[j].Value.IndexOf("PPM") - 1), CultureInfo.GetCultureInfo("en-US"));
                        if (current > next)
                        {
                            swap = FrequencyStability[j];
                            FrequencyStability[j] = FrequencyStability[j + 1];
                            FrequencyStability[j + 1] = swap;
                        }
                    }
                }

                for (int i = 0; i < TemperatureRange.Count; i++)
                {
                    for (int j = 0; j < TemperatureRange.Count - 1; j++)
                    {
                        // Sorts by the first character of Key only. Ties never swap, so their
                        // order is kept.
                        if (TemperatureRange[j].Key[0] > TemperatureRange[j + 1].Key[0])
                        {
                            swap = TemperatureRange[j];
                            TemperatureRange[j] = TemperatureRange[j + 1];
                            TemperatureRange[j + 1] = swap;
                        }
                    }
                }
            }
        }
        public override void FilterOptions()
        {

        }

        /// <summary>
        /// Returns the records that hold every selected option and pass the frequency check. Each
        /// pair's Value names a List&lt;string&gt; field on M_PNDeviceOptions, and its Key must be
        /// in that list. An empty selection lets every record through to the frequency check.
        /// </summary>
        public List<M_PNDeviceOptions> GetFilteredBuffer(List<KeyValuePair<string, string>> selectedOptions)
        {
            List<M_PNDeviceOptions> buffer = null;
            int fixedFrequencies, frequencyStability;
            bool isOk;
            List<string> buf = null;
            buffer = new List<M_PNDeviceOptions>();

            fixedFrequencies = frequencyStability = 0;

            for (int i = 0; i < _buffer.Count; i++)
            {
                isOk = true;
                for (int j = 0; j < selectedOptions.Count; j++)
                {
                    KeyValuePair<string, string> pair = selectedOptions[j];
                    // Reflection looks the field up by name, so a pair whose Value does not match
                    // a field of that name fails at this line.
                    buf = (List<string>)_buffer[i].GetType().GetField(pair.Value).GetValue(_buffer[i]);
                    KeyValuePair<string, string> newPair = selectedOptions[j];
                    if (!buf.Contains(newPair.Key))
                    {
                        isOk = false;
                        
                        break;
                    }
                }
                if (!isOk)
                {
                    continue;
                }

                // A "-" marks the frequency text as a range, checked with CheckFrequencyRange.
                // Anything else is treated as a list and checked with CheckFrequencyList. The
                // counters tally how many of each kind passed.
                if (_buffer[i].Frequency.Contains("-"))
                {
                    if (CheckFrequencyRange(_buffer[i].Frequency))
                    {
                        buffer.Add(_buffer[i]);
                        ++frequencyStability;
                    }
                }
                else
                {
                    if (CheckFrequencyList(_buffer[i].Frequency))
                    {
                        buffer.Add(_buffer[i]);
                        ++fixedFrequencies;
                    }
                }
            }

            // When both kinds match, range records are dropped and only list records remain. For
            // example, ranged A plus listed B returns just B. The loop runs backwards so removals
            // do not shift unvisited items.
            if (frequencyStability >= 1 && fixedFrequencies >= 1)
            {
                for (int i = buffer.Count - 1; i >= 0; i--)
                {
                    if (buffer[i].Frequency.Contains("-"))
                        buffer.Remove(buffer[i]);
                }
            }
            return buffer;
        }

        public virtual void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // A voltage is picked only when the record offers exactly one. It is written to the
            // backing field and announced directly, not set through SelectedSupplyVoltage.
            if (dbRecord.VoltageList.Count == 1)
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(dbRecord.VoltageList[0]);
                _selectedSupplyVoltage.IsEnabled = true;
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            // The record id is stored whether or not a voltage was picked.
            _currentDB_RecordID = dbRecord.id;
        }

        /// <summary>
        /// Collects each distinct frequency from the records' lists, split on
        /// CoreFunctions.ListDivider, in first-seen order. An empty buffer gives an empty list.
        /// </summary>
        public virtual List<string> GetAllFixedFrequency(List<M_PNDeviceOptions> buffer)
        {
            List<string> buf = null;
            string[] selectedFrequencies = null;
            buf = new List<string>();
            for (int i = 0; i < buffer.Count; i++)
            {
                // A single ranged record makes the whole result null, even after other records
                // were already collected.
                if (buffer[i].Frequency.Contains("-"))
                {
                    return null;
                }
                selectedFrequencies = buffer[i].Frequency.Split(new char[] { CoreFunctions.ListDivider });
                for (int j = 0; j < selectedFrequencies.Length; j++)
                {
                    if (!buf.Contains(selectedFrequencies[j]))
                    {
                        buf.Add(selectedFrequencies[j]);
                    }
                }
            }
            return buf;
        }
    }
}
