/*
 * Adds a feature-pin and signalling-type choice to the shared option handling: SetOptionLists
 * collects both from the loaded device records, the Selected* setters feed each change into
 * OptionChanged, and FilterOptions matches all seven selections against the records. Parse fills
 * the selections from a part-number string by writing backing fields, and GeneratePartNumber
 * writes them back in a fixed order. Clear resets the two added selections along with the base
 * state. Parse and GeneratePartNumber read and write the frequency with en-US number formatting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    /// <summary>
    /// Differential-output content: adds the signalling type and the feature pin to the base
    /// options, with their filtering, the STOE parse and the part number.
    /// </summary>
    public class ContentDifferentialWithPin : BaseContent
    {
        /// <summary>
        /// The selections start as empty options rather than null, so the setters can call IsEqual
        /// on them before anything is chosen; Clear restores this same starting state.
        /// </summary>
        protected M_DeviceOption _selectedFeaturePin = new M_DeviceOption();
        protected List<M_DeviceOption> _featurePin;
        protected M_DeviceOption _selectedSignallingType = new M_DeviceOption();
        protected List<M_DeviceOption> _signallingType;

        public List<M_DeviceOption> FeaturePin
        {
            // The list is created on first read, so the Clear call in SetOptionLists works even
            // before any list has been assigned.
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
            get { return _selectedFeaturePin; }
            set
            {
                // Nothing happens when IsEqual reports the same option, so choosing the current
                // pin again does not start OptionChanged. The field is assigned before
                // OnFeaturePinChanged runs, so the handler already sees the new value.
                if (!_selectedFeaturePin.IsEqual(value))
                {
                    _selectedFeaturePin = value;
                    OnFeaturePinChanged();
                    NotifyPropertyChanged("SelectedFeaturePin");
                }
            }
        }

        public List<M_DeviceOption> SignallingType
        {
            get
            {
                if (_signallingType == null)
                    _signallingType = new List<M_DeviceOption>();

                return _signallingType;
            }

            set
            {
                _signallingType = value;
                NotifyPropertyChanged("SignallingType");
            }
        }

        public M_DeviceOption SelectedSignallingType
        {
            get { return _selectedSignallingType; }
            set
            {
                // Same guard and order as the feature-pin setter: the field is assigned, then
                // OnSignallingTypeChanged runs, then the change is announced.
                if (!_selectedSignallingType.IsEqual(value))
                {
                    _selectedSignallingType = value;
                    OnSignallingTypeChanged();
                    NotifyPropertyChanged("SelectedSignallingType");
                }
            }
        }

        public ContentDifferentialWithPin()
            : base()
        {
        }

        public override bool AllOptionsAreAlright()
        {
            // The base checks run first and short-circuit; only when they pass must both added
            // selections also pass CheckKeyValuePair.
            if (base.AllOptionsAreAlright())
                return CoreFunctions.CheckKeyValuePair(SelectedFeaturePin) && CoreFunctions.CheckKeyValuePair(SelectedSignallingType);

            return false;
        }

        /// <summary>
        /// Virtual, so a derived content can react to a pin change differently from the common
        /// OptionChanged path.
        /// </summary>
        public virtual void OnFeaturePinChanged()
        {
            OptionChanged();
        }

        public virtual void OnSignallingTypeChanged()
        {
            OptionChanged();
        }

        /// <summary>
        /// The base lists are built first; feature pins and signalling types then come from the
        /// same records, in master-list order.
        /// </summary>
        public override void SetOptionLists()
        {
            base.SetOptionLists();

            FeaturePin.Clear();
            SignallingType.Clear();
            List<M_DeviceOption> allFP = new List<M_DeviceOption>();
            List<M_DeviceOption> allST = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                // Feature pins are read from each record's FeaturePinList, and signalling types
                // from its OutputDriverTypeList, which has a different name from the option it
                // fills.
                CoreFunctions.TryAddToFilteredCollection(allFP, ParameterConverter.ConvertFeaturePin(_buffer[i].FeaturePinList));
                CoreFunctions.TryAddToFilteredCollection(allST, ParameterConverter.ConvertSignallingType(_buffer[i].OutputDriverTypeList));
            }
            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), allFP);
            SignallingType = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SignallingType_List(), allST);
        }

        public override void FilterOptions()
        {
            // The stored record id is cleared before filtering, so it is set again only when
            // exactly one row survives; with several rows it stays empty.
            _currentDB_RecordID = "";
            List<KeyValuePair<string, string>> inputList = new List<KeyValuePair<string, string>>();

            // Each call pairs a selection with the M_PNDeviceOptions list field that
            // GetFilteredBuffer reads through reflection; the signalling type is matched against
            // the OutputDriverType field.
            CoreFunctions.AddToFiltringCheck(inputList, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedSignallingType, BufferPropertyNames.OutputDriverType);
            CoreFunctions.AddToFiltringCheck(inputList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            // A single surviving row fixes every single-valued option, no rows at all is an
            // error, and several rows leave the choice open.
            List<M_PNDeviceOptions> availableOptions = GetFilteredBuffer(inputList);
            if (availableOptions.Count == 1)
                SelectAllOptionsStopFiltring(availableOptions[0]);
            else if (availableOptions.Count == 0)
                throw CoreFunctions.DBRowsNotFound;
        }

        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // The base sets the voltage, the package and the record id first; this override then
            // adds the two options it owns, using the same rule of one value per list.
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.FeaturePinList.Count == 1)
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(dbRecord.FeaturePinList[0]);
                _selectedFeaturePin.IsEnabled = true;
                NotifyPropertyChanged("SelectedFeaturePin");
            }

            if (dbRecord.OutputDriverTypeList.Count == 1)
            {
                _selectedSignallingType = ParameterConverter.ConvertSignallingType(dbRecord.OutputDriverTypeList[0]);
                _selectedSignallingType.IsEnabled = true;
                NotifyPropertyChanged("SelectedSignallingType");
            }
        }

        /// <summary>
        /// Reads a part number of the STOE layout. Each field is parsed in its own try block, so
        /// one bad field adds an error to ContentErrors without stopping the rest; the backing
        /// fields are set directly, so no filtering runs while parsing.
        /// </summary>
        public override void Parse(string partnumber)
        {
            // ParseWorker splits the string into a dictionary keyed by ParameterName. A key it
            // does not return makes the dictionary indexer throw below, and that throw is caught
            // as an error for that one field.
            Dictionary<ParameterName, string> parsedPN = ParseWorker.ParsePartnumber(partnumber);

            // Errors from an earlier parse are dropped, so ContentErrors lists only the problems
            // of this part number.
            ContentErrors.Clear();

            try
            {
                // Temperature range and stability are accepted only if the current option list
                // holds them. Package size, voltage, feature pin and signalling type are only
                // converted, so they fail only when their converter throws.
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
                // Drive strength is converted against the current DriveStrength list rather than
                // the converter's master list.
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
                // A decimal comma becomes a point so the en-US parse accepts it; a parse error and
                // a zero are both reported as "Invalid Frequency".
                if (parsedPN[ParameterName.Frequency].Contains(","))
                    parsedPN[ParameterName.Frequency] = parsedPN[ParameterName.Frequency].Replace(",", ".");

                // For example, "106,25" becomes "106.25" and parses as 106.25. Text that does not
                // parse is caught here and set to 0, so the finally block reports it together with
                // a real zero.
                try { Frequency = Convert.ToDecimal(parsedPN[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US")); }
                catch (Exception) { Frequency = 0; }
                finally
                {
                    // This exception is thrown inside finally, so the outer catch stores it in
                    // ContentErrors, and the Frequency change is not announced when the value is
                    // 0.
                    if (Frequency == 0) throw new Exception("Invalid Frequency");
                    NotifyPropertyChanged("Frequency");
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
        }

        /// <summary>
        /// The STOE layout: prefix, signalling type, package, stability, "-", voltage, feature pin,
        /// then the frequency with six decimals, for example "IxdaTix9120AI-1D2-25E106.250000".
        /// </summary>
        public override string GeneratePartNumber()
        {
            // The prefix comes from the base GeneratePartNumber. Each option contributes only its
            // Key, in the fixed order Parse expects. The en-US format always writes a decimal
            // point, so 106.25 becomes "106.250000".
            return GeneratePartNumberPrefix() +
                   SelectedSignallingType.Key +
                   SelectedPackageSize.Key +
                   SelectedFrequencyStability.Key +
                   "-" +
                   SelectedSupplyVoltage.Key +
                   SelectedFeaturePin.Key +
                   Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US"));
        }

        public override void Clear()
        {
            // Only the two selections are reset; the FeaturePin and SignallingType lists are kept,
            // and no change notification is raised for them here.
            base.Clear();
            _selectedFeaturePin = new M_DeviceOption();
            _selectedSignallingType = new M_DeviceOption();
        }
    }
}
