using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    /// <summary>
    /// Lists the options available for one device, looked up by id. The list fields start out null
    /// until something assigns them.
    /// </summary>
    public class M_PNDeviceOptions
    {

        public String id;
        public String Frequency;
        public String ProgramParameters;
        public String ChipRevision;
        public List<String> VoltageList;
        public List<String> SpreadOptionList; //Only using for VCXO and DCXO
        public List<String> VCMOList;        //VCMO option for IxdaTix3821 and IxdatixT3921
        public List<String> FeaturePinList;
        public List<String> DriveStrengthList;
        public List<String> OutputDriverTypeList; //Only using for VCXO and DCXO
        public List<String> TemperatureRangeList;
        public List<String> FrequencyStabilityList;
        public List<String> PackageSizeList;
        public List<String> DeviceAddressList;

        public M_PNDeviceOptions()
        {
            // Only id is initialised, to an empty string. Every other field stays null.
            this.id = "";
        }

    }
}
