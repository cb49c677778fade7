/*
 * Adds a frequency select option to the shared device content. It keeps the list of frequency
 * select choices and the chosen one, and fills that list from the records in _buffer. The choice
 * also takes part in filtering, validation and the generated part number, and Parse reads it back
 * from a part number. Setting the selection through its property calls OnFrequencySelectChanged
 * and so OptionChanged, while Parse, SelectAllOptionsStopFiltring and Clear write the field
 * directly and skip that call. Every override runs its base version first, except FilterOptions
 * and Parse, which replace it entirely.
 */
namespace Wrapper.Core
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Wrapper.Helpers;
    using LibraryCore.Core;
    using LibraryCore.Models;

    /// <summary>
    /// Contains records of wrapper
    /// </summary>
    public class ContentWithFS : BaseContent
    {
        #region Protected Fields
        /// <summary>
        /// Backing field of SelectedFrequencySelect. The setter calls IsEqual on it before storing
        /// a new value, and Clear resets it to a new empty option.
        /// </summary>
        protected M_DeviceOption _selectedFrequencySelect;
        #endregion

        #region Properties
        /// <summary>
        /// Available frequency select options
        /// </summary>
        protected List<LibraryCore.Models.M_DeviceOption> _frequencySelect;

        /// <summary>
        /// Available frequency select options
        /// </summary>
        public List<M_DeviceOption> FrequencySelect
        {
            get
            {
                // An empty list is created on first read, and again after null is assigned, so the
                // getter never hands back null.
                if (_frequencySelect == null)
                    _frequencySelect = new List<LibraryCore.Models.M_DeviceOption>();
                return _frequencySelect;
            }
            set
            {
                _frequencySelect = value;
                NotifyPropertyChanged("FrequencySelect");
            }
        }

        /// <summary>
        /// Selected frequency select option
        /// </summary>
        public M_DeviceOption SelectedFrequencySelect
        {
            get { return _selectedFrequencySelect; }
            set
            {
                // A value is stored only when IsEqual reports it as different.
                // OnFrequencySelectChanged then runs before the change notice, so OptionChanged
                // already sees the new value.
                if (!_selectedFrequencySelect.IsEqual(value))
                {
                    this._selectedFrequencySelect = value;
                    OnFrequencySelectChanged();
                    NotifyPropertyChanged("SelectedFrequencySelect");
                }
            }
        }
        #endregion

        #region Construsctors
        public ContentWithFS()
        { }
        #endregion

        #region Public Methods

        /// <summary>
        /// Method checks if all options are valid.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            // The result is true only when the base options pass and CheckKeyValuePair accepts the
            // selected frequency select; if either fails, it is false.
            if (base.AllOptionsAreAlright())
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedFrequencySelect))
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

        public override void SetOptionLists()
        {
            base.SetOptionLists();
            // The base lists are set first, then the frequency select choices are rebuilt from the
            // current _buffer records; with an empty _buffer nothing is collected.
            this.FrequencySelect.Clear();
            List<M_DeviceOption> filteredFrequencySelect = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(filteredFrequencySelect, ParameterConverter.ConvertFrequencySelect(_buffer[i].FrequencySelectList));
            }
            // The result of RemoveExtraElements, given the full converter list and the collected
            // choices, goes through the property setter, which raises the FrequencySelect notice.
            FrequencySelect = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_FrequencySelect_List(), filteredFrequencySelect);
        }

        public virtual void OnFrequencySelectChanged()
        {
            // Hook run by the SelectedFrequencySelect setter; an override that drops the
            // OptionChanged call also drops the shared reaction to a new selection.
            this.OptionChanged();
        }

        public override void FilterOptions()
        {
            // The record id is emptied first, so no id from an earlier match remains while the
            // options are refiltered.
            _currentDB_RecordID = "";


            // Five selections are each paired with the buffer property they are matched on; the
            // package size selection is not among them.
            List<KeyValuePair<string, string>> filters = new List<KeyValuePair<string, string>>();

            CoreFunctions.AddToFiltringCheck(filters, this.SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            CoreFunctions.AddToFiltringCheck(filters, this.SelectedFrequencySelect, BufferPropertyNames.FrequencySelect);
            CoreFunctions.AddToFiltringCheck(filters, this.SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(filters, this.SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(filters, this.SelectedDriveStrength, BufferPropertyNames.DriveStrength);


            var stockOptionsBuffer = GetFilteredBuffer(filters);

            // Exactly one match selects every option from that record and no match throws
            // DBRowsNotFound. Two or more matches leave the selections as they are.
            if (stockOptionsBuffer.Count == 1)
            {
                SelectAllOptionsStopFiltring(stockOptionsBuffer[0]);
            }
            else if (stockOptionsBuffer.Count == 0)
            {
                throw CoreFunctions.DBRowsNotFound;
            }
        }

        public override void SelectAllOptionsStopFiltring(Wrapper.Helpers.M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            // Frequency select is fixed only when the record lists exactly one. The field is
            // written directly, so OnFrequencySelectChanged and OptionChanged do not run.
            if (dbRecord.FrequencySelectList.Count == 1)
            {
                _selectedFrequencySelect = ParameterConverter.ConvertFrequencySelect(dbRecord.FrequencySelectList[0]);
                _selectedFrequencySelect.IsEnabled = true;
                NotifyPropertyChanged("SelectedFrequencySelect");
              
            }
        }

        public override void Parse(string partnumber)
        {
            // Every field comes from the one dictionary built by ParsePartnumber. Errors from an
            // earlier parse are cleared, so ContentErrors holds only this part number's problems.
            Dictionary<ParameterName, string> parameter = ParseWorker.ParsePartnumber(partnumber);
            ContentErrors.Clear();

            #region Temperature_Range
            // Each field has its own try block, so a bad or missing field, including a missing
            // dictionary key, is recorded and the later fields are still read.
            try
            {
                // The temperature range is kept only if its converted value is in the
                // TemperatureRange list; otherwise TemperatureRange_Exception is recorded.
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(parameter[ParameterName.TemperatureRange])))
                {
                    this._selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(parameter[ParameterName.TemperatureRange]);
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
            #endregion
            #region Drive_Strength
            try
            {
                this._selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, parameter[ParameterName.DriveStrength]);
                NotifyPropertyChanged("SelectedDriveStrength");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Frequency_Stability
            try
            {
                if (CoreFunctions.ListContainsOption(FrequencyStability, ParameterConverter.ConvertFrequencyStability(parameter[ParameterName.FrequencyStability])))
                {
                    this._selectedFrequencyStability = ParameterConverter.ConvertFrequencyStability(parameter[ParameterName.FrequencyStability]);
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
            #endregion
            #region Package_Size
            try
            {
                // Package size is read against the extended package list.
                this._selectedPackageSize = ParameterConverter.ConvertPackageSize(ParameterConverter.Get_PackageSize_Extended_List(), parameter[ParameterName.PackageSize]);
                NotifyPropertyChanged("SelectedPackageSize");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Supply_Voltage
            try
            {
                this._selectedSupplyVoltage = ParameterConverter.ConvertSupplyVoltage(parameter[ParameterName.SupplyVoltage]);
                NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Frequency_Select
            try
            {
                // The field is written directly, so OnFrequencySelectChanged is not run. Unlike
                // temperature range, the value is not checked against the FrequencySelect list.
                this._selectedFrequencySelect = ParameterConverter.ConvertFrequencySelect(parameter[ParameterName.FrequencySelect]);
                NotifyPropertyChanged("SelectedFrequencySelect");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Divider_Before_Frequency
            try
            {
                // The separator before the frequency must be exactly "-"; any other text is
                // recorded as a missing divider.
                if (parameter[ParameterName.DividerBeforeFrequency] != "-")
                {
                    throw new Exception("Missing divider before frequency.");
                }
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Frequency
            try
            {
                // A comma becomes a point before parsing, so "12,5" becomes "12.5" and reads as
                // 12.5.
                if (parameter[ParameterName.Frequency].Contains(","))
                {
                    parameter[ParameterName.Frequency] = parameter[ParameterName.Frequency].Replace(",", ".");
                }
                try
                {
                    this.Frequency = Convert.ToDecimal(parameter[ParameterName.Frequency], CultureInfo.GetCultureInfo("en-US"));
                }
                catch (Exception)
                {
                    // Text that fails to convert becomes 0, which the finally block then reports
                    // as Invalid Frequency.
                    this.Frequency = 0;
                }
                finally
                {
                    // A zero, whether from a failed parse or from text such as "0", throws here;
                    // the outer catch records it, and the notification below is skipped.
                    if (this.Frequency == 0) throw new System.Exception("Invalid Frequency");
                    NotifyPropertyChanged("Frequency");
                }
                
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
        }

        public override string GeneratePartNumber()
        {
            string returnable = null;

            // The frequency select fields are appended to the base part number in this order:
            // package key, stability key, "-", supply voltage key, frequency select key, "-", then
            // the frequency with five decimals in en-US form. For example, 12.5 gives "12.50000".
            returnable = base.GeneratePartNumber();
            returnable += this.SelectedPackageSize.Key +
                     this.SelectedFrequencyStability.Key +
                     "-" + this.SelectedSupplyVoltage.Key +
                     this.SelectedFrequencySelect.Key + "-" +
                     Frequency.ToString("F5", CultureInfo.GetCultureInfo("en-US"));

          
            return returnable;
        }

      

        public override void Clear()
        {
            base.Clear();
            // After the base reset the selection is a new empty option rather than null, which the
            // setter's IsEqual call on this field needs.
            this._selectedFrequencySelect = new M_DeviceOption();
        }
        #endregion
    }
}
