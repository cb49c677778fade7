/*
 * Plain data holder for one part number's option lists, its frequency and its program parameters.
 */
using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    public class M_PNDeviceOptions
    {
        public String id;
        public String Frequency, ProgramParameters;
        public List<String> VoltageList, SpreadOptionList, VCMOList, FeaturePinList, DriveStrengthList, FrequencySelectList;
        public List<String> TemperatureRangeList;
        public List<String> FrequencyStabilityList;
        public M_PNDeviceOptions()
        {
            // A non-null id lets CommonHelper call id.Equals on entries that never had an id
            // assigned.
            this.id = "";   // Create an empty object
        }
    }
}
