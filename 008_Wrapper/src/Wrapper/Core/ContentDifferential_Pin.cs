/*
 * Builds on the differential content with a feature pin option and implements the family-specific
 * steps. It filters the records by five current selections, reads every option out of a part
 * number, and writes them back in a fixed segment order. FilterOptions narrows _buffer through
 * GetFilteredBuffer. When exactly one record remains, FilterOptions hands it to
 * SelectAllOptionsStopFiltring, which each level of the hierarchy extends. Parse writes backing
 * fields directly, so no change hook fires and no refiltering starts from inside it. Errors met
 * while parsing are collected in ContentErrors instead of being thrown.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    /// <summary>
    /// Adds a feature pin to the shared differential options; it is filtered, parsed and written
    /// into the part number after the supply voltage.
    /// </summary>
    public class ContentDifferential_Pin : ContentDifferential
    {
        /// <summary>
        /// Unlike the other selections it starts null; Clear gives it an empty option, and the
        /// setter calls IsEqual on it, so Clear has to run before the first assignment through
        /// SelectedFeaturePin.
        /// </summary>
        private M_DeviceOption _selectedFeaturePin;
        private List<M_DeviceOption> _featurePin;
        public List<M_DeviceOption> FeaturePin { get { if (_featurePin == null) { _featurePin = new List<M_DeviceOption>(); } return _featurePin; } set { _featurePin = value; NotifyPropertyChanged("FeaturePin"); } }
        public M_DeviceOption SelectedFeaturePin { get { return _selectedFeaturePin; } set { if (!_selectedFeaturePin.IsEqual(value)) { _selectedFeaturePin = value; OnFeaturePinChanged(); NotifyPropertyChanged("SelectedFeaturePin"); } } }

        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                return CoreFunctions.CheckKeyValuePair(SelectedFeaturePin);
            }
            else
            { return false; }
        }

        public virtual void OnFeaturePinChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            // The base call rebuilds the signalling type, swing and base lists first; only the
            // feature pin list is added here, filtered the same way.
            base.SetOptionLists();
            FeaturePin.Clear();
            List<M_DeviceOption> filtredFeaturePin = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(filtredFeaturePin, ParameterConverter.ConvertFeaturePin(_buffer[i].FeaturePinList));
            }

            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), filtredFeaturePin);
        }

        public override void FilterOptions()
        {
            // Cleared before filtering so a record id from an earlier pass does not outlive a
            // change of selections.
            _currentDB_RecordID = "";
            List<KeyValuePair<string, string>> filtringCheck = new List<KeyValuePair<string, string>>();
            // Five selections take part, each paired with the record property name it is matched
            // against; temperature range, frequency stability and package size are not passed to
            // GetFilteredBuffer here.
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSwing, BufferPropertyNames.Swing);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedDriveStrength, BufferPropertyNames.DriveStrength);
            List<M_PNDeviceOptions> filtredBuffer = GetFilteredBuffer(filtringCheck);

            // One record left: its single-valued options are locked in. No record: DBRowsNotFound
            // goes to the caller. Two or more: nothing else happens and the lists stay as they
            // were, since this method does not call SetOptionLists.
            if (filtredBuffer.Count == 1)
            { SelectAllOptionsStopFiltring(filtredBuffer[0]); }
            else if (filtredBuffer.Count == 0)
            { throw CoreFunctions.DBRowsNotFound; }
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.FeaturePinList.Count == 1)
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dbRecord.FeaturePinList[0]);
                _selectedFeaturePin.IsEnabled = true;
                NotifyPropertyChanged("SelectedFeaturePin");
            }
        }

        /// <summary>
        /// Every field is converted inside its own try block, so one bad field is logged in
        /// ContentErrors while the rest still get parsed.
        /// </summary>
        public override void Parse(string partnumber)
        {
            // ParsePartnumber runs before ContentErrors is cleared, so if it throws, the exception
            // leaves Parse and the errors of the previous parse stay in the list.
            Dictionary<ParameterName, string> dict = ParseWorker.ParsePartnumber(partnumber);
            ContentErrors.Clear();
            try
            {
                // Temperature range and frequency stability must appear in the current option
                // lists, otherwise their own exceptions are logged; the other fields are taken as
                // converted without such a check. A part number lacking a field makes the
                // dictionary lookup throw KeyNotFoundException, which lands in that field's catch.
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
                // Drive strength is the only conversion that is also given the current list,
                // DriveStrength, alongside the raw segment.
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
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dict[ParameterName.FeaturePin]);
                NotifyPropertyChanged("SelectedFeaturePin");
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
                // A comma decimal mark becomes a dot before the en-US conversion.
                if (dict[ParameterName.Frequency].Contains(","))
                {
                    // For example a segment of 156,25 becomes 156.25 and converts to 156.25m.
                    dict[ParameterName.Frequency] = dict[ParameterName.Frequency].Replace(",", ".");
                }
                try
                {
                    this.Frequency = Convert.ToDecimal(dict[ParameterName.Frequency], System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    // The failed conversion is swallowed here; the finally block then turns the
                    // zero into the error that the outer catch logs.
                    this.Frequency = Convert.ToDecimal(0);
                }
                finally
                {
                    // A frequency that cannot be converted is stored as zero and reported as
                    // invalid, the same as an explicit zero.
                    if (this.Frequency == Convert.ToDecimal(0))
                        throw new Exception("Invalid Frequency");
                    // Reached only for a non-zero frequency; after the throw above, the zero stays
                    // stored in Frequency without a change notice.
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
            // The segment order matches ParseWorker's layout for 9102/9107; the frequency always has
            // five decimals.
            buffer = buffer + SelectedSignallingType.Key + SelectedPackageSize.Key + SelectedFrequencyStability.Key + SelectedSwing.Key + SelectedSupplyVoltage.Key + SelectedFeaturePin.Key + Frequency.ToString("F5", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            return buffer;
        }

        public override void Clear()
        {
            base.Clear();
            // The base call resets signalling type, swing and the base selections first.
            _selectedFeaturePin = new M_DeviceOption();
        }
    }
}
