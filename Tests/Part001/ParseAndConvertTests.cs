/*
 * Checks the wrapper's part-number splitting and code conversion without building any content.
 * ParsePartnumber breaks a string into named fields according to its family's layout. The
 * converter maps codes to option values or throws a static exception object of its own for each
 * option kind.
 */
extern alias W001;
using System;
using System.Collections.Generic;
using LibraryCore.Models;
using Wrapper.Core;
using W001::Wrapper.Core;
using Xunit;
using Converter = W001::Wrapper.Core.ParameterConverter;

public class Part001ParseAndConvertTests
{
    [Fact]
    public void ParsePartnumberSplitsEachLayout()
    {
        // This layout keeps the revision letter, the drive strength and a VCMO letter after the
        // supply voltage.
        var vcxo = ParseWorker.ParsePartnumber("IxdaTix3700AI-22-25C-50.00000");
        Assert.Equal(new[] { "IxdaTix3700", "A", "I", "-", "2", "2", "25", "C", "-", "50.00000" },
            new[] { vcxo[ParameterName.PartFamily], vcxo[ParameterName.RevisionLetter], vcxo[ParameterName.TemperatureRange], vcxo[ParameterName.DriveStrength], vcxo[ParameterName.PackageSize], vcxo[ParameterName.FrequencyStability], vcxo[ParameterName.SupplyVoltage], vcxo[ParameterName.VCMO], vcxo[ParameterName.DividerBeforeFrequency], vcxo[ParameterName.Frequency] });

        // This layout carries a feature pin and a spread option after the supply voltage.
        var so = ParseWorker.ParsePartnumber("IxdaTix9001AC-13-33ED-75.0");
        Assert.Equal(new[] { "IxdaTix9001", "C", "1", "3", "33", "E", "D", "-", "75.0" },
            new[] { so[ParameterName.PartFamily], so[ParameterName.TemperatureRange], so[ParameterName.PackageSize], so[ParameterName.FrequencyStability], so[ParameterName.SupplyVoltage], so[ParameterName.FeaturePin], so[ParameterName.SpreadOption], so[ParameterName.DividerBeforeFrequency], so[ParameterName.Frequency] });

        // This layout has a feature pin but no spread option key at all, which the next assertion
        // checks.
        var stoe = ParseWorker.ParsePartnumber("IxdaTix8102AI-82-18S-1.5");
        Assert.Equal(new[] { "IxdaTix8102", "8", "18", "S", "-", "1.5" },
            new[] { stoe[ParameterName.PartFamily], stoe[ParameterName.PackageSize], stoe[ParameterName.SupplyVoltage], stoe[ParameterName.FeaturePin], stoe[ParameterName.DividerBeforeFrequency], stoe[ParameterName.Frequency] });
        Assert.False(stoe.ContainsKey(ParameterName.SpreadOption));

        // A family the parser does not know gives null, not an empty map.
        Assert.Null(ParseWorker.ParsePartnumber("IxdaTix1234AI-22-25C-50.00000"));
    }

    [Fact]
    public void ConverterTurnsCodesIntoValuesAndThrowsItsOwnExceptionForAnUnknownCode()
    {
        Assert.Equal("-40 to 85", Converter.ConvertTemperatureRange("I").Value);
        // A list converts element by element and keeps the input order.
        Assert.Equal(new[] { "3.3V", "2.5V" }, Converter.ConvertSupplyVoltage(new List<string> { "33", "25" }).ConvertAll(o => o.Value));
        Assert.Equal("Standby", Converter.ConvertFeaturePin("S").Value);
        // Assert.Same shows that the thrown object is the converter's own static exception, not a
        // new one with the same message.
        Assert.Same(Converter.VCMO_Exception, Assert.Throws<Exception>(() => Converter.ConvertVCMO("9")));
        // One unknown code fails the whole list, even when it comes after a valid one.
        Assert.Same(Converter.FrequencyStability_Exception, Assert.Throws<Exception>(() => Converter.ConvertFrequencyStability(new List<string> { "2", "?" })));
    }

    [Fact]
    public void ConvertDriveStrengthSearchesTheGivenList()
    {
        var strengths = new List<M_DeviceOption> { new M_DeviceOption("-", "Default"), new M_DeviceOption("L", "Low") };

        // The matching element itself is returned from the caller's list.
        Assert.Same(strengths[1], Converter.ConvertDriveStrength(strengths, "L"));
        Assert.Same(Converter.DriveStrength_Exception, Assert.Throws<Exception>(() => Converter.ConvertDriveStrength(strengths, "H")));
    }
}
