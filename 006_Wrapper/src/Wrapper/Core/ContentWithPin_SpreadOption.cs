/*
 * Adds a spread option choice to the pin-based part-number content and keeps it in step with the
 * record buffer. SetOptionLists rebuilds the feature pin and spread option lists from every record
 * in _buffer. FilterOptions narrows the buffer by the current selections, and on a single match
 * SelectAllOptionsStopFiltring copies that record's single-valued options into the selections.
 * Parse turns a part-number string into the selected fields, and GeneratePartNumber turns them
 * back into a string; Parse collects every failed field in ContentErrors instead of stopping at
 * the first one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    public class ContentWithPin_SpreadOption : ContentWithPin
    {
        #region members
        /// <summary>
        /// Holds the current spread option. Clear sets it to a new M_DeviceOption. Parse and
        /// SelectAllOptionsStopFiltring write this field directly, so on those paths
        /// OnSpreadOptionChanged is never called.
        /// </summary>
        protected M_DeviceOption _selectedSpreadOption;
        protected List<M_DeviceOption> _spreadOption;
        #endregion
        #region properties
        public List<M_DeviceOption> SpreadOption
        {
            // The list is created empty on first read, so SetOptionLists can call Clear before any
            // list has been assigned. Only assigning a new list raises the change notification;
            // clearing it does not.
            get { if (_spreadOption == null) { _spreadOption = new List<M_DeviceOption>(); } return _spreadOption; }
            set { _spreadOption = value; NotifyPropertyChanged("SpreadOption"); }
        }

        public M_DeviceOption SelectedSpreadOption
        {
            get { return _selectedSpreadOption; }
            set
            {
                // Setting an option that IsEqual reports as equal does nothing: no change handler
                // runs and no notification is raised. The comparison is made on the current value,
                // which Clear keeps non-null.
                if (_selectedSpreadOption.IsEqual(value) == false)
                {
                    // The field is stored before OnSpreadOptionChanged runs, so OptionChanged
                    // already sees the new choice. The binding notification comes last.
                    _selectedSpreadOption = value;

                    OnSpreadOptionChanged();

                    NotifyPropertyChanged("SelectedSpreadOption");
                }
            }
        }
        #endregion
        public ContentWithPin_SpreadOption()
            : base()
        {
        }
        public override bool AllOptionsAreAlright()
        {
            // Returns true only when the base checks pass and CheckKeyValuePair accepts the
            // selected spread option. If the base check fails, the result is false and the spread
            // option is not checked.
            if (base.AllOptionsAreAlright())
                if (CoreFunctions.CheckKeyValuePair(SelectedSpreadOption))
                    return true;
                else
                    return false;
            return false;
        }

        /// <summary>
        /// Action when the Spread Option is changed
        /// </summary>
        public virtual void OnSpreadOptionChanged()
        {
            // This virtual hook forwards to the shared OptionChanged handler.
            // ContentWithSpreadOption_SpreadType inherits it unchanged.
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            // The base lists are built first. This override then rebuilds only the feature pin and
            // spread option lists.
            base.SetOptionLists();

            // reset lists
            FeaturePin.Clear();
            SpreadOption.Clear();
       
            // prepare temporary lists
            List<M_DeviceOption> filtLstFeature = new List<M_DeviceOption>();
            List<M_DeviceOption> filtLstSpreadOption = new List<M_DeviceOption>();

            // Each buffered record adds its converted feature pin and spread option values to the
            // temporary collections through TryAddToFilteredCollection.
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(filtLstFeature, ParameterConverter.ConvertFeaturePin(_buffer[i].FeaturePinList));
                CoreFunctions.TryAddToFilteredCollection(filtLstSpreadOption, ParameterConverter.ConvertSpreadOption(_buffer[i].SpreadOptionList));
            }

            // filling the final lits
            FeaturePin = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FeaturePin_List(), filtLstFeature);
            // Each final list is obtained by passing the full list from ParameterConverter to
            // RemoveExtraElements together with the values collected from the buffer. The spread
            // option uses the CS list.
            SpreadOption = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadOption_List_CS(), filtLstSpreadOption); 
        }

        /// <summary>
        /// Builds key/value pairs from seven selections and keeps the buffer records that match
        /// them, then acts on the match count. One record fills in the remaining selections, no
        /// record throws DBRowsNotFound, and several records leave the selections as they are.
        /// </summary>
        public override void FilterOptions()
        {
            // fill filter list e.g. [Family][Supply Voltage][Package Size]
            List<KeyValuePair<string, string>> filtList = null;


            List<M_PNDeviceOptions> lastFilt = null; // buffer for filtered from cycle

            // restart the currentID. Will be set in the cycle SelectAllOptionsStopFiltering() method.
            _currentDB_RecordID = "";

            // fill filter list
            filtList = new List<KeyValuePair<string, string>>();
            CoreFunctions.AddToFiltringCheck(filtList, SelectedRevisionLetter, BufferPropertyNames.RevisionLetter);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedSpreadOption, BufferPropertyNames.SpreadOption);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            // firstly, try to get filtered records
            lastFilt = GetFilteredBuffer(filtList);

            // if exactly one options are available
            if (lastFilt.Count == 1)
            {
                SelectAllOptionsStopFiltring(lastFilt[0]); // set all options into one
            }
            else if (lastFilt.Count == 0) // no option were found
            {
                // The exception object comes from CoreFunctions and propagates out of
                // FilterOptions to its caller.
                throw CoreFunctions.DBRowsNotFound;
            }
        }

        /// <summary>
        /// This method select all options according to the record datasheet
        /// </summary>
        /// <param name="dbRecord"> the databasse record </param>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // The base copies its own single-valued options first. Feature pin and spread option
            // are then set only where the record holds exactly one value, so a record with several
            // values leaves the current choice in place.
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.FeaturePinList.Count == 1)
            {
                // The field is written directly and bypasses the property setter, so OptionChanged
                // is not triggered. The notification below still updates bindings.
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

        /// <summary>
        /// This method translate the partnumber into particular parameters
        /// </summary>
        /// <param name="partnumber"></param>
        public override void Parse(string partnumber)
        {
            // Every field is parsed on its own in a separate try block. A missing dictionary key
            // or a bad value adds one exception to ContentErrors, and parsing continues with the
            // next field. Fields are written directly and notified, without the OnXChanged hooks.
            Dictionary<ParameterName, string> partnumberParameters = ParseWorker.ParsePartnumber(partnumber);

            // Errors from any earlier parse are dropped first, so ContentErrors describes only
            // this part number.
            ContentErrors.Clear();
            try
            {
                // Revision letter, temperature range and frequency stability must also appear in
                // their current option lists. If the converted value is not in the list, the
                // converter's exception is thrown and the catch records it.
                if (CoreFunctions.ListContainsOption(RevisionLetter, ParameterConverter.ConvertRevisionLetter(partnumberParameters[ParameterName.RevisionLetter])))
                {
                    _selectedRevisionLetter = ParameterConverter.ConvertRevisionLetter(partnumberParameters[ParameterName.RevisionLetter]);
                    NotifyPropertyChanged("SelectedRevisionLetter");
                }
                else
                {
                    throw ParameterConverter.RevisionLetter_Exception;
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(partnumberParameters[ParameterName.TemperatureRange])))
                {
                    _selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(partnumberParameters[ParameterName.TemperatureRange]);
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
            try 
            {
                // Drive strength is converted against the current DriveStrength list and is not
                // checked by a separate list test.
                _selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, partnumberParameters[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength"); 
            }
            catch (Exception ex) 
            { 
                ContentErrors.Add(ex); 
            }
            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(partnumberParameters[ParameterName.FrequencyStability])))
                {
                    _selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(partnumberParameters[ParameterName.FrequencyStability]);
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
            try
            {
                // Package size, supply voltage, feature pin and spread option are taken straight
                // from their converters and are not checked against the option lists. An error is
                // recorded only when a converter throws or the key is missing.
                _selectedPackageSize = ParameterConverter.ConvertPackageSize(partnumberParameters[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(partnumberParameters[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedFeaturePin = ParameterConverter.ConvertFeaturePin(partnumberParameters[ParameterName.FeaturePin]);
                NotifyPropertyChanged("SelectedFeaturePin");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                _selectedSpreadOption = ParameterConverter.ConvertSpreadOption(partnumberParameters[ParameterName.SpreadOption]);
                NotifyPropertyChanged("SelectedSpreadOption");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // The divider must be exactly "-". Any other text records an error, and the
                // frequency is still parsed afterwards.
                if (partnumberParameters[ParameterName.DividerBeforeFrequency] != "-")
                {
                    throw new Exception("Missing divider before frequency.");
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // A decimal comma is turned into a dot so the en-US parse below accepts it. For
                // example, "25,5" becomes "25.5", which parses to 25.5.
                if (partnumberParameters[ParameterName.Frequency].Contains(","))
                {
                    partnumberParameters[ParameterName.Frequency] = partnumberParameters[ParameterName.Frequency].Replace(",", ".");
                }

                try
                {
                    Frequency = System.Convert.ToDecimal(partnumberParameters[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    // Text that cannot be parsed falls back to 0, so the finally block handles it
                    // the same way as a zero frequency.
                    Frequency = 0;
                }
                finally
                {
                    // A zero value, whether parsed or from the fallback, throws from the finally
                    // block into the outer catch. "Invalid Frequency" is then recorded and the
                    // notification is skipped. An input of "0" is rejected the same way.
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

        /// <summary>
        /// This method generates the partnumber from the selected parameters
        /// </summary>
        /// <returns> the full partnumber string </returns>
        public override string GeneratePartNumber()
        {
            // Appends the option keys to the base prefix in a fixed order, with two "-" dividers,
            // and ends with the frequency at five decimals in en-US format; for example, 25 gives
            // "25.00000". Parse expects the "-" divider before the frequency.
            string part = GeneratePartNumberPrefix();

            part += (SelectedPackageSize.Key
                    + SelectedFrequencyStability.Key
                    + "-"
                    + SelectedSupplyVoltage.Key
                    + SelectedFeaturePin.Key
                    + SelectedSpreadOption.Key
                    + "-"
                    + Frequency.ToString("F5", CultureInfo.GetCultureInfo("en-US")));

            return part;
        }

        public override void Clear()
        {
            base.Clear();
            // After the base reset, the spread option becomes a new empty M_DeviceOption rather
            // than null. This way, reads of SelectedSpreadOption.Key and the setter's comparison
            // always have an object to work on.
            _selectedSpreadOption = new M_DeviceOption();
        }
    }
}
