/*
 * Adds a VCMO option to the differential-with-pin content model and drives the round trip between
 * option lists, a filtered record buffer and part-number text. SetOptionLists derives the VCMO
 * choices from the records left in _buffer. FilterOptions turns every current selection into
 * key/value pairs and filters the buffer; when one record is left, it hands that record to
 * SelectAllOptionsStopFiltring to fill the remaining choices. Parse sets the selections from a
 * part number, collecting per-field exceptions in ContentErrors, and GeneratePartNumber writes
 * them back out in a fixed key order.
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
    public class ContentVCXO : ContentDifferentialWithPin
    {
        public List<M_DeviceOption> VCMO
        {
            get 
            {
                // Created on first read, so SetOptionLists can clear it before anything has been
                // assigned.
                if (_vcmo == null) _vcmo = new List<M_DeviceOption>();
                return _vcmo;
            }
            set
            {
                // The change notification fires only on whole-list assignment, not when items of
                // the current list change.
                _vcmo = value;
                NotifyPropertyChanged("VCMO");
            }
        }

        protected List<M_DeviceOption> _vcmo;

        public M_DeviceOption SelectedVCMO
        {
            get{return _selectedVCMO;}
            set
            { 
                // A value that IsEqual reports as equal to the current one is ignored, so
                // OnVCMOChanged and the notification are skipped.
                if (!_selectedVCMO.IsEqual(value))
                {
                    _selectedVCMO = value;
                    // OptionChanged work finishes before listeners hear about SelectedVCMO.
                    OnVCMOChanged();
                    NotifyPropertyChanged("SelectedVCMO");
                }
            }
        }

        protected M_DeviceOption _selectedVCMO;

        public ContentVCXO()
        {
        }

        /// <summary>
        /// Adds the VCMO check to the base checks; a false result from either side gives false.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright() == true)
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedVCMO)) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Virtual hook for VCMO changes, overridden where more than OptionChanged is needed.
        /// </summary>
        public virtual void OnVCMOChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            // The base option lists are refreshed before the VCMO list is built from the same
            // _buffer.
            base.SetOptionLists();
            VCMO.Clear();
            List<M_DeviceOption> tmp = new List<M_DeviceOption>();
            // Every record's VCMOList is converted and offered to TryAddToFilteredCollection, so
            // tmp collects the VCMO values still possible.
            for (int i = 0; i < _buffer.Count; i++) CoreFunctions.TryAddToFilteredCollection(tmp, ParameterConverter.ConvertVCMO(_buffer[i].VCMOList));

            // The result of RemoveExtraElements over the full VCMO list and tmp is assigned
            // through the setter, which raises the VCMO notification.
            VCMO = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_VCMO_List(), tmp);
        }

        /// <summary>
        /// Builds the full filter list itself rather than calling base, because VCMO has to be part
        /// of the same GetFilteredBuffer query.
        /// </summary>
        public override void FilterOptions()
        {
            // Reset first so that a record ID from a previous pass does not remain set.
            _currentDB_RecordID = "";
            List<KeyValuePair<string, string>> inputList = new List<KeyValuePair<string, string>>();

            CoreFunctions.AddToFiltringCheck(inputList, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            // VCMO is the key this class adds to the filter.
            CoreFunctions.AddToFiltringCheck(inputList, SelectedVCMO, BufferPropertyNames.VCMO);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            List<M_PNDeviceOptions> availableOptions = GetFilteredBuffer(inputList);
            // One match completes the selection and zero throws DBRowsNotFound; several matches
            // leave every selection untouched.
            if (availableOptions.Count == 1)
                SelectAllOptionsStopFiltring(availableOptions[0]);
            else if (availableOptions.Count == 0)
                throw CoreFunctions.DBRowsNotFound;
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);
            // A VCMO is chosen automatically only when the matched record offers exactly one.
            if (dbRecord.VCMOList.Count == 1)
            {
                // Bypasses the setter so OnVCMOChanged is not triggered while filling from the
                // record, then notifies by hand.
                _selectedVCMO = ParameterConverter.ConvertVCMO(dbRecord.VCMOList[0]);
                _selectedVCMO.IsEnabled = true;
                NotifyPropertyChanged("SelectedVCMO");
            }
        }

        /// <summary>
        /// Overrides Parse without calling base, covering every field this model selects.
        /// </summary>
        public override void Parse(string partnumber)
        {
            // Any exception from ParsePartnumber reaches the caller, because the call runs before
            // and outside the per-field try blocks.
            Dictionary<ParameterName, string> parsedPN = ParseWorker.ParsePartnumber(partnumber);

            // Errors from a previous Parse are dropped here, and each field below adds at most one
            // new error.
            ContentErrors.Clear();

            try
            {
                // Rejected unless the converted range is already among the TemperatureRange
                // options; a missing key in parsedPN also lands in ContentErrors.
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
                // The DriveStrength list is passed in, so conversion depends on the options
                // currently loaded.
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, parsedPN[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // Like temperature range, stability must already be present in the
                // FrequencyStability list.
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
                // Package size, voltage, feature pin, signalling type and VCMO are taken from the
                // converter without a list check.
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
                // "156,25" becomes "156.25" so that the en-US conversion below reads it as 156.25.
                if (parsedPN[ParameterName.Frequency].Contains(","))
                {
                    parsedPN[ParameterName.Frequency] = parsedPN[ParameterName.Frequency].Replace(",", ".");
                }

                try { Frequency = Convert.ToDecimal(parsedPN[ParameterName.Frequency], 
                    System.Globalization.CultureInfo.GetCultureInfo("en-US")); }
                catch (Exception){Frequency = 0;}
                finally 
                { 
                    // A zero value, from a failed conversion or from the text itself, throws
                    // inside finally; the outer catch records it, and no Frequency notification is
                    // sent.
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
            // The order of keys is fixed, with a literal dash between stability and voltage, and
            // the frequency is written with six decimals under en-US, so 156.25 becomes
            // "156.250000".
            partnumber += SelectedSignallingType.Key +
                            SelectedPackageSize.Key +
                            SelectedFrequencyStability.Key +
                            "-" +
                            SelectedSupplyVoltage.Key +
                            SelectedFeaturePin.Key +
                            SelectedVCMO.Key +
                            Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US"));

            return partnumber;
        }
        /// <summary>
        /// The feature pin, signalling type and VCMO are reset here, and everything else is left to
        /// the base Clear.
        /// </summary>
        public override void Clear()
        {
            // The three assignments below come after base.Clear, so they win over anything base
            // sets for those fields.
            base.Clear();
            _selectedFeaturePin = new M_DeviceOption();
            _selectedSignallingType = new M_DeviceOption();
            _selectedVCMO = new M_DeviceOption();
        }
    }
}
