/*
 * Sets up the single shared content object for the IxdaTix8503 family, whose frequencies run from
 * 0.2 to 1 with six decimals, and writes and reads its part numbers. GetObjectInstance builds the
 * object once through the private constructor and returns it to every caller. GeneratePartNumber
 * appends the option keys and a six-decimal frequency to the prefix. Parse reads the same fields
 * back and records a failure for each bad field in ContentErrors, so the other fields are still
 * read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Wrapper.Core;
using Wrapper.Helpers;
using LibraryCore.Core;
using LibraryCore;

namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content
{
    /// <summary>
    /// Singleton for the IxdaTix8503 family, which works with sub-unit frequencies from 0.2 to 1 and
    /// six decimal places.
    /// </summary>
    public class IxdaTix8503Content : ContentWithPin
    {
        #region Static Variables
        /// <summary>
        /// Holds the one object that GetObjectInstance returns.
        /// </summary>
        private static IBehaviour _instance;
        #endregion

        #region Constructors
        private IxdaTix8503Content()
        {
            Family = "IxdaTix8503";
            decimal Max, Min;

            // Convert.ToDecimal turns the double 0.2 into the decimal lower bound 0.2.
            Min = Convert.ToDecimal(0.2);
            Max = 1;

            base.Min = (decimal)Min;
            base.Max = Max;

            // Six decimals are used, one more than the other families, so sub-unit frequencies
            // keep their precision.
            base.LenghtAfterDot = 6;
            base.Initialize();
            // The base package list is assigned after Initialize; Parse reads package sizes
            // against the same list.
            base.PackageSize = ParameterConverter.Get_PackageSize_Base_List();
        }
        #endregion

        #region StaticMethods
        public static IBehaviour GetObjectInstance()
        {
            
            // The object is built on the first call only; later calls return the same one.
            if (_instance == null)
                _instance = new IxdaTix8503Content();

            return _instance;
        }
        #endregion

        #region Public Methods
        public override string GeneratePartNumber()
        {
            string returnable = null;

            // Starts from GeneratePartNumberPrefix rather than the inherited GeneratePartNumber.
            // It then appends the package key, stability key, "-", supply voltage key, feature pin
            // key, "-", and the frequency with six decimals in en-US form; for example, 0.5 gives
            // "0.500000".
            returnable = GeneratePartNumberPrefix();
            returnable += this.SelectedPackageSize.Key +
                     this.SelectedFrequencyStability.Key +
                     "-" + this.SelectedSupplyVoltage.Key +
                     this.SelectedFeaturePin.Key + "-" +
                     Frequency.ToString("F6", CultureInfo.GetCultureInfo("en-US"));

           
            return returnable;
        }

        /// <summary>
        /// This method is going to change the individual items of the content. However before it is going to change the value it is going to
        /// check if the current option is the same as the value assgned !! IMPORTANT!!
        /// </summary>
        /// <param name="partnubmer">String containing normalized PriteDex PartNumber</param>
        public override void Parse(string partnubmer)
        {
            // Errors from a previous parse are cleared, so ContentErrors holds only this part
            // number's problems; each field's own try block keeps one failure from stopping the
            // rest.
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
                // Package size is read against the base list, matching the list the constructor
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
                // The feature pin field is set directly, not through a property.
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
                this.Frequency = Convert.ToDecimal(stringFrequency, CultureInfo.GetCultureInfo("en-US")); ;
                // A zero value, such as "0.000000", is rejected as Invalid Frequency and its
                // change notice is skipped.
                if (this.Frequency == 0) throw new Exception("Invalid Frequency");

                this.NotifyPropertyChanged("Frequency");
            }
            catch (Exception ex)
            {
                ContentErrors.Add(ex);
            }
            #endregion
        }
        #endregion
    }
}
