using System;
using System.Collections.Generic;
using LibraryCore;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    /// <summary>
    /// Shared base of the family contents: loads the family's device records, restrictions and
    /// drive strengths, and builds the option lists shown to the user.
    /// </summary>
    public class BaseContent : ContentSkeleton
    {
        protected List<M_PNDeviceOptions> _buffer;

        /// <summary>
        /// Orders supply voltage keys alphabetically, except that the key "XX" always sorts after
        /// every other key.
        /// </summary>
        private static int SupplyVoltageComparison(M_DeviceOption option1, M_DeviceOption option2)
        {
            if (option1.Key.Equals("XX"))
                return 1;
            if (option2.Key.Equals("XX"))
                return -1;

            return option1.Key.CompareTo(option2.Key);
        }

        /// <summary>
        /// Orders temperature range keys alphabetically, except that "I", "E" and "A" are pushed to
        /// the end in that order. Example: keys C, A, I sort as C, I, A.
        /// </summary>
        private static int TemperatureRangeComparison(M_DeviceOption option1, M_DeviceOption option2)
        {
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
        /// Loads the records, restrictions and drive strengths for the family first, because
        /// SetOptionLists reads _buffer and _restrictions and would see empty lists otherwise.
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
        /// The prefix alone (family, "A", temperature range, drive strength), for the classes
        /// whose base already writes the tail and that write the whole tail themselves.
        /// </summary>
        protected string GeneratePartNumberPrefix()
        {
            return base.GeneratePartNumber();
        }

        public override void Refresh()
        {
            // Enables every stability, voltage and package entry again so that a later filtering
            // pass starts from a fully enabled state.
            for (int i = 0; i < ParameterConverter.Get_FrequencyStability_List().Count; i++)
                ParameterConverter.FrequencyStability_List[i].IsEnabled = true;

            for (int i = 0; i < ParameterConverter.Get_SupplyVoltage_List().Count; i++)
                ParameterConverter.SupplyVoltage_List[i].IsEnabled = true;

            for (int i = 0; i < PackageSize.Count; i++)
                PackageSize[i].IsEnabled = true;
        }

        /// <summary>
        /// Voltage, package size, drive strength and the fixed frequencies come from the device
        /// records; stability and temperature range come from the restriction records.
        /// </summary>
        public override void SetOptionLists()
        {
            SupplyVoltage.Clear();
            PackageSize.Clear();
            List<M_DeviceOption> allSV = new List<M_DeviceOption>();
            List<M_DeviceOption> allPS = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(allSV, ParameterConverter.ConvertSupplyVoltage(_buffer[i].VoltageList));
                CoreFunctions.TryAddToFilteredCollection(allPS, ParameterConverter.ConvertPackageSize(_buffer[i].PackageSizeList));
            }
            // Keeps only the master-list entries that some record offers, in master-list order.
            SupplyVoltage = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SupplyVoltage_List(), allSV);
            PackageSize = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_PackageSize_List(), allPS);

            FixedFrequency.Clear();
            // Null when any record holds a frequency range rather than a list of fixed values.
            FixedFrequency = GetAllFixedFrequency(_buffer);

            FrequencyStability.Clear();
            TemperatureRange.Clear();
            // Each value is added only once, in the order the restrictions give it.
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
            List<String> DriveStrengthArr = new List<string>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                for (int j = 0; j < _buffer[i].DriveStrengthList.Count; j++)
                {
                    if (!DriveStrengthArr.Contains(_buffer[i].DriveStrengthList[j]))
                        DriveStrengthArr.Add(_buffer[i].DriveStrengthList[j]);
                }
            }

            // Drive strength keys are sorted as plain strings, and empty entries are skipped so
            // they never show up as an option.
            DriveStrengthArr.Sort();
            for (int j = 0; j < DriveStrengthArr.Count; j++)
            {
                if (!string.IsNullOrEmpty(DriveStrengthArr[j]))
                    DriveStrength.Add(new M_DeviceOption(DriveStrengthArr[j], DriveStrengthArr[j]));
            }

            SupplyVoltage.Sort(new Comparison<M_DeviceOption>(SupplyVoltageComparison));
            TemperatureRange.Sort(new Comparison<M_DeviceOption>(TemperatureRangeComparison));
        }

        public override void FilterOptions()
        {
        }

        /// <summary>
        /// Keeps the records whose named list field holds each selected key. Each pair carries the
        /// option key as Key and a field name of M_PNDeviceOptions as Value, read through
        /// reflection.
        /// </summary>
        public List<M_PNDeviceOptions> GetFilteredBuffer(List<KeyValuePair<string, string>> selectedOptions)
        {
            List<M_PNDeviceOptions> resultBuffer = new List<M_PNDeviceOptions>();
            int rangeRecords = 0;
            int listRecords = 0;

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

                // A frequency holding "-" is a range; any other frequency is a list.
                if (_buffer[i].Frequency.Contains("-"))
                {
                    if (CheckFrequencyRange(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        rangeRecords++;
                    }
                }
                else
                {
                    if (CheckFrequencyList(_buffer[i].Frequency))
                    {
                        resultBuffer.Add(_buffer[i]);
                        listRecords++;
                    }
                }
            }

            // When range and list records both match, the list records win and every range
            // record is dropped.
            if ((rangeRecords >= 1) && (listRecords >= 1))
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
        /// Called when filtering leaves a single record: a field with a single value in the record
        /// is selected through its backing field, so filtering is not started again.
        /// </summary>
        public virtual void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            if (dbRecord.VoltageList.Count == 1)
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(dbRecord.VoltageList[0]);
                _selectedSupplyVoltage.IsEnabled = true;
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }

            if (dbRecord.PackageSizeList.Count == 1)
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(dbRecord.PackageSizeList[0]);
                _selectedPackageSize.IsEnabled = true;
                NotifyPropertyChanged("SelectedPackageSize");
            }

            _currentDB_RecordID = dbRecord.id;
        }

        public virtual List<string> GetAllFixedFrequency(List<M_PNDeviceOptions> buffer)
        {
            List<string> result_list = new List<string>();
            for (int i = 0; i < buffer.Count; i++)
            {
                // One range record makes the whole result null, because fixed values cannot be
                // listed once a range is present.
                if (buffer[i].Frequency.Contains("-"))
                    return null;

                string[] Frequency = buffer[i].Frequency.Split(CoreFunctions.ListDivider);
                for (int j = 0; j < Frequency.Length; j++)
                {
                    if (!result_list.Contains(Frequency[j]))
                        result_list.Add(Frequency[j]);
                }
            }

            return result_list;
        }
    }
}
