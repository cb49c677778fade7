/*
 * Returns the ProgramParameters of the first buffer entry whose id equals the given id, compared
 * ordinally and case-sensitively, and returns an empty string when no entry matches.
 */
using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    public class CommonHelper
    {
        public static String GetProgramParametersString(List<M_PNDeviceOptions> buffer, String id)
        {
            String programParameters = null;
            programParameters = "";

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i].id.Equals(id))
                {
                    programParameters = buffer[i].ProgramParameters;
                    break;
                }
            }
            return programParameters;
        }
    }
}
