using System;
using LibraryCore;


namespace _13030dd962f46308d001167782cc2b403a6b67f6.DefinitionNamespace
{
    /// <summary>
    /// Holds the last settings passed to SetValues in static fields, so every caller shares one
    /// copy and each call replaces all six values at once.
    /// </summary>
    public class Definitions
    {
        private static string Version;
        private static string Subversion;
        private static string VersionFW;
        private static string TargetCalibrateFrequency;
        private static string TMState;
        private static ExclusionType AllowingExclusion;

        /// <summary>
        /// Sets the values.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="subversion">The subversion.</param>
        /// <param name="versionFW">The version FW.</param>
        /// <param name="targetCalibrateFrequency">The target calibrate frequency.</param>
        /// <param name="isAllow">The is allow.</param>
        /// <param name="_TMState">Advanced test item's state</param>
        public static void SetValues(string version, string subversion, string versionFW, string targetCalibrateFrequency, int isAllow, string _TMState)
        {
            Version = version;
            Subversion = subversion;
            VersionFW = versionFW;
            TargetCalibrateFrequency = targetCalibrateFrequency;
            TMState = _TMState;
            // The int flag is turned into an ExclusionType here, so the raw number is not kept;
            // only the converted value is stored.
            AllowingExclusion = ExclusionTypeConverter.FromIntToExclusionType(isAllow);
        }
    }
}
