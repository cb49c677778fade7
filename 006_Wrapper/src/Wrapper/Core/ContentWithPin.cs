/*
 * Adds a feature-pin option to BaseContent and makes the part number work both ways.
 * SetOptionLists extends the inherited lists with feature pins taken from the same records.
 * FilterOptions turns six current selections into key and field-name pairs for GetFilteredBuffer.
 * When exactly one record matches, SelectAllOptionsStopFiltring fills in the fields that record
 * fixes. Parse splits a part number into fields and records each field's failure in ContentErrors,
 * and GeneratePartNumber writes the same layout back out.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentWithPin : BaseContent
    {
        /// <summary>
        /// Current feature-pin choice; Clear replaces it with a new empty option.
        /// </summary>
        protected M_DeviceOption _selectedFeaturePin;
        protected List<M_DeviceOption> _featurePin;

        public List<M_DeviceOption> FeaturePin
        {
            get
            {
                if (_featurePin == null)
                    _featurePin = new List<M_DeviceOption>();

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
            get
            {
                return _selectedFeaturePin;
            }

            set
            {
                // Assigning an equal option is ignored, so OnFeaturePinChanged runs only on a real
                // change.
                if (!_selectedFeaturePin.IsEqual(value))
                {
                    _selectedFeaturePin = value;

                    OnFeaturePinChanged();

                    NotifyPropertyChanged("SelectedFeaturePin");
                }
            }
        }

        public ContentWithPin()
            : base()
        {
        }

        public override bool AllOptionsAreAlright()
        {
            bool result = base.AllOptionsAreAlright();
            if (result)
                return CoreFunctions.CheckKeyValuePair(SelectedFeaturePin);

            return false;
        }

        public virtual void OnFeaturePinChanged()
        {
            OptionChanged();
        }

        /// <summary>
        /// Makes a supply-voltage change run the same OptionChanged path as the other options.
        /// </summary>
        public override void OnSupplyVoltageChanged()
        {
            OptionChanged();
        }
        public override void SetOptionLists()
        {
            List<M_DeviceOption> allFP = null;

            // The base lists are built first, and _buffer is already loaded, so the feature pins
            // come from the same records.
            base.SetOptionLists();

            FeaturePin.Clear();
            allFP = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
                CoreFunctions.TryAddToFilteredCollection(allFP, ParameterConverter.ConvertFeaturePin(_buffer[i].FeaturePinList));
            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), allFP);
        }

        public override void FilterOptions()
        {
            List<KeyValuePair<string, string>> filteringCheck = null;
            List<M_PNDeviceOptions> resultBuffer = null;

            // Cleared first, so the record ID is set again only when exactly one record matches
            // below.
            _currentDB_RecordID = "";

            filteringCheck = new List<KeyValuePair<string, string>>();
            // Each call pairs a selection with the record field that holds its allowed values.
            // GetFilteredBuffer reads those fields by name.
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedRevisionLetter, BufferPropertyNames.RevisionLetter);
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedDriveStrength, BufferPropertyNames.DriveStrength);
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(filteringCheck, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            resultBuffer = GetFilteredBuffer(filteringCheck);

            // With zero matches, or with several, nothing is preselected.
            if (resultBuffer.Count == 1)
                SelectAllOptionsStopFiltring(resultBuffer[0]);
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // Voltage, revision letter and record ID are set in the base method first, then the
            // feature pin is added.
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.FeaturePinList.Count == 1)
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dbRecord.FeaturePinList[0]);
                _selectedFeaturePin.IsEnabled = true;
                NotifyPropertyChanged("SelectedFeaturePin");
            }
        }

        /// <summary>
        /// Every field has its own try block, so a bad field adds an exception to ContentErrors and
        /// the later fields are still parsed. A key missing from parseResult throws
        /// KeyNotFoundException, which is recorded in the same way. Fields are written to the
        /// backing fields, so the change hooks do not run.
        /// </summary>
        public override void Parse(string partnumber)
        {
            Dictionary<ParameterName, String> parseResult = null;

            parseResult = ParseWorker.ParsePartnumber(partnumber);
            // Errors from an earlier parse are discarded, so ContentErrors describes only this
            // part number.
            ContentErrors.Clear();
            try
            {
                // Revision letter, temperature range and frequency stability are accepted only
                // when the value is in the current option list. Otherwise the converter's matching
                // exception is recorded.
                if (CoreFunctions.ListContainsOption(RevisionLetter, ParameterConverter.ConvertRevisionLetter(parseResult[ParameterName.RevisionLetter])))
                {
                    _selectedRevisionLetter = ParameterConverter.ConvertRevisionLetter(parseResult[ParameterName.RevisionLetter]);
                    NotifyPropertyChanged("SelectedRevisionLetter");
                }
                else
                    throw ParameterConverter.RevisionLetter_Exception;
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }


            try
            {
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(parseResult[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(parseResult[ParameterName.TemperatureRange]);
                    NotifyPropertyChanged("SelectedTemperatureRange");
                }
                else
                    throw ParameterConverter.TemperatureRange_Exception;
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                // Drive strength is resolved against the current DriveStrength list. Package size,
                // supply voltage and feature pin below are converted with no list check.
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, parseResult[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(parseResult[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(parseResult[ParameterName.FrequencyStability]);
                    NotifyPropertyChanged("SelectedFrequencyStability");
                }
                else
                    throw ParameterConverter.FrequencyStability_Exception;
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(parseResult[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(parseResult[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(parseResult[ParameterName.FeaturePin]);
                NotifyPropertyChanged("SelectedFeaturePin");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                // The frequency must be preceded by a "-" divider field.
                if (parseResult[ParameterName.DividerBeforeFrequency] != "-")
                    throw new Exception("Missing divider before frequency.");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }

            try
            {
                // A comma decimal is changed to a point before the en-US parse, so "12,5" becomes
                // 12.5.
                if (parseResult[ParameterName.Frequency].Contains(","))
                    parseResult[ParameterName.Frequency] = parseResult[ParameterName.Frequency].Replace(",", ".");

                try
                {
                    Frequency = Convert.ToDecimal(parseResult[ParameterName.Frequency], System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    Frequency = 0;
                }
                finally
                {
                    // A parse failure sets Frequency to 0, and this check then turns it into an
                    // "Invalid Frequency" error. A literal frequency of 0 is rejected in the same
                    // way. The exception thrown here is caught by the outer catch.
                    if (Frequency == 0)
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
            string result = null;

            // Layout: base prefix, package size, stability, "-", supply voltage, feature pin, "-",
            // then the frequency with six decimals, so 12.5 is written as "12.500000". Every
            // selection must hold an option for this to succeed.
            result = base.GeneratePartNumber() + (SelectedPackageSize.Key + SelectedFrequencyStability.Key + "-" + SelectedSupplyVoltage.Key + SelectedFeaturePin.Key + "-" + Frequency.ToString("F6", System.Globalization.CultureInfo.GetCultureInfo("en-US")));

            return result;
        }

        public override void Clear()
        {
            base.Clear();
            // The base reset runs first, then the feature-pin selection goes back to a new empty
            // option.
            _selectedFeaturePin = new M_DeviceOption();
        }
    }
}
