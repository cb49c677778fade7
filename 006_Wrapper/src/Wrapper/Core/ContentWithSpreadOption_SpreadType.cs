/*
 * Extends the spread option content with a spread type selection that decides which table the
 * spread option is read from. Keys "-", "H" and "R" use the CS converter and list, while keys "D",
 * "G" and "Q" use the DS ones. SetOptionLists, FilterOptions, SelectAllOptionsStopFiltring and
 * Parse all repeat this choice, so the spread type has to be set before the spread option is
 * converted. FilterOptions and Parse replace the parent versions instead of extending them, while
 * the other overrides call their base first. The family name is passed to spread type conversion
 * and, for IxdaTix9025, also controls whether the first spread option is enabled.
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
    public class ContentWithSpreadOption_SpreadType : ContentWithPin_SpreadOption
    {
        #region members
        /// <summary>
        /// Holds the current spread type. Its Key selects the spread option table in filtering,
        /// record selection and parsing. Clear sets it to a new, empty M_DeviceOption.
        /// </summary>
        protected M_DeviceOption _selectedSpreadType;
        protected List<M_DeviceOption> _spreadType;
        #endregion
        #region properties
        public List<M_DeviceOption> SpreadType 
        {
            // Created lazily like SpreadOption, so SetOptionLists and Refresh can use it before
            // any list has been assigned.
            get { if (_spreadType == null) { _spreadType = new List<M_DeviceOption>(); } return _spreadType; }
            set { _spreadType = value; NotifyPropertyChanged("SpreadType"); }
        }

        public M_DeviceOption SelectedSpreadType
        {
            get { return _selectedSpreadType; }
            // Follows the same pattern as SelectedSpreadOption: an equal value has no effect;
            // otherwise the value is stored, OnSpreadTypeChanged is called and then a notification
            // is raised. This setter does not rebuild SpreadOption itself; FilterOptions does
            // that.
            set { if (_selectedSpreadType.IsEqual(value) == false) { _selectedSpreadType = value; OnSpreadTypeChanged(); NotifyPropertyChanged("SelectedSpreadType"); } }
        }
        #endregion
        public ContentWithSpreadOption_SpreadType()
            : base()
        { 
        }

        public override bool AllOptionsAreAlright()
        {
            // Adds the spread type check on top of the inherited checks, which already cover the
            // spread option. If a base check fails, the result is false before the spread type is
            // checked.
            if (base.AllOptionsAreAlright())
                if (CoreFunctions.CheckKeyValuePair(SelectedSpreadType))
                    return true;
                else
                    return false;      
            return false;
        }

        /// <summary>
        /// Action when the Spread Type is changed
        /// </summary>
        public virtual void OnSpreadTypeChanged()
        {
           // Forwards to the shared OptionChanged handler, in the same way as
           // OnSpreadOptionChanged.
           OptionChanged();
        }

        public override void SetOptionLists()
        {
            // The parent run already fills FeaturePin and a SpreadOption built from the CS list.
            // This override then builds SpreadType and recomputes SpreadOption from the buffer,
            // again with the CS list.
            base.SetOptionLists();

            // reset lists
            SpreadType.Clear();

            // prepare temporary lists
            List<M_DeviceOption> filtLstSpreadType = new List<M_DeviceOption>();
            List<M_DeviceOption> filtLstSpreadOption = new List<M_DeviceOption>();

            for (int i = 0; i < _buffer.Count; i++)
            {
                // Spread type conversion is given the Family here, as in the parse and single-record
                // paths.
                CoreFunctions.TryAddToFilteredCollection(filtLstSpreadType, ParameterConverter.ConvertSpreadType(_buffer[i].SpreadTypeList, Family));
                CoreFunctions.TryAddToFilteredCollection(filtLstSpreadOption, ParameterConverter.ConvertSpreadOption(_buffer[i].SpreadOptionList));
            }

            // filling the final lits
            SpreadType = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadType_List(Family), filtLstSpreadType);
            // SpreadOption is rebuilt from the CS list whatever spread type is selected.
            // FilterOptions switches it to the DS list when the spread type is "D", "G" or "Q".
            SpreadOption = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadOption_List_CS(), filtLstSpreadOption);
        }

        /// <summary>
        /// Replaces the parent's filtering. Eight selections, now including the spread type, narrow
        /// the buffer. SpreadOption is then rebuilt for the selected spread type, and its first
        /// entry is enabled or disabled. Unlike the parent, no match throws nothing and leaves the
        /// selections alone, while a single match fills them in.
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
            CoreFunctions.AddToFiltringCheck(filtList, SelectedSpreadOption, BufferPropertyNames.SpreadOption);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedSpreadType, BufferPropertyNames.SpreadType);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedFeaturePin, BufferPropertyNames.FeaturePin);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedPackageSize, BufferPropertyNames.PackageSize);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedDriveStrength, BufferPropertyNames.DriveStrength);
            CoreFunctions.AddToFiltringCheck(filtList, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);

            // firstly, try to get filtered records
            lastFilt = GetFilteredBuffer(filtList);

            // prepared spread number lists
            if ((SelectedSpreadType.Key == "-") || (SelectedSpreadType.Key == "H") || (SelectedSpreadType.Key == "R"))
            {
                // The rebuilt list is built from every record in _buffer, not from the filtered
                // lastFilt. A spread type key outside both groups leaves SpreadOption as it was.
                SpreadOption.Clear();

                List<M_DeviceOption> filtLstSpreadOption = new List<M_DeviceOption>();
                for (int i = 0; i < _buffer.Count; i++)                
                    CoreFunctions.TryAddToFilteredCollection(filtLstSpreadOption, ParameterConverter.ConvertSpreadOption(_buffer[i].SpreadOptionList));                 

                SpreadOption = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadOption_List_CS(), filtLstSpreadOption);
            }
            else if ((SelectedSpreadType.Key == "D") || (SelectedSpreadType.Key == "G") || (SelectedSpreadType.Key == "Q"))
            {
                // Down spread types read the same records through ConvertSpreadOption_DS and use
                // the DS list as the full list.
                SpreadOption.Clear();

                List<M_DeviceOption> filtLstSpreadOption = new List<M_DeviceOption>();
                for (int i = 0; i < _buffer.Count; i++)
                    CoreFunctions.TryAddToFilteredCollection(filtLstSpreadOption, ParameterConverter.ConvertSpreadOption_DS(_buffer[i].SpreadOptionList));

                SpreadOption = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SpreadOption_List_DS(), filtLstSpreadOption);
            }

            // only for IxdaTix9025 disable the first spread option unless the spread type is "-"
            if ((SelectedSpreadType.Key != "-") && (Family == "IxdaTix9025"))
            {
                    // For IxdaTix9025 the first spread option is enabled only when the spread type is
                    // "-".
                    SpreadOption[0].IsEnabled = false;
            }
            else 
            {
                // In every other case the first entry is enabled again, so switching the spread
                // type back to "-" undoes the disable. Both branches index SpreadOption[0], so the
                // list needs at least one entry.
                SpreadOption[0].IsEnabled = true;   
            }
            
            // if exactly one options are available
            if (lastFilt.Count == 1)
            {
                // Unlike the parent FilterOptions, no match does not throw an exception here.
                SelectAllOptionsStopFiltring(lastFilt[0]); // set all options into one
            }       
        }

        /// <summary>
        /// This method select all options according to the record datasheet 
        /// </summary>
        /// <param name="dbRecord"> the databasse record </param>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            // The parent chain runs first and may already set a spread option from the CS table.
            // The spread type is set next, so the checks below read the record's own type.
            base.SelectAllOptionsStopFiltring(dbRecord);

            if (dbRecord.SpreadTypeList.Count == 1)
            {
                // Converted with Family, as in SetOptionLists and Parse, and written to the field,
                // so OnSpreadTypeChanged is not raised.
                _selectedSpreadType = ParameterConverter.ConvertSpreadType(dbRecord.SpreadTypeList[0], Family);

                _selectedSpreadType.IsEnabled = true;
                NotifyPropertyChanged("SelectedSpreadType");
            }

            // When the record has a single spread option, the parent's CS conversion is redone
            // with the table that matches the spread type. For a spread type key outside both
            // groups, the parent's value stays.
            if (dbRecord.SpreadOptionList.Count == 1)
            {
                if ((SelectedSpreadType.Key == "-") || (SelectedSpreadType.Key == "H") || (SelectedSpreadType.Key == "R"))
                {
                    _selectedSpreadOption = ParameterConverter.ConvertSpreadOption(dbRecord.SpreadOptionList[0]);

                    _selectedSpreadOption.IsEnabled = true;
                    NotifyPropertyChanged("SelectedSpreadOption");
                }
                // down spread
                else if ((SelectedSpreadType.Key == "D") || (SelectedSpreadType.Key == "G") || (SelectedSpreadType.Key == "Q"))
                {
                    _selectedSpreadOption = ParameterConverter.ConvertSpreadOption_DS(dbRecord.SpreadOptionList[0]);
 
                    _selectedSpreadOption.IsEnabled = true;
                    NotifyPropertyChanged("SelectedSpreadOption");
                }
            }
        }

        /// <summary>
        /// This method translate the partnumber into particular parameters
        /// </summary>
        /// <param name="partnumber"></param>
        public override void Parse(string partnumber)
        {
            // Replaces the parent's Parse rather than extending it. No divider before the
            // frequency is checked, which matches GeneratePartNumber here since it writes none,
            // and the spread type field is added. Each field still sits in its own try block, and
            // errors collect in ContentErrors.
            Dictionary<ParameterName, string> partnumberParameters = ParseWorker.ParsePartnumber(partnumber);

            ContentErrors.Clear();
            try
            {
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
                // The spread type is parsed before the spread option, whose converter depends on
                // it: a down spread type takes the down spread table.
                _selectedSpreadType = ParameterConverter.ConvertSpreadType(partnumberParameters[ParameterName.SpreadType], Family);
                NotifyPropertyChanged("SelectedSpreadType");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // If the spread type failed to parse, SelectedSpreadType keeps its previous value,
                // and that value picks the table. Any key other than "D", "G" or "Q" uses the CS
                // converter.
                if ((SelectedSpreadType.Key == "D") || (SelectedSpreadType.Key == "G") || (SelectedSpreadType.Key == "Q"))
                    _selectedSpreadOption = ParameterConverter.ConvertSpreadOption_DS(partnumberParameters[ParameterName.SpreadOption]);
                else
                    _selectedSpreadOption = ParameterConverter.ConvertSpreadOption(partnumberParameters[ParameterName.SpreadOption]);
                NotifyPropertyChanged("SelectedSpreadOption");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            try
            {
                // Frequency handling is the same as in the parent: a comma becomes a dot, the text
                // is parsed as en-US, and zero or text that cannot be parsed is recorded as
                // "Invalid Frequency".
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
                    Frequency = 0;
                }
                finally
                {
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
            string part = GeneratePartNumberPrefix();

            // Unlike the parent, the keys are joined without "-" dividers, and the spread type
            // comes between frequency stability and supply voltage. The frequency has six
            // decimals; for example, 25 gives "25.000000".
            part += (SelectedPackageSize.Key
                    + SelectedFrequencyStability.Key
                    + SelectedSpreadType.Key
                    + SelectedSupplyVoltage.Key
                    + SelectedFeaturePin.Key
                    + SelectedSpreadOption.Key
                    + Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US")));

            return part;
        }

        public override void Clear()
        {
            // base.Clear already resets the spread option through the parent, so only the spread
            // type is reset here.
            base.Clear();
            _selectedSpreadType = new M_DeviceOption();
        }

        /// <summary>
        ///  Refreshes the options and enables all spread types
        /// </summary>
        public override void Refresh()
        {
            // After the base refresh, every entry in SpreadType is enabled again.
            base.Refresh();

            for (int i = 0; i < SpreadType.Count; i++)
                SpreadType[i].IsEnabled = true;
        }
    }   
} 
