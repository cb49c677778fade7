/*
 * Holds the state that each family's content shares and the steps around it. Derived classes fill
 * the option lists through SetOptionLists, and each real change to a selected option runs
 * FilterOptions through OptionChanged, which stores any thrown exception in ContentErrors instead
 * of letting it leave the setter. GetBuffer finds a field named _buffer on the derived type by
 * reflection and copies each Device row of the family into a new element of it. GetRestrictions
 * and GetDriveStrengths append to lists that the derived class must have created first. Record
 * frequencies are read with the en-US culture, and a Frequency of zero means none is chosen, so
 * every frequency check passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using LibraryCore.DB;
using LibraryCore.Models;

namespace LibraryCore
{
    /// <summary>
    /// What every family's content shares: the five common option lists with their selections, the
    /// frequency and its limits, the errors of the last parse or filter, and the device data.
    /// </summary>
    public abstract class ContentSkeleton : IBehaviour, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by NotifyPropertyChanged with the property's name after an option list is
        /// replaced or a selection changes value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only Clear writes this field here, and it sets it back to empty.
        /// </summary>
        protected string _currentDB_RecordID = "";
        /// <summary>
        /// This list and the next are filled by GetRestrictions and GetDriveStrengths, which append
        /// without clearing, so calling either one twice repeats its entries.
        /// </summary>
        protected List<M_Restriction> _restrictions;
        protected List<M_DriveStrength> _driveStrengthsBuffer;

        /// <summary>
        /// The selections start as empty options with empty key and text, so the setters' IsEqual
        /// has a value to compare against and CheckKeyValuePair reports them as not chosen.
        /// </summary>
        protected M_DeviceOption _selectedSupplyVoltage = new M_DeviceOption();
        protected M_DeviceOption _selectedFrequencyStability = new M_DeviceOption();
        protected M_DeviceOption _selectedTemperatureRange = new M_DeviceOption();
        protected M_DeviceOption _selectedDriveStrength = new M_DeviceOption();
        protected M_DeviceOption _selectedPackageSize = new M_DeviceOption();

        /// <summary>
        /// Each getter creates its list when the field is null, so reading never returns null, even
        /// after a setter has stored null.
        /// </summary>
        private List<M_DeviceOption> _supplyVoltage, _frequencyStability, _temperatureRange, _driveStrength, _packageSize;
        private List<string> _fixedFrequency;
        private List<Exception> _contentErrors;

        public string Family { get; set; }
        public decimal Min { get; set; }
        public decimal Max { get; set; }
        public int LenghtAfterDot { get; set; }
        /// <summary>
        /// Zero means no frequency is chosen: AllOptionsAreAlright is false, and
        /// CheckFrequencyRange and CheckFrequencyList let every record through.
        /// </summary>
        public decimal Frequency { get; set; }

        public List<Exception> ContentErrors
        {
            get { return _contentErrors ?? (_contentErrors = new List<Exception>()); }
        }

        public List<M_DeviceOption> SupplyVoltage
        {
            get { return _supplyVoltage ?? (_supplyVoltage = new List<M_DeviceOption>()); }
            // Replacing a list always raises PropertyChanged, with no comparison, even when the
            // same list is assigned again.
            set { _supplyVoltage = value; NotifyPropertyChanged("SupplyVoltage"); }
        }

        public List<M_DeviceOption> FrequencyStability
        {
            get { return _frequencyStability ?? (_frequencyStability = new List<M_DeviceOption>()); }
            set { _frequencyStability = value; NotifyPropertyChanged("FrequencyStability"); }
        }

        public List<M_DeviceOption> TemperatureRange
        {
            get { return _temperatureRange ?? (_temperatureRange = new List<M_DeviceOption>()); }
            set { _temperatureRange = value; NotifyPropertyChanged("TemperatureRange"); }
        }

        public List<M_DeviceOption> DriveStrength
        {
            get { return _driveStrength ?? (_driveStrength = new List<M_DeviceOption>()); }
            set { _driveStrength = value; NotifyPropertyChanged("DriveStrength"); }
        }

        public List<M_DeviceOption> PackageSize
        {
            get { return _packageSize ?? (_packageSize = new List<M_DeviceOption>()); }
            set { _packageSize = value; NotifyPropertyChanged("PackageSize"); }
        }

        public List<string> FixedFrequency
        {
            get { return _fixedFrequency ?? (_fixedFrequency = new List<string>()); }
            set { _fixedFrequency = value; NotifyPropertyChanged("FixedFrequency"); }
        }

        public M_DeviceOption SelectedSupplyVoltage
        {
            get { return _selectedSupplyVoltage; }
            // A value equal in both key and text does nothing: there is no filtering and no event.
            // Otherwise the new option is stored first so that FilterOptions sees it, and
            // PropertyChanged follows the filtering. For example, ("33","3.3V") over ("33","3.3V")
            // is skipped, while over ("25","2.5V") it stores, filters, then notifies.
            set { if (!_selectedSupplyVoltage.IsEqual(value)) { _selectedSupplyVoltage = value; OnSupplyVoltageChanged(); NotifyPropertyChanged("SelectedSupplyVoltage"); } }
        }

        public M_DeviceOption SelectedFrequencyStability
        {
            get { return _selectedFrequencyStability; }
            set { if (!_selectedFrequencyStability.IsEqual(value)) { _selectedFrequencyStability = value; OnFrequencyStabilityChanged(); NotifyPropertyChanged("SelectedFrequencyStability"); } }
        }

        public M_DeviceOption SelectedTemperatureRange
        {
            get { return _selectedTemperatureRange; }
            set { if (!_selectedTemperatureRange.IsEqual(value)) { _selectedTemperatureRange = value; OnTemperatureRangeChanged(); NotifyPropertyChanged("SelectedTemperatureRange"); } }
        }

        public M_DeviceOption SelectedDriveStrength
        {
            get { return _selectedDriveStrength; }
            set { if (!_selectedDriveStrength.IsEqual(value)) { _selectedDriveStrength = value; OnDriveStrengthChanged(); NotifyPropertyChanged("SelectedDriveStrength"); } }
        }

        public M_DeviceOption SelectedPackageSize
        {
            get { return _selectedPackageSize; }
            set { if (!_selectedPackageSize.IsEqual(value)) { _selectedPackageSize = value; OnPackageSizeChanged(); NotifyPropertyChanged("SelectedPackageSize"); } }
        }

        /// <summary>
        /// The FP part number of the current selections; empty when the family has none.
        /// </summary>
        public string FpPartNumber
        {
            // Built afresh on every read, so it always reflects the current selections.
            get { return GenerateFpPartnumber(); }
        }

        /// <summary>
        /// Each family supplies these steps: reading a part number, re-enabling its options,
        /// building the option lists, and narrowing them to the records that fit the selections.
        /// </summary>
        public abstract void Parse(string partnumber);
        public abstract void Refresh();
        public abstract void SetOptionLists();
        public abstract void FilterOptions();

        /// <summary>
        /// All five hooks default to OptionChanged, so a family that overrides one decides whether
        /// that change still filters.
        /// </summary>
        public virtual void OnSupplyVoltageChanged() { OptionChanged(); }
        public virtual void OnFrequencyStabilityChanged() { OptionChanged(); }
        public virtual void OnTemperatureRangeChanged() { OptionChanged(); }
        public virtual void OnDriveStrengthChanged() { OptionChanged(); }
        public virtual void OnPackageSizeChanged() { OptionChanged(); }

        /// <summary>
        /// Filters the records again after a selection changed; a failure, such as no record left,
        /// goes into ContentErrors.
        /// </summary>
        protected void OptionChanged()
        {
            try
            {
                // The exception is kept, not rethrown, so the calling setter still goes on to
                // raise PropertyChanged.
                FilterOptions();
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            // With no listener attached, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Writes the backing fields directly, so neither filtering nor PropertyChanged runs. The
        /// option lists, the record lists and Min, Max and LenghtAfterDot stay as they are.
        /// </summary>
        public virtual void Clear()
        {
            _selectedSupplyVoltage = new M_DeviceOption();
            _selectedFrequencyStability = new M_DeviceOption();
            _selectedTemperatureRange = new M_DeviceOption();
            _selectedDriveStrength = new M_DeviceOption();
            _selectedPackageSize = new M_DeviceOption();
            Frequency = 0;
            ContentErrors.Clear();
            _currentDB_RecordID = "";
        }

        /// <summary>
        /// Every common option is chosen and a frequency is set; whether the frequency fits is
        /// decided by the records through CheckFrequencyRange and CheckFrequencyList.
        /// </summary>
        public virtual bool AllOptionsAreAlright()
        {
            // For example, all five options holding a key and text with Frequency 50 gives true;
            // an option with key "I" but empty text, or a Frequency of 0, gives false.
            return Core.CoreFunctions.CheckKeyValuePair(SelectedSupplyVoltage)
                && Core.CoreFunctions.CheckKeyValuePair(SelectedFrequencyStability)
                && Core.CoreFunctions.CheckKeyValuePair(SelectedTemperatureRange)
                && Core.CoreFunctions.CheckKeyValuePair(SelectedDriveStrength)
                && Core.CoreFunctions.CheckKeyValuePair(SelectedPackageSize)
                && Frequency != 0;
        }

        /// <summary>
        /// Family, revision "A", temperature range and drive strength: the prefix every family's
        /// part number starts with.
        /// </summary>
        public virtual string GeneratePartNumber()
        {
            // For example, family "X" with temperature key "I" and drive strength key "-" gives
            // "XAI-".
            return Family + "A" + SelectedTemperatureRange.Key + SelectedDriveStrength.Key;
        }

        protected virtual string GenerateFpPartnumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// A record's "min-max" range: true while no frequency is chosen, else whether it lies within.
        /// </summary>
        public bool CheckFrequencyRange(string range)
        {
            if (Frequency == 0)
                return true;
            // For example, "1-100" with Frequency 50 splits into 1 and 100 and passes. Both bounds
            // are inclusive, so 100 also passes. Text after a second dash is ignored, and a range
            // without a dash throws IndexOutOfRangeException.
            string[] limits = range.Split('-');
            return Frequency >= ToDecimal(limits[0]) && Frequency <= ToDecimal(limits[1]);
        }

        /// <summary>
        /// A record's "a;b;c" list: true while no frequency is chosen, else whether it holds it.
        /// </summary>
        public bool CheckFrequencyList(string list)
        {
            if (Frequency == 0)
                return true;
            // Entries are compared as numbers, so "133.33" matches a Frequency of 133.330. An
            // entry that is not a number throws FormatException.
            foreach (string frequency in list.Split(Core.CoreFunctions.ListDivider))
            {
                if (ToDecimal(frequency) == Frequency)
                    return true;
            }
            return false;
        }

        private static decimal ToDecimal(string value)
        {
            // en-US fixes the point as the decimal mark whatever the thread's culture is. Trim
            // drops spaces around list entries such as " 25".
            return Convert.ToDecimal(value.Trim(), CultureInfo.GetCultureInfo("en-US"));
        }

        /// <summary>
        /// Fills the content's _buffer with one element per Device row of the family: each public
        /// field of the element takes the column of the same name.
        /// </summary>
        public void GetBuffer(string family, bool clear)
        {
            FieldInfo bufferField = null;
            // Walks from the runtime type up through its base types, asking each only for a field
            // it declares itself, so a private _buffer on a base class is still found. The match
            // nearest the derived type wins.
            for (Type type = GetType(); bufferField == null && type != null; type = type.BaseType)
                bufferField = type.GetField("_buffer", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);

            IList buffer = (IList)bufferField.GetValue(this);
            // _buffer must be a generic list; its first type argument is the element type created
            // for each row.
            Type recordType = bufferField.FieldType.GetGenericArguments()[0];
            // Without clear, the rows are appended after whatever the buffer already holds.
            if (clear)
                buffer.Clear();

            foreach (DataRow row in DeviceDatabase.GetRows("Device", family))
            {
                // The element type needs a public parameterless constructor.
                object record = Activator.CreateInstance(recordType);
                // Only public fields are filled. A List<string> field takes the column split at
                // ListDivider, or an empty list when the column is absent. A string field takes
                // the column text only when it is present, so an absent or null column leaves the
                // field's initial value. Fields of other types are skipped.
                foreach (FieldInfo field in recordType.GetFields())
                {
                    if (field.FieldType == typeof(List<string>))
                        field.SetValue(record, DeviceDatabase.GetList(row, field.Name));
                    else if (field.FieldType == typeof(string) && DeviceDatabase.GetString(row, field.Name) != null)
                        field.SetValue(record, DeviceDatabase.GetString(row, field.Name));
                }
                buffer.Add(record);
            }
        }

        public void GetRestrictions(string family)
        {
            // Each Restriction row of the family adds one entry; a missing column gives an empty
            // list.
            foreach (DataRow row in DeviceDatabase.GetRows("Restriction", family))
            {
                M_Restriction restriction = new M_Restriction();
                restriction.FrequencyStability = DeviceDatabase.GetList(row, "FrequencyStability");
                restriction.TemperatureRange = DeviceDatabase.GetList(row, "TemperatureRange");
                _restrictions.Add(restriction);
            }
        }

        public void GetDriveStrengths()
        {
            // Null as the family takes every DriveStrength row, whatever family it names.
            foreach (DataRow row in DeviceDatabase.GetRows("DriveStrength", null))
            {
                M_DriveStrength driveStrength = new M_DriveStrength();
                driveStrength.Key = DeviceDatabase.GetString(row, "Key");
                driveStrength.Value = DeviceDatabase.GetString(row, "Value");
                _driveStrengthsBuffer.Add(driveStrength);
            }
        }
    }
}
