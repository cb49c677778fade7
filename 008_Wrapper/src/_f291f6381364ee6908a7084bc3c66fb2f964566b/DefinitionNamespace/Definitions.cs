/*
 * Stores six settings in private static fields through SetValues, and these fields are shared by
 * all code in the process. Each call overwrites every field, so only the latest values remain.
 * isAllow is converted to an ExclusionType by LibraryCore.ExclusionTypeConverter before it is
 * stored.
 */
namespace _f291f6381364ee6908a7084bc3c66fb2f964566b.DefinitionNamespace
{
    using System;

    public class Definitions
    {
        static string Version;
        static string Subversion;
        static string VersionFW;
        static string TargetCalibrateFrequency;
        static string TMState;
        static LibraryCore.ExclusionType AllowingExclusion;
        public static void SetValues(string version, string subversion, string versionFW, string targetCalibrateFrequency, int isAllow, string _TMState)
        {
            Version = version;
            Subversion = subversion;
            VersionFW = versionFW;
            TargetCalibrateFrequency = targetCalibrateFrequency;
            TMState = _TMState;
            AllowingExclusion = LibraryCore.ExclusionTypeConverter.FromIntToExclusionType(isAllow);
        }
    }
}
