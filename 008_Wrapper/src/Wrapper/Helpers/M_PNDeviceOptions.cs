/*
 * Plain data holder with public fields: an id, a frequency, a ProgramParameters string and nine
 * lists of option strings. The constructor sets only id, to an empty string, so CommonHelper can
 * call id.Equals on a fresh instance. Every list starts null.
 */
namespace Wrapper.Helpers
{
public class M_PNDeviceOptions
{
    public string id;
    public string Frequency;
    public string ProgramParameters;
    public System.Collections.Generic.List<string> VoltageList;
    public System.Collections.Generic.List<string> SpreadOptionList;
    public System.Collections.Generic.List<string> VCMOList;
    public System.Collections.Generic.List<string> FeaturePinList;
    public System.Collections.Generic.List<string> OutputDriverTypeList;
    public System.Collections.Generic.List<string> DriveStrengthList;
    public System.Collections.Generic.List<string> SwingList;
    public System.Collections.Generic.List<string> TemperatureRangeList;
    public System.Collections.Generic.List<string> FrequencyStabilityList;
    public M_PNDeviceOptions() {id = "";}
}
}
