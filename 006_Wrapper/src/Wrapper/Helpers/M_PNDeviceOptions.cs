using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    /// <summary>
    /// One device record of a family: its frequency, programming parameters and the option codes it
    /// can be ordered with, found by id.
    /// </summary>
    public class M_PNDeviceOptions
    {
        public String id;
        public String Frequency, ProgramParameters;
        public List<String> RevisionLetterList, VoltageList, PackageSizeList, FeaturePinList, DriveStrengthList;
        public List<String> SpreadOptionList, SpreadTypeList, SpecialFeatureList;
        public List<String> TemperatureRangeList;
        public List<String> FrequencyStabilityList;

        public M_PNDeviceOptions()
        {
            this.id = "";
        }
    }
}
