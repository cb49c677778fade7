/*
 * Returns the ProgramParameters of the first entry whose id equals the given id, or an empty
 * string when none matches.
 */
using System;
using System.Collections.Generic;

namespace Wrapper.Helpers
{
    public class CommonHelper
    {
        public static string GetProgramParametersString(List<M_PNDeviceOptions> buffer, string id)
        {
            string result = null;
            result = "";

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i].id.Equals(id))
                {
                    result = buffer[i].ProgramParameters;
                    break;
                }
            }

            return result;
        }
    }
}
