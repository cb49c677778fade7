/*
 * Extends BaseContent with a feature pin option, for part numbers that carry a pin code after the
 * supply voltage. SetOptionLists builds the base lists and then the pin choices. FilterOptions
 * turns the five current selections into field-name pairs for GetFilteredBuffer. A single match
 * fills in the remaining choices, and no match throws. Parse fills the selections from a part
 * number and collects each field's failure in ContentErrors instead of stopping.
 * GeneratePartNumber writes the fields back in a fixed order with the frequency last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore.Models;
using System.Windows;
using System.Globalization;
using LibraryCore.Core;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentWithPin : BaseContent
    {
        protected M_DeviceOption _selectedFeaturePin;
        protected List<M_DeviceOption> _featurePin;

        /// <summary>
        /// Created empty on first read, so callers such as SetOptionLists can Clear it without a
        /// null check.
        /// </summary>
        public List<M_DeviceOption> FeaturePin
        {
            get
            {
                if (_featurePin == null)
                {
                    _featurePin = new List<M_DeviceOption>();
                }
                return _featurePin;
            }
            set
            {
                _featurePin = value;
                NotifyPropertyChanged("FeaturePin");
            }
        }

        public M_DeviceOption SelectedFeaturePin
        {
            get { return _selectedFeaturePin; }
            // Acts only when IsEqual reports a change. The field is assigned before
            // OnFeaturePinChanged runs, so OptionChanged sees the new pin, and the property notice
            // comes last.
            set
            {
                if (!_selectedFeaturePin.IsEqual(value))
                {
                    _selectedFeaturePin = value;
                    OnFeaturePinChanged();
                    NotifyPropertyChanged("SelectedFeaturePin");
                }
            }
        }

        /// <summary>
        /// True only when the base checks pass and CheckKeyValuePair accepts the selected pin.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedFeaturePin))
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

        public virtual void OnFeaturePinChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            List<M_DeviceOption> tempCollection = null;
            // The base lists are built first; the pin list is then built from the same _buffer.
            base.SetOptionLists();
            FeaturePin.Clear();
            tempCollection = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(tempCollection, ParameterConverter.ConvertFeaturePin(_buffer[i].FeaturePinList));
            }

            // The offered pins are what RemoveExtraElements returns from the full pin list and the
            // pins gathered from the records.
            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), tempCollection);
        }

        public override void FilterOptions()
        {
            List<KeyValuePair<string, string>> selectedOptions = null;
            List<M_PNDeviceOptions> filtredBuffer = null;
            // Cleared first, so a record id is present only when this run narrows the records to
            // one.
            _currentDB_RecordID = "";
            // dodawanie wybranych opcji do listy
            selectedOptions = new List<KeyValuePair<string, string>>();

            // Each call pairs a selection with the record field name that GetFilteredBuffer will
            // read through reflection.
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            filtredBuffer = GetFilteredBuffer(selectedOptions);
            // Exactly one match selects that record's single-valued options. Two or more matches
            // change nothing. Zero matches throw DBRowsNotFound to the caller.
            if (filtredBuffer.Count == 1)
            {
                SelectAllOptionsStopFiltring(filtredBuffer[0]);
            }
            else if (filtredBuffer.Count == 0)
            {
                throw CoreFunctions.DBRowsNotFound;
            }
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // After the base picks a voltage, a pin is also picked, but only when the record lists
            // exactly one.
            base.SelectAllOptionsStopFiltring(dbRecord);
            if (dbRecord.FeaturePinList.Count == 1)
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dbRecord.FeaturePinList[0]);
                _selectedFeaturePin.IsEnabled = true;
                NotifyPropertyChanged("SelectedFeaturePin");
            }
        }


        /// <summary>
        /// Each field has its own try/catch, so one bad or missing field does not stop the rest. A
        /// key absent from the parsed dictionary raises KeyNotFoundException, which ends up in
        /// ContentErrors like any other failure.
        /// </summary>
        public override void Parse(string partnumber)
        {
            Dictionary<ParameterName, string> pnDictionary = null;
            pnDictionary = ParseWorker.ParsePartnumber(partnumber);
            ContentErrors.Clear();
            #region temperatureRange
            try
            {
                // check if avalble
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(pnDictionary[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(pnDictionary[ParameterName.TemperatureRange]);
                    NotifyPropertyChanged("SelectedTemperatureRange");
                }
                else
                {
                    throw ParameterConverter.TemperatureRange_Exception;
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion temperatureRange
            #region driveStrength
            try
            {
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, pnDictionary[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion driveStrength
            #region frequencyStability
            try
            {

                // check if avalble
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(pnDictionary[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(pnDictionary[ParameterName.FrequencyStability]);
                    NotifyPropertyChanged("SelectedFrequencyStability");
                }
                else
                {
                    throw ParameterConverter.FrequencyStability_Exception;
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion frequencyStability
            #region packageSize
            try
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(ParameterConverter.Get_PackageSize_Extended_List(), pnDictionary[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion packageSize
            #region supplyVoltage
            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(pnDictionary[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion supplyVoltage
            #region featurePin
            try
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(pnDictionary[ParameterName.FeaturePin]);
                NotifyPropertyChanged("SelectedFeaturePin");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion featurePin
            #region dividerBeforeFrequency
            try
            {
                // The divider must be exactly "-"; any other text is recorded as an error.
                if (pnDictionary[ParameterName.DividerBeforeFrequency] != "-")
                    throw new Exception("Missing divider before frequency.");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion dividerBeforeFrequency

            #region frequency
            try
            {
                // A comma is turned into a dot so en-US parsing accepts it. For example, "12,5"
                // becomes "12.5", which gives 12.5.
                if (pnDictionary[ParameterName.Frequency].Contains(","))
                    pnDictionary[ParameterName.Frequency] = pnDictionary[ParameterName.Frequency].Replace(",", ".");

                try
                {
                    this.Frequency = Convert.ToDecimal(pnDictionary[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    this.Frequency = 0;
                }
                finally
                {
                    // Because this runs in finally, a parse failure and a parsed zero both throw
                    // "Invalid Frequency". The outer catch records it, and no Frequency notice is
                    // raised.
                    if (this.Frequency == 0)
                    {
                        throw new Exception("Invalid Frequency");
                    }
                    NotifyPropertyChanged("Frequency");
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion frequency
        }

        public override string GeneratePartNumber()
        {
            string val = null;
            val = base.GeneratePartNumber();
            decimal frequency = this.Frequency;
            // Layout: prefix, package, stability, "-", voltage, pin, "-", frequency. The frequency
            // always has five decimals in en-US form, so 12.5 is written as "12.50000".
            val += SelectedPackageSize.Key +
                    SelectedFrequencyStability.Key +
                    "-" +
                    SelectedSupplyVoltage.Key +
                    SelectedFeaturePin.Key +
                    "-" +
                    frequency.ToString("F5", CultureInfo.GetCultureInfo("en-US"));
            return val;
        }

        public override void Clear()
        {
            base.Clear();
            // The pin is reset to an empty option after the base reset, not to null.
            _selectedFeaturePin = new M_DeviceOption();
        }
    }
}
