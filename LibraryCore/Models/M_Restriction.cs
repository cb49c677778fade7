using System.Collections.Generic;

namespace LibraryCore.Models
{
    /// <summary>
    /// The stabilities and temperature ranges a family may be ordered with.
    /// </summary>
    public class M_Restriction
    {
        public List<string> FrequencyStability = new List<string>();
        public List<string> TemperatureRange = new List<string>();
    }
}
