/*
 * Keeps the version, subversion, firmware version, calibration target frequency and a state string
 * in private static fields, and every SetValues call replaces all of them. The integer isAllow is
 * stored only after ExclusionTypeConverter turns it into an ExclusionType.
 */
using System;

using System.Windows.Forms;
using LibraryCore;

namespace _628ea7faf25055216e6c76e84e5b939ddbdb4c6b.DefinitionNamespace
{
    public class Definitions
    {
        static String Version;
        static String Subversion;
        static String VersionFW;
        static String TargetCalibrateFrequency; // target clock frequency for calibration
        static String TMState;
        static ExclusionType AllowingExclusion;

        public static void SetValues(
            String version,
            String subversion,
            String versionFW,
            String targetCalibrateFrequency,
            int isAllow,
            String _TMState
            )
        {
            Version = version;
            Subversion = subversion;
            VersionFW = versionFW;
            TargetCalibrateFrequency = targetCalibrateFrequency;
            TMState = _TMState;

            AllowingExclusion = ExclusionTypeConverter.FromIntToExclusionType(isAllow);
        }
    }
}
