/*
 * Holds process-wide settings in static fields that SetValues overwrites together, turning the
 * integer flag into an ExclusionType through LibraryCore's converter. Only the exclusion setting
 * can be read back here, through getAllowingExclusion. Before SetValues runs, that getter returns
 * the enum's default value.
 */
using LibraryCore;
using System;

namespace _4f39f493473f404e2a5a6d1cb1faba0ed29df14a.DefinitionNamespace
{
    public class Definitions
    {
        private static String Version;
        private static String Subversion;
        private static String VersionFW;
        private static String TargetCalibrateFrequency;
        private static String TMState;
        private static LibraryCore.ExclusionType AllowingExclusion;
        public static void SetValues(String version, String subversion, String versionFW, String targetCalibrateFrequency, int isAllow, String _TMState)
        {
            Definitions.Version = version;
            Definitions.Subversion = subversion;
            Definitions.VersionFW = versionFW;
            Definitions.TargetCalibrateFrequency = targetCalibrateFrequency;
            Definitions.TMState = _TMState;
            Definitions.AllowingExclusion = LibraryCore.ExclusionTypeConverter.FromIntToExclusionType(isAllow);
        }

        public static LibraryCore.ExclusionType getAllowingExclusion()
        {
            return AllowingExclusion;
        }
    }
}
