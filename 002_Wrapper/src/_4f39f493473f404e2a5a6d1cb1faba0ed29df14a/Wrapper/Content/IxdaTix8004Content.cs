/*
 * Sets up the single shared content object for the IxdaTix8004 family and reads its part numbers.
 * The private constructor fixes the family name, a frequency range of 125 to 150, five decimals
 * and the base package list. GetObjectInstance creates that object on first use and gives the same
 * one to every later caller, so all callers share its selections and ContentErrors. Parse fills
 * the selections from a part number, including a feature pin, and records a failure for each bad
 * field instead of stopping.
 */
namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content
{
    using LibraryCore;
    using LibraryCore.Core;
    using System;
    using System.Collections.Generic;
    using global::Wrapper.Core;
    using global::Wrapper.Helpers;

    /// <summary>
    /// Singleton content for the IxdaTix8004 family, built on ContentWithPin, with a frequency range of
    /// 125 to 150 and five decimal places.
    /// </summary>
    public class IxdaTix8004Content : ContentWithPin
    {
        #region Static Variables
        /// <summary>
        /// Holds the one object that GetObjectInstance returns.
        /// </summary>
        private static IBehaviour _instance;
        #endregion

        #region Constructors
        private IxdaTix8004Content()
        {
            Family = "IxdaTix8004";
            decimal Max, Min;

            // The range bounds and the five-decimal length are set before Initialize is called.
            Min = 125;
            Max = 150;

            base.Min = (decimal)Min;
            base.Max = Max;

            base.LenghtAfterDot = 5;

            base.Initialize();
            // The base package list is assigned after Initialize.
            base.PackageSize = ParameterConverter.Get_PackageSize_Base_List();
        }
        #endregion


        #region StaticMethods
        public static IBehaviour GetObjectInstance()
        {
            // The object is built on the first call only; later calls return the same one.
            if (_instance == null)
                _instance = new IxdaTix8004Content();

            return _instance;
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// This method is going to change the individual items of the content. However before it is going to change the value it is going to
        /// check if the current option is the same as the value assgned !! IMPORTANT!!
        /// </summary>
        /// <param name="partnubmer">String containing normalized PriteDex PartNumber</param>
        public override void Parse(string partnubmer)
        {
            // Errors from a previous parse are cleared once the fields are split, so ContentErrors
            // reflects only this part number.
            Dictionary<ParameterName, string> parameter = ParseWorker.ParsePartnumber(partnubmer);

         
            ContentErrors.Clear();




            #region Temperature_Range
            try
            {
                // Temperature range, and frequency stability below, are accepted only when their
                // converted value is in the matching option list; otherwise the converter's
                // exception is recorded.
                if (CoreFunctions.ListContainsOption(TemperatureRange, ParameterConverter.ConvertTemperatureRange(parameter[ParameterName.TemperatureRange])))
                {
                    this._selectedTemperatureRange = ParameterConverter.ConvertTemperatureRange(parameter[ParameterName.TemperatureRange]);
                    this.NotifyPropertyChanged("SelectedTemperatureRange");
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
                // Drive strength is converted against the DriveStrength list.
                this._selectedDriveStrength = ParameterConverter.ConvertDriveStrength(DriveStrength, parameter[ParameterName.DriveStrength]);
                this.NotifyPropertyChanged("SelectedDriveStrength");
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
                    this.NotifyPropertyChanged("SelectedFrequencyStability");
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
                // Package size is read against the base list, the same list the constructor
                // assigns.
                this._selectedPackageSize = ParameterConverter.ConvertPackageSize(ParameterConverter.Get_PackageSize_Base_List(), parameter[ParameterName.PackageSize]);
                this.NotifyPropertyChanged("SelectedPackageSize");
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
                this.NotifyPropertyChanged("SelectedSupplyVoltage");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
            #region Feature_Pin
            try
            {
                // This family reads a feature pin where ContentWithFS reads frequency select. The
                // field is set directly, not through a property.
                this._selectedFeaturePin = ParameterConverter.ConvertFeaturePin(parameter[ParameterName.FeaturePin]);
                this.NotifyPropertyChanged("SelectedFeaturePin");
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
                // A missing key, or text that Convert.ToDecimal rejects, is caught below and added
                // to ContentErrors.
                string stringFrequency = parameter[ParameterName.Frequency];

                // Read with the en-US culture, the one GeneratePartNumber writes it with, so a
                // point is the decimal separator whatever the machine's settings.
                this.Frequency = Convert.ToDecimal(stringFrequency, System.Globalization.CultureInfo.GetCultureInfo("en-US")); ;
                // A zero value, such as "0.00000", is rejected as Invalid Frequency and its change
                // notice is skipped.
                if (this.Frequency == 0) throw new Exception("Invalid Frequency");

                this.NotifyPropertyChanged("Frequency");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion


            if (ContentErrors.Count != 0)
            {
                // When any field failed, the part number and the text of each error are joined as
                // "<part number>: <error1>;<error2>;".
                string buff = partnubmer + ": ";

                for (int i = 0; i < ContentErrors.Count; i++)
                {
                    buff += ContentErrors[i] + ";";
                }
            }
        }
        #endregion
    }
}
