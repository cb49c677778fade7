/*
 * Holds one device's option lists as raw code strings. The constructor sets only id to an empty
 * string, so CommonHelper's id.Equals works while the lists stay null.
 */
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    public class M_PNDeviceOptions
    {
        public string id;
        public string Frequency;
        public string ProgramParameters;
        public List<string> VoltageList;
        public List<string> SpreadOptionList;
        public List<string> VCMOList;
        public List<string> FeaturePinList;
        public List<string> DriveStrengthList;
        public List<string> TemperatureRangeList;
        public List<string> FrequencyStabilityList;
               

        public M_PNDeviceOptions()
        {
            id = "";
        }
    }
}
