/*
 * Keeps the property names sent with PropertyChanged as constants, so a caller can raise a change
 * by a named constant instead of retyping the string.
 */
namespace LibraryCore.Resource
{
    /// <summary>
    /// Property names sent with PropertyChanged; each equals the name of its property.
    /// </summary>
    public static class GuiText
    {
        public const string Frequency = "Frequency";
        public const string VCMO = "VCMO";
        public const string SelectedVCMO = "SelectedVCMO";
        public const string DeviceAddress = "DeviceAddress";
        public const string SelectedDeviceAddress = "SelectedDeviceAddress";
        /// <summary>
        /// These five equal the literals that the shared base passes in its selection setters, so
        /// either spelling reaches the same listeners.
        /// </summary>
        public const string SelectedDriveStrength = "SelectedDriveStrength";
        public const string SelectedFeaturePin = "SelectedFeaturePin";
        public const string SelectedFrequencyStability = "SelectedFrequencyStability";
        public const string SelectedPackageSize = "SelectedPackageSize";
        public const string SelectedSupplyVoltage = "SelectedSupplyVoltage";
        public const string SelectedTemperatureRange = "SelectedTemperatureRange";
    }
}
