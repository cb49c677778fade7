/*
 * Holds shared settings in static fields that SetValues overwrites all at once; only the exclusion
 * setting has a getter, and it is converted from an int through ExclusionTypeConverter.
 */
using LibraryCore;

namespace _ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace
{
    public class Definitions
    {
        private static string Version;

        private static string Subversion;

        private static string VersionFW;

        private static string TargetCalibrateFrequency;

        private static string TMState;

        private static ExclusionType AllowingExclusion;

        public static void SetValues(string version, string subversion, string versionFW, string targetCalibrateFrequency, int isAllow, string _TMState)
        {
            Version = version;
            Subversion = subversion;
            VersionFW = versionFW;
            TargetCalibrateFrequency = targetCalibrateFrequency;
            TMState = _TMState;
            // The int flag is converted once here, so getAllowingExclusion returns whatever the
            // most recent SetValues call stored.
            AllowingExclusion = ExclusionTypeConverter.FromIntToExclusionType(isAllow);
        }

        public static ExclusionType getAllowingExclusion()
        {
            return AllowingExclusion;
        }
    }
}
