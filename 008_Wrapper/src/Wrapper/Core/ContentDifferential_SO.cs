/*
 * Extends the differential content model with two more selectable options, spread option and
 * feature pin, each held as an option list plus a selected value. SetOptionLists builds both lists
 * from the records in _buffer. FilterOptions narrows those records by the current selections and,
 * when exactly one remains, SelectAllOptionsStopFiltring fixes every option from it. Parse fills
 * the selections from a full part number, and GeneratePartNumber writes them back out in a fixed
 * order. The setters call IsEqual on the stored selection, which Clear replaces with an empty
 * option; ContentFactory calls Clear on IxdaTix9002Content before returning it.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentDifferential_SO : ContentDifferential
    {
        private M_DeviceOption _selectedSpreadOption;
        private List<M_DeviceOption> _spreadOption;
        public List<M_DeviceOption> SpreadOption { get { if (_spreadOption == null) { _spreadOption = new List<M_DeviceOption>(); } return _spreadOption; } set { _spreadOption = value; NotifyPropertyChanged("SpreadOption"); } }
        /// <summary>
        /// Assigning an equal option does nothing. A different one is stored, then
        /// OnSpreadOptionChanged runs, then the notification is raised, so handlers already see the
        /// new value.
        /// </summary>
        public M_DeviceOption SelectedSpreadOption { get { return _selectedSpreadOption; } set { if (!_selectedSpreadOption.IsEqual(value)) { _selectedSpreadOption = value; OnSpreadOptionChanged(); NotifyPropertyChanged("SelectedSpreadOption"); } } }

        private M_DeviceOption _selectedFeaturePin;
        private List<M_DeviceOption> _featurePin;
        public List<M_DeviceOption> FeaturePin { get { if (_featurePin == null) { _featurePin = new List<M_DeviceOption>(); } return _featurePin; } set { _featurePin = value; NotifyPropertyChanged("FeaturePin"); } }
        /// <summary>
        /// Same pattern as SelectedSpreadOption: the change hook runs first, then the notification,
        /// and an equal value does nothing.
        /// </summary>
        public M_DeviceOption SelectedFeaturePin { get { return _selectedFeaturePin; } set { if (!_selectedFeaturePin.IsEqual(value)) { _selectedFeaturePin = value; OnFeaturePinChanged(); NotifyPropertyChanged("SelectedFeaturePin"); } } }

        /// <summary>
        /// Returns true only when the base checks pass and both extra selections pass
        /// CheckKeyValuePair; the first failure returns false.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedSpreadOption))
                    { if (CoreFunctions.CheckKeyValuePair(SelectedFeaturePin))
                        { return true; }
                        else
                        { return false; }
                    }
                    else
                    { return false; }
            }
            else
            { return false; }
        }

        /// <summary>
        /// Overridable hooks; by default both extra options feed into the shared OptionChanged.
        /// </summary>
        public virtual void OnSpreadOptionChanged()
        {
            OptionChanged();
        }

        public virtual void OnFeaturePinChanged()
        {
            OptionChanged();
        }

        /// <summary>
        /// The base lists are rebuilt first. Each record in _buffer then contributes its feature
        /// pin and spread option values through TryAddToFilteredCollection. The exposed lists come
        /// from RemoveExtraElements, applied to the catalog list and the collected values, and are
        /// assigned through the properties so their notifications fire.
        /// </summary>
        public override void SetOptionLists()
        {
            base.SetOptionLists();
            SpreadOption.Clear();
            FeaturePin.Clear();
            List<M_DeviceOption> filtredFeaturePin = new List<M_DeviceOption>();
            List<M_DeviceOption> filtredSpreadOption = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(filtredFeaturePin, ParameterConverter.ConvertFeaturePin((_buffer[i].FeaturePinList)));
                CoreFunctions.TryAddToFilteredCollection(filtredSpreadOption, ParameterConverter.ConvertSpreadOption(_buffer[i].SpreadOptionList));
            }

            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), filtredFeaturePin);
            SpreadOption = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadOption_List(), filtredSpreadOption);
        }
            public override void FilterOptions()
        {
            // The record id is cleared on every pass, including passes that end with several
            // matches.
            _currentDB_RecordID = "";
            // Six criteria are used: voltage, driver type, feature pin, swing, spread option and
            // drive strength. Temperature range, frequency stability and package size are not part
            // of this filter.
            List<KeyValuePair<string, string>> filtringCheck = new List<KeyValuePair<string, string>>();
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSwing, BufferPropertyNames.Swing);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedSpreadOption, BufferPropertyNames.SpreadOption);
            CoreFunctions.AddToFiltringCheck(filtringCheck, SelectedDriveStrength, BufferPropertyNames.DriveStrength);
            List<M_PNDeviceOptions> filtredBuffer = GetFilteredBuffer(filtringCheck);

            // Exactly one matching record fixes all options from it, and no match throws
            // DBRowsNotFound. Two or more matches leave the selections untouched.
            if (filtredBuffer.Count == 1)
            { SelectAllOptionsStopFiltring(filtredBuffer[0]); }
            else if (filtredBuffer.Count == 0)
            { throw CoreFunctions.DBRowsNotFound; }
        }

        /// <summary>
        /// The base method runs first. A list with exactly one entry is written to the backing
        /// field, bypassing the setter, so OnFeaturePinChanged and OptionChanged do not run and
        /// only the notification is raised. Lists with zero or several entries leave the current
        /// selection as it was.
        /// </summary>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.FeaturePinList.Count == 1)
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dbRecord.FeaturePinList[0]);
                _selectedFeaturePin.IsEnabled = true;
                NotifyPropertyChanged("SelectedFeaturePin");
            }

            if (dbRecord.SpreadOptionList.Count == 1)
            {
                _selectedSpreadOption = ParameterConverter.ConvertSpreadOption(dbRecord.SpreadOptionList[0]);
                _selectedSpreadOption.IsEnabled = true;
                NotifyPropertyChanged("SelectedSpreadOption");
            }
        }

        public override void Parse(string partnumber)
        {
            // ParsePartnumber runs outside any try, so its own exceptions reach the caller. After
            // it, each field is converted in its own try, so one bad field does not stop the
            // others.
            Dictionary<ParameterName, string> dict = ParseWorker.ParsePartnumber(partnumber);
            // This clear happens only after ParsePartnumber succeeds. If that call throws, the
            // errors from the previous Parse stay in ContentErrors.
            ContentErrors.Clear();
            try
            {
                // Only temperature range and frequency stability must appear in their available
                // lists; otherwise the converter's exception is thrown and recorded. A key missing
                // from the dictionary surfaces as KeyNotFoundException and is recorded the same
                // way, and the field keeps its earlier value.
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
                // Drive strength is converted against the DriveStrength list rather than on its
                // own.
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
                // As with every field in Parse, the backing field is set directly, so the change
                // hooks and OptionChanged do not run during parsing.
                _selectedSpreadOption = ParameterConverter.ConvertSpreadOption(dict[ParameterName.SpreadOption]);
                NotifyPropertyChanged("SelectedSpreadOption");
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
                // A comma decimal separator becomes a dot so that en-US parsing accepts it:
                // "100,5" becomes "100.5" and then 100.5m.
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
                  // An unparsable value becomes 0, so the finally block below rejects it in the
                  // same way as a literal zero.
                  this.Frequency = Convert.ToDecimal(0);
                }
                finally
                {
                  // A throw from finally goes to the outer catch, which adds "Invalid Frequency"
                  // to ContentErrors; the Frequency notification is then skipped.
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
            // The base prefix is followed by the option keys in this fixed order, ending with the
            // frequency in en-US F5 format, which always has five decimals: 100.5 becomes
            // "100.50000".
            buffer = buffer + SelectedSignallingType.Key + SelectedPackageSize.Key + SelectedFrequencyStability.Key + SelectedSwing.Key + SelectedSupplyVoltage.Key + SelectedFeaturePin.Key + SelectedSpreadOption.Key + Frequency.ToString("F5", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            return buffer;
        }

        public override void Clear()
        {
            base.Clear();
            // After the base reset, both extra selections become new empty options rather than
            // null, which the setters' IsEqual calls depend on.
            _selectedSpreadOption = new M_DeviceOption();
            _selectedFeaturePin = new M_DeviceOption();
        }
    }
}
