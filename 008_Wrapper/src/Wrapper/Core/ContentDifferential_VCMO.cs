/*
 * Adds one selectable option, VCMO, to the differential content model, held as an option list plus
 * a selected value. It is threaded through each stage the base defines: building lists from
 * _buffer, filtering records, locking onto a single record, parsing and generating part numbers,
 * and resetting. IxdaTix3702Content derives from it. Flow and error handling match the
 * spread-option variant, with VCMO in place of its two extra options.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentDifferential_VCMO : ContentDifferential
    {
        private M_DeviceOption _selectedVCMO;
        private List<M_DeviceOption> _vcmo;
        public List<M_DeviceOption> VCMO { get { if (_vcmo == null) { _vcmo = new List<M_DeviceOption>(); } return _vcmo; } set { _vcmo = value; NotifyPropertyChanged("VCMO"); } }
        /// <summary>
        /// An equal value is ignored. Otherwise the value is stored, OnVCMOChanged runs, and only
        /// then is the notification raised. IsEqual is called on the stored value, which Clear sets
        /// to a new empty option.
        /// </summary>
        public M_DeviceOption SelectedVCMO { get { return _selectedVCMO; } set { if (!_selectedVCMO.IsEqual(value)) { _selectedVCMO = value; OnVCMOChanged(); NotifyPropertyChanged("SelectedVCMO"); } } }

        /// <summary>
        /// Fails as soon as the base check fails; otherwise the result depends only on SelectedVCMO
        /// passing CheckKeyValuePair.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedVCMO))
                { return true; }
                else
                { return false; }
            }
            else
            { return false; }
        }

        public virtual void OnVCMOChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            base.SetOptionLists();
            VCMO.Clear();
            List<M_DeviceOption> filtredVCMO = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                // Collects the VCMO values of each buffered record; RemoveExtraElements then
                // builds the exposed list from the full catalog list and these values.
                CoreFunctions.TryAddToFilteredCollection(filtredVCMO, ParameterConverter.ConvertVCMO(_buffer[i].VCMOList));
            }

            VCMO = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_VCMO_List(), filtredVCMO);
        }

        public override void FilterOptions()
        {
            _currentDB_RecordID = "";
            // Five criteria are used, with VCMO where the spread-option variant uses feature pin
            // and spread option. Temperature range, stability and package size stay out of the
            // filter.
            List<KeyValuePair<string, string>> filtringCheck = new List<KeyValuePair<string, string>>();
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedVCMO, BufferPropertyNames.VCMO);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSwing, BufferPropertyNames.Swing);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedDriveStrength, BufferPropertyNames.DriveStrength);
            List<M_PNDeviceOptions> filtredBuffer = GetFilteredBuffer(filtringCheck);

            // One match locks all options to that record, and no match throws DBRowsNotFound.
            // Several matches change nothing except the cleared record id.
            if (filtredBuffer.Count == 1)
            { SelectAllOptionsStopFiltring(filtredBuffer[0]); }
            else if (filtredBuffer.Count == 0)
            { throw CoreFunctions.DBRowsNotFound; }
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            // Only a record offering a single VCMO value fixes it. The value is written to the
            // field, so OnVCMOChanged is not triggered.
            if (dbRecord.VCMOList.Count == 1)
            {
                _selectedVCMO = ParameterConverter.ConvertVCMO(dbRecord.VCMOList[0]);
                _selectedVCMO.IsEnabled = true;
                NotifyPropertyChanged("SelectedVCMO");
            }
        }

        public override void Parse(string partnumber)
        {
            // A failure in ParsePartnumber propagates before ContentErrors is cleared, leaving the
            // previous errors in place.
            Dictionary<ParameterName, string> dict = ParseWorker.ParsePartnumber(partnumber);
            ContentErrors.Clear();
            try
            {
                // Membership is checked only for temperature range and frequency stability. A
                // value absent from its list, or a key missing from the dictionary, becomes an
                // entry in ContentErrors, and the field keeps its earlier value.
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(dict[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(dict[ParameterName.TemperatureRange]);
                    NotifyPropertyChanged("SelectedTemperatureRange");
                }
                else { throw ParameterConverter.TemperatureRange_Exception; }
            }
            catch (Exception ex) 
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, dict[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(dict[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(dict[ParameterName.FrequencyStability]);
                    NotifyPropertyChanged("SelectedFrequencyStability");
                }
                else { throw ParameterConverter.FrequencyStability_Exception; }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(dict[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(dict[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                // VCMO is stored without being checked against the VCMO list.
                _selectedVCMO = ParameterConverter.ConvertVCMO(dict[ParameterName.VCMO]);
                NotifyPropertyChanged("SelectedVCMO");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedSignallingType = ParameterConverter.ConvertSignallingType(dict[ParameterName.SignallingType]);
                NotifyPropertyChanged("SelectedSignallingType");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedSwing = ParameterConverter.ConvertSwing(dict[ParameterName.Swing]);
                NotifyPropertyChanged("SelectedSwing");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                // "155,52" becomes "155.52", which en-US parsing reads as 155.52m.
                if (dict[ParameterName.Frequency].Contains(",")) // correction if frequency pres with coma
                {
                    dict[ParameterName.Frequency] = dict[ParameterName.Frequency].Replace(",", ".");
                }
                try
                {
                    this.Frequency = Convert.ToDecimal(dict[ParameterName.Frequency], System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception) //if cast exception on frequency
                {
                    this.Frequency = Convert.ToDecimal(0);
                }
                finally
                {
                    // An unparsable string and a real zero both end here as the "Invalid
                    // Frequency" error, which the outer handler records; the notification is then
                    // skipped.
                    if (this.Frequency == Convert.ToDecimal(0))
                        throw new Exception("Invalid Frequency");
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
            string buffer = base.GeneratePartNumber();
            // Keys are appended in this order: signalling type, package size, stability, swing,
            // supply voltage, VCMO, then the frequency with five decimals, so 800 is written as
            // "800.00000".
            buffer = buffer + SelectedSignallingType.Key + SelectedPackageSize.Key + SelectedFrequencyStability.Key + SelectedSwing.Key + SelectedSupplyVoltage.Key + SelectedVCMO.Key + Frequency.ToString("F5", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            return buffer;
        }

        public override void Clear()
        {
            base.Clear();
            // Leaves SelectedVCMO as a new empty option rather than null, so the setter can call
            // IsEqual on it.
            _selectedVCMO = new M_DeviceOption();
        }
    }
}
