/*
 * Extends the base content with two more option groups, signalling type and swing. Each group is
 * kept as a list of offered options plus one selected option. SetOptionLists rebuilds both lists
 * from the records in _buffer after the base lists are built. AllOptionsAreAlright requires both
 * selections on top of the base check, and SelectAllOptionsStopFiltring fills them from a single
 * remaining record. Assigning a selection through its property runs a change hook that calls
 * OptionChanged. Subclass code such as Parse writes the protected fields directly and skips that
 * hook.
 */
using System;
using System.Collections.Generic;
using LibraryCore.Core;
using LibraryCore.Models;
using Wrapper.Helpers;

namespace Wrapper.Core
{
    /// <summary>
    /// Adds the signalling type and the swing, shared by every differential family, to the base
    /// options: their lists, selections and the single-record selection.
    /// </summary>
    public class ContentDifferential : BaseContent
    {
        /// <summary>
        /// Starts as an empty option rather than null because the setter calls IsEqual on the
        /// current value; Clear restores an empty option for the same reason.
        /// </summary>
        protected M_DeviceOption _selectedSignallingType = new M_DeviceOption();
        private List<M_DeviceOption> _signallingType;
        /// <summary>
        /// The getter creates an empty list on first read, so SetOptionLists can call Clear without
        /// a null check; assigning a whole new list raises the change notice.
        /// </summary>
        public List<M_DeviceOption> SignallingType { get { if (_signallingType == null) { _signallingType = new List<M_DeviceOption>(); } return _signallingType; } set { _signallingType = value; NotifyPropertyChanged("SignallingType"); } }
        /// <summary>
        /// An assignment that IsEqual matches to the current selection does nothing: no hook and no
        /// notice. Otherwise the hook runs before the notice, so OptionChanged already sees the new
        /// value.
        /// </summary>
        public M_DeviceOption SelectedSignallingType { get { return _selectedSignallingType; } set { if (!_selectedSignallingType.IsEqual(value)) { _selectedSignallingType = value; OnSignallingTypeChanged(); NotifyPropertyChanged("SelectedSignallingType"); } } }

        protected M_DeviceOption _selectedSwing = new M_DeviceOption();
        private List<M_DeviceOption> _swing;
        public List<M_DeviceOption> Swing { get { if (_swing == null) { _swing = new List<M_DeviceOption>(); } return _swing; } set { _swing = value; NotifyPropertyChanged("Swing"); } }
        public M_DeviceOption SelectedSwing { get { return _selectedSwing; } set { if (!_selectedSwing.IsEqual(value)) { _selectedSwing = value; OnSwingChanged(); NotifyPropertyChanged("SelectedSwing"); } } }

        /// <summary>
        /// Short-circuits: when the base options fail, the two selections are not checked at all.
        /// </summary>
        public override bool AllOptionsAreAlright()
        {
            if (base.AllOptionsAreAlright())
            {
                return CoreFunctions.CheckKeyValuePair(SelectedSignallingType) && CoreFunctions.CheckKeyValuePair(SelectedSwing);
            }
            else
            { return false; }
        }

        /// <summary>
        /// Virtual so a family can react to a new signalling type; by default it only forwards to
        /// OptionChanged.
        /// </summary>
        public virtual void OnSignallingTypeChanged()
        {
            OptionChanged();
        }

        public virtual void OnSwingChanged()
        {
            OptionChanged();
        }

        /// <summary>
        /// Signalling types (the records' output driver types) and swings that some record offers,
        /// in the order of the converter's full lists.
        /// </summary>
        public override void SetOptionLists()
        {
            base.SetOptionLists();
            SignallingType.Clear();
            Swing.Clear();
            List<M_DeviceOption> filtredSignallingType = new List<M_DeviceOption>();
            List<M_DeviceOption> filtredSwing = new List<M_DeviceOption>();
            for (int i = 0; i < _buffer.Count; i++)
            {
                CoreFunctions.TryAddToFilteredCollection(filtredSignallingType, ParameterConverter.ConvertSignallingType(_buffer[i].OutputDriverTypeList));
                CoreFunctions.TryAddToFilteredCollection(filtredSwing, ParameterConverter.ConvertSwing(_buffer[i].SwingList));
            }

            SignallingType = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_SignallingType_List(), filtredSignallingType);
            Swing = CoreFunctions.RemoveExtraElements(ParameterConverter.Get_Swing_List(), filtredSwing);
        }

        /// <summary>
        /// Besides the base selections, picks the signalling type and the swing when the record
        /// allows exactly one; the backing fields are set so no further filtering runs.
        /// </summary>
        public override void SelectAllOptionsStopFiltring(M_PNDeviceOptions dbRecord)
        {
            base.SelectAllOptionsStopFiltring(dbRecord);

            // A record with zero or several driver types leaves the current signalling type
            // untouched; only a single one is taken and marked enabled, and the same holds for
            // swing below.
            if (dbRecord.OutputDriverTypeList.Count == 1)
            {
                _selectedSignallingType = ParameterConverter.ConvertSignallingType(dbRecord.OutputDriverTypeList[0]);
                _selectedSignallingType.IsEnabled = true;
                NotifyPropertyChanged("SelectedSignallingType");
            }

            if (dbRecord.SwingList.Count == 1)
            {
                _selectedSwing = ParameterConverter.ConvertSwing(dbRecord.SwingList[0]);
                _selectedSwing.IsEnabled = true;
                NotifyPropertyChanged("SelectedSwing");
            }
        }

        public override void Clear()
        {
            // Only the two fields are reset here; no change notice is raised for them.
            base.Clear();
            _selectedSignallingType = new M_DeviceOption();
            _selectedSwing = new M_DeviceOption();
        }
    }
}
