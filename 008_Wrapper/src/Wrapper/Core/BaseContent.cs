using System;
using System.Collections.Generic;
using LibraryCore;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    /// <summary>
    /// Shared base for the differential part-number builders: loads the family's device records,
    /// restrictions and drive strengths, and builds the common option lists.
    /// </summary>
    public class BaseContent : ContentSkeleton
    {
        protected List<M_PNDeviceOptions> _buffer;

        /// <summary>
        /// The buffer, restrictions and drive strengths are loaded before SetOptionLists reads them;
        /// Refresh runs last so every listed option starts enabled.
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

        public override void Parse(string partnubmer)
        {
        }

        /// <summary>
        /// Re-enables every stability, voltage and package entry that DBHelper's auto-detection may
        /// have disabled, so the next caller starts from the full set.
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

        /// <summary>
        /// Voltage and drive strength come from the device records, stability and temperature range
        /// from the restriction records. The records carry no package size, so every package of the
        /// converter is offered.
        /// </summary>
        public override void SetOptionLists()
        {
            SupplyVoltage.Clear();
            List<M_DeviceOption> allSV = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
                CoreFunctions.TryAddToFilteredCollection(allSV, ParameterConverter.ConvertSupplyVoltage(_buffer[i].VoltageList));
            SupplyVoltage = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SupplyVoltage_List(), allSV);

            PackageSize = new List<M_DeviceOption>(ParameterConverter.Get_PackageSize_List());

            FixedFrequency.Clear();
            // Null when any record holds a frequency range.
            FixedFrequency = GetAllFixedFrequency(_buffer);

            FrequencyStability.Clear();
            TemperatureRange.Clear();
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
            List<string> driveStrengths = new List<string>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                for (int j = 0; j < _buffer[i].DriveStrengthList.Count; j++)
                {
                    if (!driveStrengths.Contains(_buffer[i].DriveStrengthList[j]))
                        driveStrengths.Add(_buffer[i].DriveStrengthList[j]);
                }
            }
            // Ordinal string sort; empty entries never show up as an option.
            driveStrengths.Sort();
            for (int i = 0; i < driveStrengths.Count; i++)
            {
                if (!string.IsNullOrEmpty(driveStrengths[i]))
                    DriveStrength.Add(new M_DeviceOption(driveStrengths[i], driveStrengths[i]));
            }
        }

        public override void FilterOptions()
        {
        }

        /// <summary>
        /// Keeps the records whose named list field holds each selected key (pair Key = option key,
        /// Value = field name of M_PNDeviceOptions) and whose frequency range or list fits.
        /// </summary>
        public List<M_PNDeviceOptions> GetFilteredBuffer(List<KeyValuePair<string, string>> selectedOptions)
        {
            List<M_PNDeviceOptions> resultBuffer = new List<M_PNDeviceOptions>();
            int rangeFreq = 0;
            int fixedFreq = 0;

            for (int i = 0; i < _buffer.Count; i++)
            {
                bool check = true;
                for (int j = 0; j < selectedOptions.Count; j++)
                {
                    List<string> resSubList = (List<string>)_buffer[i].GetType().GetField(selectedOptions[j].Value).GetValue(_buffer[i]);
                    if (!resSubList.Contains(selectedOptions[j].Key))
                    {
                        check = false;
                        break;
                    }
                }
                if (!check) continue;

                // A "-" marks a range, anything else a list of fixed frequencies.
                if (_buffer[i].Frequency.Contains("-"))
                {
                    if (CheckFrequencyRange(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        rangeFreq = rangeFreq + 1;
                    }
                }
                else
                {
                    if (CheckFrequencyList(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        fixedFreq = fixedFreq + 1;
                    }
                }
            }

            // When range and list records both match, the list records win.
            if ((rangeFreq >= 1) && (fixedFreq >= 1))
            {
                for (int i = resultBuffer.Count - 1; i >= 0; i--)
                {
                    if (resultBuffer[i].Frequency.Contains("-"))
                        resultBuffer.RemoveAt(i);
                }
            }
            return resultBuffer;
        }

        /// <summary>
        /// Called when filtering leaves one record: a voltage is selected only if that record offers
        /// exactly one. The backing field is set directly, so no further filtering runs.
        /// </summary>
        public virtual void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            if (dbRecord.VoltageList.Count == 1)
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(dbRecord.VoltageList[0]);
                _selectedSupplyVoltage.IsEnabled = true;
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            _currentDB_RecordID = dbRecord.id;
        }

        public virtual List<string> GetAllFixedFrequency(List<M_PNDeviceOptions> buffer)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < buffer.Count; i++)
            {
                // One range record makes the whole result null.
                if (buffer[i].Frequency.Contains("-"))
                    return null;

                string[] frequencies = buffer[i].Frequency.Split(CoreFunctions.ListDivider);
                for (int j = 0; j < frequencies.Length; j++)
                {
                    if (!result.Contains(frequencies[j]))
                        result.Add(frequencies[j]);
                }
            }
            return result;
        }
    }
}
