/*
 * Drives the console program through Program.Main with its output captured, and checks the part
 * and firmware commands. The part command takes a part number or family code followed by Key=Value
 * options. It then prints each option list with its selection, the errors, the generated part
 * number and the program parameters. The firmware command reads a firmware file, prints its format
 * and versions, and writes the firmware into the given folder. Failures print one message line and
 * return 1.
 */
extern alias AppExe;
using System;
using System.IO;
using System.Xml.Serialization;
using FirmwareFileFormat;
using Xunit;

public class AppTests
{
    static (int, string) Run(params string[] args)
    {
        // Console.Out is shared by the whole process, so the original writer is restored in
        // finally even when Main throws.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            return (AppExe::Program.Main(args), output.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void PartPrintsTheSelectionsAndThePartNumberBack()
    {
        var (exitCode, output) = Run("part", "IxdaTix3701AI-22-25C-50.00000");

        Assert.Equal(0, exitCode);
        Assert.Contains("Family: IxdaTix3701", output);
        Assert.Contains("  VCMO: C=±60PPM, F=±120PPM, I=±240PPM  -> C", output);
        Assert.Contains("Errors: none", output);
        Assert.Contains("All options alright: True", output);
        Assert.Contains("Part number: IxdaTix3701AI-22-25C-50.00000", output);
    }

    [Fact]
    public void AnOptionChangesTheSelectionAndAnUnknownKeyIsReported()
    {
        // The options are applied in argument order. The unknown Q is reported without undoing the
        // E chosen before it, and the exit code stays 0.
        var (exitCode, output) = Run("part", "IxdaTix8003AC-13-33S-12.50000", "FeaturePin=E", "FeaturePin=Q");

        Assert.Equal(0, exitCode);
        Assert.Contains("No option FeaturePin=Q for IxdaTix8003.", output);
        Assert.Contains("  FeaturePin: E=Output Enable, S=Standby, N=No Connect  -> E", output);
        Assert.Contains("Part number: IxdaTix8003AC-13-33E-12.50000", output);
        Assert.Contains("Program parameters: 8003:01", output);

        // A frequency of 8004's fixed list leaves its one record, whose single options are selected.
        (_, output) = Run("part", "IxdaTix8004", "Frequency=133.33", "SupplyVoltage=33", "FrequencyStability=2", "TemperatureRange=I", "DriveStrength=-", "PackageSize=1");
        // With every other option fixed, the one remaining record offers E as its only feature
        // pin, and E is selected.
        Assert.Contains("  FeaturePin: E=Output Enable  -> E", output);
        Assert.Contains("All options alright: True", output);
        Assert.Contains("Part number: IxdaTix8004AI-12-33E-133.33000", output);

        // A frequency that fits none of 8004's records leaves no record, and the part command
        // prints this as its error line.
        Assert.Contains("Errors: No device record has the selected options.", Run("part", "IxdaTix8004", "Frequency=140").Item2);
    }

    [Fact]
    public void AnUnknownFamilyIsNotSupported()
    {
        // The message goes to standard output as a single line, and the exit code is 1.
        Assert.Equal((1, "Device not supported." + Environment.NewLine), Run("part", "IxdaTix0000AI-12-25E-1.0"));
    }

    [Fact]
    public void FirmwarePrintsTheFormatAndVersionsAndWritesTheFirmware()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "update.sifw");
        // The input is XmlSerializer output of TMC_version_2, with both firmware strings set so
        // that the written file can be checked.
        using (StreamWriter writer = new StreamWriter(file))
            new XmlSerializer(typeof(TMC_version_2)).Serialize(writer, new TMC_version_2 { VersionHW = "B2", VersionMCU = 1.5, VersionFPGA = 2.25, NeedUpdateFPGA = true, FirmwareMCU = ":00000001FF", FirmwareFPGA = "fpga-bits" });

        var (exitCode, output) = Run("firmware", file, folder);

        Assert.Equal(0, exitCode);
        Assert.Contains("Format: TMC_version_2", output);
        Assert.Contains("Hardware version: B2", output);
        Assert.Contains("MCU version: 1.5", output);
        Assert.Contains("FPGA version: 2.25 (update needed)", output);
        // The FPGA firmware lands in the given folder as tmc_fpga.bin.
        Assert.Equal("fpga-bits", File.ReadAllText(Path.Combine(folder, "tmc_fpga.bin")));

        // The .bin written above is not a recognised firmware document, so reading it is refused
        // with exit code 1.
        Assert.Equal((1, "Unknown firmware file format." + Environment.NewLine), Run("firmware", Path.Combine(folder, "tmc_fpga.bin"), folder));
    }
}
