/*
 * Runs as a command-line tool with two modes. The part mode loads each listed wrapper assembly and
 * configures it through its Definitions type. It then obtains a content object for the given part
 * number or family, applies Name=Key choices, and prints lists, selections, errors, the generated
 * part number and program parameters. The firmware mode hands a firmware file to Deserializer and
 * prints the versions it reports. Exit code 0 means success, 1 a failure reported on the console,
 * 2 a usage error.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LibraryCore;
using LibraryCore.Models;
using FirmwareFileFormat;

/// <summary>
/// The start: finds the content of a part number in the wrapper parts, as a host does, by
/// reflection, and reads firmware files.
/// </summary>
public static class Program
{
    /// <summary>
    /// The wrapper parts, asked in this order; each DLL sits beside App.exe.
    /// </summary>
    static readonly string[] Parts = { "001_Wrapper", "002_Wrapper", "003_628ea7faf25055216e6c76e84e5b939d", "005_galtario", "006_Wrapper", "008_Wrapper", "009_f65eb13a9f840b071553884c3f4ff2d9" };

    public static int Main(string[] args)
    {
        // Arguments after the part number are option choices; the firmware mode takes exactly a
        // file and a folder, and anything else falls through to the usage text.
        if (args.Length >= 2 && args[0] == "part")
            return Part(args[1], args.Skip(2));
        if (args.Length == 3 && args[0] == "firmware")
            return Firmware(args[1], args[2]);

        Console.WriteLine("usage: App part <part number | family> [Option=Key ...]");
        Console.WriteLine("       App firmware <file.sifw> <folder>");
        return 2;
    }

    static int Part(string input, IEnumerable<string> options)
    {
        ContentSkeleton content;
        try
        {
            content = FindContent(input);
        }
        catch (Exception ex)
        {
            // Reflection wraps a part's exception in TargetInvocationException, so the inner
            // message is printed when there is one.
            Console.WriteLine((ex.InnerException ?? ex).Message);
            return 1;
        }
        if (content == null)
        {
            Console.WriteLine("Device not supported.");
            return 1;
        }

        foreach (string option in options)
        {
            // At most two pieces: Swing=A=B gives the name Swing and the key A=B; an argument
            // without = gives one piece and is reported as no option below.
            string[] pair = option.Split(new[] { '=' }, 2);
            // Parsed with the invariant culture, so a dot is the decimal mark; a frequency that
            // fails to parse drops to the generic path below, which reports it because Frequency
            // is not an option list.
            if (pair[0] == "Frequency" && pair.Length == 2 && decimal.TryParse(pair[1], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal frequency))
            {
                // As a host does after the frequency changes: the content filters its records again.
                content.Frequency = frequency;
                try
                {
                    content.FilterOptions();
                }
                catch (Exception ex)
                {
                    // A filtering failure, such as no record matching, is kept with the content's
                    // errors and printed later instead of ending the run.
                    content.ContentErrors.Add(ex);
                }
                continue;
            }
            // An option Name is matched to two properties, Name for the offered list and
            // SelectedName for the choice; the choice is the first entry whose Key equals the
            // given text exactly.
            PropertyInfo selected = content.GetType().GetProperty("Selected" + pair[0]);
            List<M_DeviceOption> entries = content.GetType().GetProperty(pair[0])?.GetValue(content) as List<M_DeviceOption>;
            M_DeviceOption choice = pair.Length == 2 ? entries?.FirstOrDefault(o => o.Key == pair[1]) : null;
            // Setting through reflection runs the property's setter, so each choice gets the same
            // change handling as an assignment in code.
            if (selected == null || choice == null)
                Console.WriteLine("No option " + option + " for " + content.Family + ".");
            else
                selected.SetValue(content, choice);
        }

        Console.WriteLine("Family: " + content.Family);
        // Each public property typed List<M_DeviceOption> is printed with its entries as
        // Key=Value, disabled ones marked off, then the matching Selected property's key, or none
        // when that is missing or empty.
        foreach (PropertyInfo list in content.GetType().GetProperties().Where(p => p.PropertyType == typeof(List<M_DeviceOption>)))
        {
            M_DeviceOption selection = content.GetType().GetProperty("Selected" + list.Name)?.GetValue(content) as M_DeviceOption;
            IEnumerable<string> entries = ((List<M_DeviceOption>)list.GetValue(content)).Select(o => o.Key + "=" + o.Value + (o.IsEnabled ? "" : " (off)"));
            Console.WriteLine("  " + list.Name + ": " + string.Join(", ", entries) + "  -> " + (selection == null || selection.IsEmpty() ? "(none)" : selection.Key));
        }
        // LenghtAfterDot sets the printed decimals: with 6, a frequency of 25 prints as 25.000000.
        Console.WriteLine("Frequency: " + content.Frequency.ToString("F" + content.LenghtAfterDot, CultureInfo.InvariantCulture)
            + " (" + content.Min.ToString(CultureInfo.InvariantCulture) + " to " + content.Max.ToString(CultureInfo.InvariantCulture) + ")");
        if (content.FixedFrequency != null && content.FixedFrequency.Count > 0)
            Console.WriteLine("Fixed frequencies: " + string.Join("; ", content.FixedFrequency));
        Console.WriteLine("Errors: " + (content.ContentErrors.Count == 0 ? "none" : string.Join("; ", content.ContentErrors.Select(e => e.Message))));
        Console.WriteLine("All options alright: " + content.AllOptionsAreAlright());
        Console.WriteLine("Part number: " + content.GeneratePartNumber());
        Console.WriteLine("FP part number: " + content.FpPartNumber);

        // The record the choices resolved to ("" while several are left), read by the CommonHelper
        // of the part that holds the content's record type.
        FieldInfo buffer = content.GetType().GetField("_buffer", BindingFlags.Instance | BindingFlags.NonPublic);
        object recordId = typeof(ContentSkeleton).GetField("_currentDB_RecordID", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(content);
        // The helper is looked up in the assembly defining the element type of _buffer, that is,
        // the part the content came from, and called statically with the records and the record
        // id.
        MethodInfo programParameters = buffer.FieldType.GetGenericArguments()[0].Assembly.GetType("Wrapper.Helpers.CommonHelper").GetMethod("GetProgramParametersString");
        Console.WriteLine("Program parameters: " + programParameters.Invoke(null, new[] { buffer.GetValue(content), recordId }));
        return 0;
    }

    /// <summary>
    /// Hands every part the settings, then asks each part in turn: its DBHelper where it has one,
    /// else the family's content class. Null when no part knows the family.
    /// </summary>
    static ContentSkeleton FindContent(string input)
    {
        Version version = typeof(Program).Assembly.GetName().Version;
        // A missing AllowingExclusion setting gives null, which Convert.ToInt32 turns into 0.
        int allowingExclusion = Convert.ToInt32(ConfigurationManager.AppSettings["AllowingExclusion"]);
        // The family is the first 11 characters; a longer input counts as a full part number and
        // is parsed below, while 11 characters or fewer are taken as a family alone.
        string family = input.Length > 11 ? input.Substring(0, 11) : input;
        List<Type[]> parts = Parts.Select(name => Assembly.Load(name).GetTypes()).ToList();

        // Every Definitions type in every part is configured before any part is asked, with
        // major.minor of this assembly's version, its build number, the exclusion setting and
        // empty strings.
        foreach (Type definitions in parts.SelectMany(types => types).Where(t => t.Name == "Definitions"))
            definitions.GetMethod("SetValues").Invoke(null, new object[] { version.Major + "." + version.Minor, version.Build.ToString(), "", "", allowingExclusion, "" });

        foreach (Type[] types in parts)
        {
            Type dbHelper = types.FirstOrDefault(t => t.Name == "DBHelper");
            Type contentType = types.FirstOrDefault(t => t.Name == family + "Content");
            try
            {
                // A part with a DBHelper answers for itself: whatever AutoDetection returns, even
                // null, ends the search, unless it throws Device not supported., in which case the
                // next part is asked.
                if (dbHelper != null)
                    return (ContentSkeleton)dbHelper.GetMethod("AutoDetection", new[] { typeof(string) }).Invoke(null, new object[] { input });
                if (contentType == null)
                    continue;

                ContentSkeleton content = (ContentSkeleton)contentType.GetMethod("GetObjectInstance").Invoke(null, null);
                // Clear, then Refresh, then Parse: Parse can check fields against the current
                // option lists, as ContentDifferential_Pin does, so it runs last.
                content.Clear();
                content.Refresh();
                if (input.Length > family.Length)
                    content.Parse(input);
                return content;
            }
            catch (TargetInvocationException ex) when (ex.InnerException.Message == "Device not supported.")
            {
            }
        }
        return null;
    }

    static int Firmware(string file, string folder)
    {
        BaseFWFile firmware;
        try
        {
            firmware = Deserializer.Deserialize(file, Path.Combine(folder, "tmc_mcu.bin"), Path.Combine(folder, "tmc_fpga.bin"), Path.Combine(folder, "tm_mcu.bin"), true);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            return 1;
        }
        if (firmware == null)
        {
            Console.WriteLine("Unknown firmware file format.");
            return 1;
        }

        Console.WriteLine("Format: " + firmware.GetType().Name);
        Console.WriteLine("Hardware version: " + firmware.VersionHW);
        Console.WriteLine("MCU version: " + firmware.VersionMCU.ToString(CultureInfo.InvariantCulture) + (firmware.NeedUpdateMCU ? " (update needed)" : ""));
        // Only a FirmwareFile carries an FPGA version; other formats print the MCU line alone.
        if (firmware is FirmwareFile withFpga)
            Console.WriteLine("FPGA version: " + withFpga.VersionFPGA.ToString(CultureInfo.InvariantCulture) + (withFpga.NeedUpdateFPGA ? " (update needed)" : ""));
        Console.WriteLine("Firmware written to " + folder);
        return 0;
    }
}
