/*
 * Adds a VCMO option to the pin-based part-number content and threads it through each stage the
 * base class runs. Those stages are building option lists from the record buffer, checking the
 * selections, narrowing the buffer, auto-selecting from a single remaining record, parsing a typed
 * part number and building one back. The list, check, auto-select and clear overrides call the
 * base version first and then handle VCMO, so base selections are settled before VCMO is touched.
 * The public setters raise change notices. Parse, SelectAllOptionsStopFiltring and Clear write the
 * selection field directly instead.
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
    public class ContentVCTCXO : ContentWithPin
    {
        #region VCMO

        /// <summary>
        /// Current VCMO choice; Parse, SelectAllOptionsStopFiltring and Clear assign it directly,
        /// which skips the change handling in the SelectedVCMO setter.
        /// </summary>
        private M_DeviceOption _selectedVCMO;
        private List<M_DeviceOption> _vcmo;

        /// <summary>
        /// Options offered for VCMO. The getter creates an empty list on first read, so
        /// SetOptionLists can call Clear on it without a null check. The setter replaces the whole
        /// list and raises a change notice.
        /// </summary>
        public List<M_DeviceOption> VCMO
        {
            get
            {
                if (_vcmo == null)
                {
                    _vcmo = new List<M_DeviceOption>();
                }
                return _vcmo;
            }
            set
            {
                _vcmo = value;
                NotifyPropertyChanged(GuiText.VCMO);
            }
        }

        public M_DeviceOption SelectedVCMO
        {
            get
            {
                return _selectedVCMO;
            }
            set
            {
                // A value is stored only when IsEqual reports it as different, so reselecting the
                // same option raises neither OnVCMOChanged nor the property notice. The handler
                // runs before the notice, so listeners see the state left by OptionChanged.
                if (_selectedVCMO.IsEqual(value) == false)
                {
                    _selectedVCMO = value;
                    OnVCMOChanged();
                    NotifyPropertyChanged(GuiText.SelectedVCMO);
                }
            }
        }

        #endregion VCMO

        /// <summary>
        /// The U1 marshalling makes the result cross an interop boundary as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool AllOptionsAreAlright()
        {
            // True only when the base checks pass and the VCMO selection also passes
            // CheckKeyValuePair; the VCMO check is not reached once the base fails.
            if (base.AllOptionsAreAlright() == true)
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedVCMO))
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
        /// Virtual hook for reacting to a new VCMO choice; by default it forwards to the shared
        /// OptionChanged.
        /// </summary>
        public virtual void OnVCMOChanged()
        {
            OptionChanged();
        }

        #endregion Events

        /// <summary>
        /// Rebuilds the VCMO list after the base lists. Each record in _buffer contributes its
        /// converted VCMOList to availableList through TryAddToFilteredCollection. The full list
        /// from Get_VCMO_List is then passed with availableList to RemoveExtraElements.
        /// </summary>
        public override void SetOptionLists()
        {
            base.SetOptionLists();
            VCMO.Clear();
            List<M_DeviceOption> availableList = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(availableList, ParameterConverter.ConvertVCMO(_buffer[i].VCMOList));
            }
            // Assigning through the property raises the VCMO change notice only once the list is
            // complete.
            VCMO = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_VCMO_List(), availableList);
        }

        /// <summary>
        /// Narrows the record buffer by the current selections. With exactly one match, all of that
        /// record's values are applied. With none, DBRowsNotFound is thrown. With two or more, the
        /// selections are left as they are.
        /// </summary>
        public override void FilterOptions()
        {
            // The current record ID is emptied before filtering; nothing in this override sets it
            // again.
            _currentDB_RecordID = "";

            // Each selection is paired with the buffer property it is matched against; VCMO joins
            // the check between FeaturePin and DriveStrength.
            List<KeyValuePair<string, string>> statusList = new List<KeyValuePair<string, string>>();
            CoreFunctions.AddToFiltringCheck(statusList, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(statusList, SelectedVCMO, BufferPropertyNames.VCMO);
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
        /// Base options are applied first. VCMO is set only when the record lists exactly one VCMO
        /// value, so a record with several leaves the choice open.
        /// </summary>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.VCMOList.Count == 1)
            {
                // The field is written directly, so OnVCMOChanged does not run here; the option is
                // marked enabled and only the property notice is sent.
                _selectedVCMO = ParameterConverter.ConvertVCMO(dbRecord.VCMOList[0]);
                _selectedVCMO.IsEnabled = true;
                NotifyPropertyChanged(GuiText.SelectedVCMO);
            }
        }

        /// <summary>
        /// Splits the part number with ParseWorker and sets each option in its own try block. A bad
        /// piece adds its exception to ContentErrors, and parsing continues with the next option. A
        /// key missing from values throws on lookup and is recorded the same way.
        /// </summary>
        public override void Parse(string partnumber)
        {
            Dictionary<ParameterName, string> values = ParseWorker.ParsePartnumber(partnumber);
            // Errors from an earlier parse are dropped, so ContentErrors holds only this run's
            // problems.
            ContentErrors.Clear();

            #region TemperatureRange

            try
            {
                // Temperature range and frequency stability are accepted only if the converted
                // option is already in the current list; the other options are converted and
                // stored without that check.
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
                // The drive-strength conversion receives the current DriveStrength list along with
                // the parsed text.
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
                // VCMO is written to the field directly, so the setter's OptionChanged call does
                // not run during parsing.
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
                // The piece before the frequency must be exactly a dash; anything else is recorded
                // as an error.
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
                // A comma decimal separator is turned into a dot so the en-US parse accepts it,
                // e.g. 12,5 becomes 12.5 and parses to 12.5.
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
                    // A failed conversion falls back to 0 so the finally block reports it.
                    Frequency = 0;
                }
                finally
                {
                    // Zero is treated as invalid, whether it was typed or came from a failed
                    // parse. The exception thrown here goes to the outer catch, and the Frequency
                    // notice is not sent.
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
        /// Builds the part number from prefix, package, stability, a dash, voltage, feature pin,
        /// VCMO, a dash and the frequency. The frequency uses six decimals in en-US form, so 12.5
        /// ends the string with -12.500000.
        /// </summary>
        public override string GeneratePartNumber()
        {
            string pn = null;
            pn = GeneratePartNumberPrefix();
            pn += SelectedPackageSize.Key +
                SelectedFrequencyStability.Key +
                "-" +
                SelectedSupplyVoltage.Key +
                SelectedFeaturePin.Key +
                SelectedVCMO.Key +
                "-" + Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US"));
            return pn;
        }

        /// <summary>
        /// Resets the base selections, then puts an empty M_DeviceOption into the VCMO field
        /// without raising a notice.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            _selectedVCMO = new M_DeviceOption();
        }
    }
}
