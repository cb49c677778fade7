/*
 * Extends the VCXO content model with a device-address option, so a part number carries one more
 * selectable field. SetOptionLists builds the address choices from the records left in the
 * filtered buffer. FilterOptions narrows the buffer by every current selection, and once a single
 * record remains, SelectAllOptionsStopFiltring copies that record's values in. Parse goes the
 * other way: it splits a part number into fields and records each field's failure in ContentErrors
 * without stopping the rest. GeneratePartNumber joins the selected keys back into a string, and
 * Clear resets the address after the base reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore.Models;
using Wrapper.Helpers;
using LibraryCore.Core;
using System.Globalization;

namespace Wrapper.Core
{
    public class ContentDCXO : ContentVCXO
    {
        public List<M_DeviceOption> DeviceAddress
        {
            get
            {
                // Created lazily so that SetOptionLists can call Clear on it before any list has
                // been assigned.
                if (_deviceAddress == null) _deviceAddress = new List<M_DeviceOption>();
                return _deviceAddress;
            }
            set
            {
                // Only replacing the whole list raises the DeviceAddress notification; Clear or
                // Add on the existing List instance raise none.
                _deviceAddress = value;
                NotifyPropertyChanged("DeviceAddress");
            }
        }

        protected List<M_DeviceOption> _deviceAddress;

        public M_DeviceOption SelectedDeviceAddress
        {
            get { return _selectedDeviceAddress; }
            set
            {
                // Nothing happens when IsEqual reports the new option equal to the current one, so
                // repeat selections do not rerun OptionChanged.
                if (!_selectedDeviceAddress.IsEqual(value))
                {
                    _selectedDeviceAddress = value;
                    // The hook runs before the notification, so listeners see the property change
                    // after OptionChanged has done its work.
                    OnDeviceAddressChanged();
                    NotifyPropertyChanged("SelectedDeviceAddress");
                }
            }
        }

        protected M_DeviceOption _selectedDeviceAddress;

        public ContentDCXO()
        {
        }

        /// <summary>
        /// True only when every base check passes and the selected device address also passes
        /// CheckKeyValuePair.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright() == true)
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedDeviceAddress)) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Virtual hook run by the SelectedDeviceAddress setter; this version just forwards to
        /// OptionChanged, and overrides can add work.
        /// </summary>
        public virtual void OnDeviceAddressChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            // The base lists are rebuilt first; _buffer is then read as it stands to collect the
            // address values.
            base.SetOptionLists();
            DeviceAddress.Clear();
            List<M_DeviceOption> tmp = new List<M_DeviceOption>();
            // Each buffer record's DeviceAddressList is converted and offered to
            // TryAddToFilteredCollection, so tmp gathers the addresses that the remaining records
            // allow.
            for (int i = 0; i < _buffer.Count; i++) CoreFunctions.TryAddToFilteredCollection(tmp, ParameterConverter.ConvertDeviceAddress(_buffer[i].DeviceAddressList));

            // Assigning through the setter raises the DeviceAddress notification for the rebuilt
            // list, which is derived from the full address list and tmp.
            DeviceAddress = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_DeviceAddress_List(), tmp);
        }

        /// <summary>
        /// Repeats the whole VCXO filter list instead of calling base, so that the device address
        /// goes into the same query; any change to the base filter keys has to be copied here as
        /// well.
        /// </summary>
        public override void FilterOptions()
        {
            // Emptied at the start of each pass so that a record ID from an earlier pass does not
            // carry over.
            _currentDB_RecordID = "";
            List<KeyValuePair<string, string>> inputList = new List<KeyValuePair<string, string>>();

            CoreFunctions.AddToFiltringCheck(inputList, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedVCMO, BufferPropertyNames.VCMO);
            // The address is the only key added beyond the VCXO filter.
            CoreFunctions.AddToFiltringCheck(inputList, SelectedDeviceAddress, BufferPropertyNames.DeviceAddress);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            List<M_PNDeviceOptions> availableOptions = GetFilteredBuffer(inputList);
            // Exactly one match fills in the remaining options, and zero matches throws
            // DBRowsNotFound. With two or more matches the selections stay as they are.
            if (availableOptions.Count == 1)
                SelectAllOptionsStopFiltring(availableOptions[0]);
            else if (availableOptions.Count == 0)
                throw CoreFunctions.DBRowsNotFound;
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);
            // An address is filled in only when the matched record lists exactly one; when it
            // lists several, the current selection stays.
            if (dbRecord.DeviceAddressList.Count == 1)
            {
                // The field is written directly rather than through the setter, so
                // OnDeviceAddressChanged and its OptionChanged call do not run during this
                // automatic fill; the notification is raised by hand below.
                _selectedDeviceAddress = ParameterConverter.ConvertDeviceAddress(dbRecord.DeviceAddressList[0]);
                _selectedDeviceAddress.IsEnabled = true;
                NotifyPropertyChanged("SelectedDeviceAddress");
            }
        }

        /// <summary>
        /// Does not call base Parse. It repeats the VCXO steps and adds the device address, so the
        /// two copies have to be kept in step.
        /// </summary>
        public override void Parse(string partnumber)
        {
            // This call sits outside every try block, so a failure here propagates to the caller
            // before ContentErrors is cleared.
            Dictionary<ParameterName, string> parsedPN = ParseWorker.ParsePartnumber(partnumber);

            // From here on each field has its own try block. A bad or missing field, for example a
            // KeyNotFoundException from parsedPN, is added to ContentErrors, and the remaining
            // fields are still read.
            ContentErrors.Clear();

            try
            {
                // Temperature range and frequency stability are accepted only if the converted
                // value is present in the current option list; the other fields come straight from
                // the converter. All fields are set directly, so no On...Changed hook runs.
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(parsedPN[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(parsedPN[ParameterName.TemperatureRange]);
                    NotifyPropertyChanged("SelectedTemperatureRange");
                }
                else throw ParameterConverter.TemperatureRange_Exception;
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // Drive strength is converted against the current DriveStrength list as well as
                // the parsed text.
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, parsedPN[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(parsedPN[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(parsedPN[ParameterName.FrequencyStability]);
                    NotifyPropertyChanged("SelectedFrequencyStability");
                }
                else throw ParameterConverter.FrequencyStability_Exception;
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(parsedPN[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(parsedPN[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(parsedPN[ParameterName.FeaturePin]);
                NotifyPropertyChanged("SelectedFeaturePin");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedSignallingType = ParameterConverter.ConvertSignallingType(parsedPN[ParameterName.SignallingType]);
                NotifyPropertyChanged("SelectedSignallingType");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedVCMO = ParameterConverter.ConvertVCMO(parsedPN[ParameterName.VCMO]);
                NotifyPropertyChanged("SelectedVCMO");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // Device address is the one field read here that the VCXO Parse does not read.
                _selectedDeviceAddress = ParameterConverter.ConvertDeviceAddress(parsedPN[ParameterName.DeviceAddress]);
                NotifyPropertyChanged("SelectedDeviceAddress");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // A comma separator is turned into a dot, so "12,5" becomes "12.5", which en-US
                // parsing reads as 12.5.
                if (parsedPN[ParameterName.Frequency].Contains(","))
                {
                    parsedPN[ParameterName.Frequency] = parsedPN[ParameterName.Frequency].Replace(",", ".");
                }

                try
                {
                    Frequency = Convert.ToDecimal(parsedPN[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception) { Frequency = 0; }
                finally
                {
                    // A failed conversion sets Frequency to 0, and a zero value then throws from
                    // finally. The outer catch adds that "Invalid Frequency" error to
                    // ContentErrors, and the Frequency notification is skipped.
                    if (Frequency == 0) throw new Exception("Invalid Frequency");
                    NotifyPropertyChanged("Frequency");
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
        }

        public override string GeneratePartNumber()
        {
            string partnumber = null;
            partnumber = GeneratePartNumberPrefix();
            // Keys are joined in a fixed order, with the device address key in the slot where the
            // VCXO version writes a dash. The frequency always gets six decimals under en-US, so
            // 12.5 becomes "12.500000".
            partnumber += SelectedSignallingType.Key +
                            SelectedPackageSize.Key +
                            SelectedFrequencyStability.Key +
                            SelectedDeviceAddress.Key +
                            SelectedSupplyVoltage.Key +
                            SelectedFeaturePin.Key +
                            SelectedVCMO.Key +
                            Frequency.ToString("F6",CultureInfo.GetCultureInfo("en-US"));

            return partnumber;

        }
        public override void Clear()
        {
            base.Clear();
            // Only the address is reset here, after base Clear has run; the new empty option gives
            // the setter's IsEqual check an object to compare against.
            _selectedDeviceAddress = new M_DeviceOption();
        }
    }
}
