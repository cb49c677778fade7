namespace Wrapper.Core
{
public class ParseWorker
{
    /// <summary>
    /// Character 11 is skipped by every parser, so the family prefix and the option fields are split
    /// by one position. For example, from index 12 on: temperature, drive, signalling, package,
    /// stability, swing, a two-character voltage at 18-19, pull range at 20, and the frequency is
    /// whatever remains from 21.
    /// </summary>
    private static System.Collections.Generic.Dictionary<ParameterName, string> Parse_VCXO(string partnumber)
    {
        System.Collections.Generic.Dictionary<ParameterName, string> PartnumberObject = null;
        PartnumberObject = new System.Collections.Generic.Dictionary<ParameterName, string>();
        PartnumberObject.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
        // The revision is fixed rather than read from the part number.
        PartnumberObject.Add(ParameterName.RevisionLetter, "A");
        PartnumberObject.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
        PartnumberObject.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
        PartnumberObject.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
        PartnumberObject.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
        PartnumberObject.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
        PartnumberObject.Add(ParameterName.Swing, partnumber.Substring(17, 1));
        PartnumberObject.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
        PartnumberObject.Add(ParameterName.VCMO, partnumber.Substring(20, 1));
        // Substring with one argument takes the tail, so the frequency may have any length,
        // including empty if the part number ends at index 20.
        PartnumberObject.Add(ParameterName.Frequency, partnumber.Substring(21));
        System.Collections.Generic.Dictionary<ParameterName, string> result = PartnumberObject;
        return result;
    }

    /// <summary>
    /// Same layout as the pull-range family up to index 19, then a feature pin at 20 and a spread
    /// option at 21, so the frequency starts one character later, at 22.
    /// </summary>
    private static System.Collections.Generic.Dictionary<ParameterName, string> Parse_SO(string partnumber)
    {
        System.Collections.Generic.Dictionary<ParameterName, string> PartnumberObject = null;
        PartnumberObject = new System.Collections.Generic.Dictionary<ParameterName, string>();
        PartnumberObject.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
        PartnumberObject.Add(ParameterName.RevisionLetter, "A");
        PartnumberObject.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
        PartnumberObject.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
        PartnumberObject.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
        PartnumberObject.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
        PartnumberObject.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
        PartnumberObject.Add(ParameterName.Swing, partnumber.Substring(17, 1));
        PartnumberObject.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
        PartnumberObject.Add(ParameterName.FeaturePin, partnumber.Substring(20, 1));
        PartnumberObject.Add(ParameterName.SpreadOption, partnumber.Substring(21, 1));
        PartnumberObject.Add(ParameterName.Frequency, partnumber.Substring(22));
        System.Collections.Generic.Dictionary<ParameterName, string> result = PartnumberObject;
        return result;
    }

    /// <summary>
    /// Same as the spread family but without a spread field, so the frequency starts at 21.
    /// </summary>
    private static System.Collections.Generic.Dictionary<ParameterName, string> Parse_STOE(string partnumber)
    {
        System.Collections.Generic.Dictionary<ParameterName, string> PartnumberObject = null;
        PartnumberObject = new System.Collections.Generic.Dictionary<ParameterName, string>();
        PartnumberObject.Add(ParameterName.PartFamily, partnumber.Substring(0, 11));
        PartnumberObject.Add(ParameterName.RevisionLetter, "A");
        PartnumberObject.Add(ParameterName.TemperatureRange, partnumber.Substring(12, 1));
        PartnumberObject.Add(ParameterName.DriveStrength, partnumber.Substring(13, 1));
        PartnumberObject.Add(ParameterName.SignallingType, partnumber.Substring(14, 1));
        PartnumberObject.Add(ParameterName.PackageSize, partnumber.Substring(15, 1));
        PartnumberObject.Add(ParameterName.FrequencyStability, partnumber.Substring(16, 1));
        PartnumberObject.Add(ParameterName.Swing, partnumber.Substring(17, 1));
        PartnumberObject.Add(ParameterName.SupplyVoltage, partnumber.Substring(18, 2));
        PartnumberObject.Add(ParameterName.FeaturePin, partnumber.Substring(20, 1));
        PartnumberObject.Add(ParameterName.Frequency, partnumber.Substring(21));
        System.Collections.Generic.Dictionary<ParameterName, string> result = PartnumberObject;
        return result;
    }

    /// <summary>
    /// Throws for part numbers shorter than eleven characters, and each family parser throws if the
    /// string ends before its last fixed field. An unknown family returns null rather than
    /// throwing.
    /// </summary>
    public static System.Collections.Generic.Dictionary<ParameterName, string> ParsePartnumber(string partnumber)
    {
        string partFamily = null;
        partFamily = partnumber.Substring(0, 11);
        System.Collections.Generic.Dictionary<ParameterName, string> result;
        // The family comparison is ordinal and case-sensitive.
        if (partFamily == "IxdaTix9002")
        {
            result = Parse_SO(partnumber);
        }
        else if (partFamily == "IxdaTix3702")
        {
            result = Parse_VCXO(partnumber);
        }
        else if (partFamily == "IxdaTix9102" || partFamily == "IxdaTix9107")
        {
            result = Parse_STOE(partnumber);
        }
        else
        {
            result = null;
        }
        return result;
    }

    public ParseWorker() { }
}
}
