/*
 * Adds a device-address option on top of ContentVCXO and threads it through the same stages. Those
 * stages are option lists from the record buffer, the validity check, buffer filtering,
 * auto-selection from a single record, part-number parsing and part-number building. The list,
 * check, auto-select and clear overrides call the base version first and then handle the device
 * address. Parse and GeneratePartNumber are written out in full without calling the base, and both
 * also handle the inherited VCMO selection. The public setter runs a change handler, while Parse,
 * SelectAllOptionsStopFiltring and Clear write the field directly.
 */
using LibraryCore;
using LibraryCore.Models;
using LibraryCore.Resource;
using LibraryCore.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentWithDeviceAddress : ContentVCXO
    {
        #region DeviceAddress

        /// <summary>
        /// Current device-address choice; assigned directly by Parse, SelectAllOptionsStopFiltring
        /// and Clear, bypassing the setter's change handling.
        /// </summary>
        private M_DeviceOption _selectedDeviceAddress;
        private List<M_DeviceOption> _deviceAddress;

        /// <summary>
        /// Options offered for the device address. Reading it creates an empty list on first use so
        /// SetOptionLists can clear it safely from null; setting it replaces the list and raises a
        /// notice.
        /// </summary>
        public List<M_DeviceOption> DeviceAddress
        {
            get
            {
                if (_deviceAddress == null)
                {
                    _deviceAddress = new List<M_DeviceOption>();
                }
                return _deviceAddress;
            }
            set
            {
                _deviceAddress = value;
                NotifyPropertyChanged(GuiText.DeviceAddress);
            }
        }

        public M_DeviceOption SelectedDeviceAddress
        {
            get
            {
                return _selectedDeviceAddress;
            }
            set
            {
                // Only a value IsEqual reports as different is stored, so picking the same option
                // again triggers neither OnDeviceAddressChanged nor the property notice; the
                // handler runs before the notice.
                if (_selectedDeviceAddress.IsEqual(value) == false)
                {
                    _selectedDeviceAddress = value;
                    OnDeviceAddressChanged();
                    NotifyPropertyChanged(GuiText.SelectedDeviceAddress);
                }
            }
        }

        #endregion DeviceAddress

        /// <summary>
        /// The U1 marshalling sends the result across an interop boundary as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool AllOptionsAreAlright()
        {
            // True only when every base check passes and the device-address selection also passes
            // CheckKeyValuePair; a base failure returns false without checking the address.
            if (base.AllOptionsAreAlright() == true)
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedDeviceAddress))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #region Events

        /// <summary>
        /// Virtual hook for a new device-address choice; by default it forwards to OptionChanged.
        /// </summary>
        public virtual void OnDeviceAddressChanged()
        {
            OptionChanged();
        }

        #endregion Events

        /// <summary>
        /// Runs the base list building first, then rebuilds the device-address list. Each buffered
        /// record adds its converted DeviceAddressList to availableList, and the full list from
        /// Get_DeviceAddress_List is passed with availableList to RemoveExtraElements.
        /// </summary>
        public override void SetOptionLists()
        {
            base.SetOptionLists();
            DeviceAddress.Clear();
            List<M_DeviceOption> availableList = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(availableList, ParameterConverter.ConvertDeviceAddress(_buffer[i].DeviceAddressList));
            }
            // Assigning through the property sends one change notice for the finished list.
            DeviceAddress = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_DeviceAddress_List(), availableList);
        }

        /// <summary>
        /// Filters the buffer by every current selection, including the device address. One match
        /// applies all of that record's values. No match throws DBRowsNotFound. Several matches
        /// leave the selections unchanged.
        /// </summary>
        public override void FilterOptions()
        {
            // The record ID is emptied at the start and is not set again within this override.
            _currentDB_RecordID = "";
            
            // Each selection is paired with the buffer property it is matched against; the device
            // address sits between VCMO and DriveStrength.
            List<KeyValuePair<string, string>> statusList = new List<KeyValuePair<string, string>>();
            CoreFunctions.AddToFiltringCheck(statusList, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedVCMO, BufferPropertyNames.VCMO);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedDeviceAddress, BufferPropertyNames.DeviceAddress);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            List<M_PNDeviceOptions> filteredBuffer = GetFilteredBuffer(statusList);
            if (filteredBuffer.Count == 1)
            {
                SelectAllOptionsStopFiltring(filteredBuffer[0]);
            }
            else if (filteredBuffer.Count == 0)
            {
                throw (CoreFunctions.DBRowsNotFound);
            }
        }

        /// <summary>
        /// Base selections are applied first. The device address is set only when the record
        /// carries exactly one address, so a record with several leaves it to the user.
        /// </summary>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.DeviceAddressList.Count == 1)
            {
                // Writing the field directly keeps OnDeviceAddressChanged from running; the option
                // is enabled and only the property notice is raised.
                _selectedDeviceAddress = ParameterConverter.ConvertDeviceAddress(dbRecord.DeviceAddressList[0]);
                _selectedDeviceAddress.IsEnabled = true;
                NotifyPropertyChanged(GuiText.SelectedDeviceAddress);
            }
        }

        /// <summary>
        /// Splits the part number with ParseWorker and handles each option in its own try block.
        /// Any failure, including a key missing from values, is appended to ContentErrors, and the
        /// remaining options are still parsed.
        /// </summary>
        public override void Parse(string partnumber)
        {
            Dictionary<ParameterName, string> values = ParseWorker.ParsePartnumber(partnumber);
            // Clears errors from earlier parses so ContentErrors reflects only this call.
            ContentErrors.Clear();

            #region TemperatureRange

            try
            {
                // Only temperature range and frequency stability are checked against the current
                // option lists before being accepted.
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(values[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(values[ParameterName.TemperatureRange]);
                    NotifyPropertyChanged(GuiText.SelectedTemperatureRange);
                }
                else
                {
                    throw (ParameterConverter.TemperatureRange_Exception);
                }
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion TemperatureRange

            #region DriveStrength

            try
            {
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, values[ParameterName.DriveStrength]);
                NotifyPropertyChanged(GuiText.SelectedDriveStrength);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion DriveStrength

            #region FrequencyStability

            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(values[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(values[ParameterName.FrequencyStability]);
                    NotifyPropertyChanged(GuiText.SelectedFrequencyStability);
                }
                else
                {
                    throw (ParameterConverter.FrequencyStability_Exception);
                }
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion FrequencyStability

            #region PackageSize

            try
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(values[ParameterName.PackageSize]);
                NotifyPropertyChanged(GuiText.SelectedPackageSize);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion PackageSize

            #region DeviceAddress

            try
            {
                // The device address is converted and stored with no check against the
                // DeviceAddress list, and without running OnDeviceAddressChanged.
                _selectedDeviceAddress = ParameterConverter.ConvertDeviceAddress(values[ParameterName.DeviceAddress]);
                NotifyPropertyChanged(GuiText.SelectedDeviceAddress);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion DeviceAddress

            #region SupplyVoltage

            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(values[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged(GuiText.SelectedSupplyVoltage);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion SupplyVoltage

            #region FeaturePin

            try
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(values[ParameterName.FeaturePin]);
                NotifyPropertyChanged(GuiText.SelectedFeaturePin);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion FeaturePin

            #region VCMO

            try
            {
                // VCMO comes from the inherited selection and is also written straight to its
                // field.
                _selectedVCMO = ParameterConverter.ConvertVCMO(values[ParameterName.VCMO]);
                NotifyPropertyChanged(GuiText.SelectedVCMO);
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion VCMO

            #region DividerBeforeFrequency

            try
            {
                // Anything other than a single dash before the frequency is recorded as an error.
                if (values[ParameterName.DividerBeforeFrequency] != "-")
                {
                    throw (new Exception("Missing divider before frequency."));
                }
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion DividerBeforeFrequency

            #region Frequency

            try
            {
                // A comma is swapped for a dot before the en-US parse, e.g. 3,25 becomes 3.25.
                if (values[ParameterName.Frequency].Contains(","))
                {
                    values[ParameterName.Frequency] = values[ParameterName.Frequency].Replace(",", ".");
                }
                try
                {
                    Frequency = Convert.ToDecimal(values[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    // On a failed conversion Frequency becomes 0 so the finally block reports it.
                    Frequency = 0;
                }
                finally
                {
                    // A zero frequency, typed or from a failed conversion, throws here. The outer
                    // catch records it, and the Frequency notice is skipped.
                    if (Frequency == 0)
                    {
                        throw (new Exception("Invalid Frequency"));
                    }
                    NotifyPropertyChanged(GuiText.Frequency);
                }
            }
            catch (Exception error)
            {
                ContentErrors.Add(error);
            }

            #endregion Frequency
        }

        /// <summary>
        /// Concatenates prefix, package, stability, device address, voltage, feature pin, VCMO, a
        /// dash and the frequency with six en-US decimals. There is no dash after the stability
        /// key, unlike ContentVCTCXO; 12.5 MHz-style input 12.5 ends the string with -12.500000.
        /// </summary>
        public override string GeneratePartNumber()
        {
            string pn = null;
            pn = GeneratePartNumberPrefix();
            pn += SelectedPackageSize.Key +
                SelectedFrequencyStability.Key +
                SelectedDeviceAddress.Key +
                SelectedSupplyVoltage.Key +
                SelectedFeaturePin.Key +
                SelectedVCMO.Key +
                "-" + Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US"));
            return pn;
        }

        /// <summary>
        /// Resets base selections, then stores an empty M_DeviceOption as the device address
        /// without a notice.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _selectedDeviceAddress = new M_DeviceOption();
        }
    }
}
