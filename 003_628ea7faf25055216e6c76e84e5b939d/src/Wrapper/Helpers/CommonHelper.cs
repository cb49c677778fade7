/*
 * Names the option-list fields and looks up a program-parameter string in a buffer of
 * M_PNDeviceOptions by id.
 */
using System;
using System.Collections.Generic;
using Wrapper.Core;
using LibraryCore;
using LibraryCore.Models;

namespace Wrapper.Helpers
{

    /// <summary>
    /// Each value is exactly the name of a List&lt;String&gt; field of M_PNDeviceOptions, such as
    /// VoltageList.
    /// </summary>
    public class BufferPropertyNames
    {
        public static String FrequencyStability = "FrequencyStabilityList";
        public static String TemperatureRange = "TemperatureRangeList";
        public static String Voltage = "VoltageList";
        public static String PackageSize = "PackageSizeList";
        public static String FeaturePin = "FeaturePinList";
        public static String OutputDriverType = "OutputDriverTypeList";
        public static String DeviceAddress = "DeviceAddressList";
        public static String VCMO = "VCMOList";
        public static String DriveStrength = "DriveStrengthList";
    }

    public class CommonHelper
    {
        
        /// <summary>
        /// Returns ProgramParameters from the first entry whose id equals id, using an ordinal
        /// match. An empty buffer or no match yields an empty string.
        /// </summary>
        public static String GetProgramParametersString(List<M_PNDeviceOptions> buffer, String id)
        {
            String programParameters = null;

            programParameters = "";

            for (int iBuffer = 0; iBuffer < buffer.Count; iBuffer++)
                if (buffer[iBuffer].id.Equals(id))
                {
                    programParameters = buffer[iBuffer].ProgramParameters;
                    break;
                }

            return programParameters;
        }

        
    }
}
