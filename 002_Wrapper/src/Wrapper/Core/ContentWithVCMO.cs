/*
 * Extends BaseContent with a VCMO option, placed after the supply voltage in the part number, in
 * the same way ContentWithPin adds a feature pin. SetOptionLists builds the base lists and then
 * the VCMO choices from the same records. FilterOptions sends the five current selections to
 * GetFilteredBuffer and reacts to the match count. Parse fills the selections from a part number
 * and gathers per-field failures in ContentErrors. GeneratePartNumber rebuilds the text with the
 * VCMO code between voltage and frequency.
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
    public class ContentWithVCMO : BaseContent
    {
        protected M_DeviceOption _selectedVCMO;
        protected List<M_DeviceOption> _vcmo;

        /// <summary>
        /// Returns an empty list on first read, so Clear in SetOptionLists always has a list to
        /// work on.
        /// </summary>
        public List<M_DeviceOption> VCMO
        {
            get
            {
                if (_vcmo == null)
                {
                    _vcmo = new List<M_DeviceOption>();
                }
                return _vcmo;
            }
            set
            {
                _vcmo = value;
                NotifyPropertyChanged("VCMO");
            }
        }

        public M_DeviceOption SelectedVCMO
        {
            get { return _selectedVCMO; }
            // Only a value that IsEqual reports as different is stored. OnVCMOChanged, and through
            // it OptionChanged, runs after the store and before the property notice.
            set
            {
                if (!_selectedVCMO.IsEqual(value))
                {
                    _selectedVCMO = value;
                    OnVCMOChanged();
                    NotifyPropertyChanged("SelectedVCMO");
                }
            }
        }

        /// <summary>
        /// Fails if either the base checks fail or CheckKeyValuePair rejects the selected VCMO.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                if (CoreFunctions.CheckKeyValuePair(SelectedVCMO))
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

        public virtual void OnVCMOChanged()
        {
            OptionChanged();
        }

        public override void SetOptionLists()
        {
            List<M_DeviceOption> tempCollection = null;
            // Base lists come first; VCMO choices are then taken from the same loaded records.
            base.SetOptionLists();
            VCMO.Clear();
            tempCollection = new List<M_DeviceOption>();
            
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(tempCollection, ParameterConverter.ConvertVCMO(_buffer[i].VCMOList));
            }

            // The VCMO choices are the result of RemoveExtraElements on the full VCMO list and the
            // values gathered from the records.
            VCMO = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_VCMO_List(), tempCollection);
        }

        public override void FilterOptions()
        {
            List<KeyValuePair<string, string>> selectedOptions = null;
            List<M_PNDeviceOptions> filtredBuffer = null;
            // Reset so that a stale id does not survive a run that no longer narrows to one
            // record.
            _currentDB_RecordID = "";
            // dodawanie wybranych opcji do listy
            selectedOptions = new List<KeyValuePair<string, string>>();

            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedSupplyVoltage, BufferPropertyNames.Voltage);
            // The VCMO selection is checked against the record field named by
            // BufferPropertyNames.VCMO.
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedVCMO, BufferPropertyNames.VCMO);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedTemperatureRange, BufferPropertyNames.TemperatureRange);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedFrequencyStability, BufferPropertyNames.FrequencyStability);
            CoreFunctions.AddToFiltringCheck(selectedOptions, SelectedDriveStrength, BufferPropertyNames.DriveStrength);

            
            
            // filtrowanie danych z buforu
            filtredBuffer = GetFilteredBuffer(selectedOptions);
            // One match fills in that record's single-valued choices. Several matches leave
            // selections alone. None throws DBRowsNotFound.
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
            base.SelectAllOptionsStopFiltring(dbRecord);
            // The VCMO is picked only when the record offers exactly one.
            if (dbRecord.VCMOList.Count == 1)
            {
                _selectedVCMO = ParameterConverter.ConvertVCMO(dbRecord.VCMOList[0]);
                _selectedVCMO.IsEnabled = true;
                NotifyPropertyChanged("SelectedVCMO");
            }
        }

        /// <summary>
        /// Every field is guarded separately, and each failure is added to ContentErrors, which was
        /// emptied at the start. Missing dictionary keys surface there as KeyNotFoundException.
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
            #region VCMO
            try
            {

                // The VCMO code is converted with no check against the offered VCMO list.
                _selectedVCMO = ParameterConverter.ConvertVCMO(pnDictionary[ParameterName.VCMO]);
                NotifyPropertyChanged("SelectedVCMO");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion VCMO
            #region dividerBeforeFrequency
            try
            {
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
                // Commas become dots before en-US parsing, so "8,25" is read as 8.25.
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
                    // In finally, so both an unparsable value and an explicit zero end as "Invalid
                    // Frequency" in ContentErrors, without a Frequency notice.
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
            // Layout: prefix, package, stability, "-", voltage, VCMO, "-", frequency with five
            // en-US decimals. For example, 8.25 is written as "8.25000".
            val += SelectedPackageSize.Key +
                    SelectedFrequencyStability.Key +
                    "-" +
                    SelectedSupplyVoltage.Key +
                    SelectedVCMO.Key +
                    "-" +
                    frequency.ToString("F5", CultureInfo.GetCultureInfo("en-US"));
            return val;
        }

        public override void Clear()
        {
            base.Clear();
            // After the base reset, the VCMO becomes an empty option rather than null.
            _selectedVCMO = new M_DeviceOption();
        }
    }
}
