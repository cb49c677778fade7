/*
 * Checks that DBHelper.AutoDetection turns either a full part number or a bare family code into a
 * content object, and then reads that object back through ContentErrors, GeneratePartNumber,
 * FpPartNumber and its option lists. Valid numbers must come back unchanged. Bad fields must be
 * collected as errors while the other fields still parse. Assigning a Selected property must
 * either narrow the remaining records or report DBRowsNotFound.
 */
extern alias W003;
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore.Core;
using W003::Wrapper.Core;
using W003::_628ea7faf25055216e6c76e84e5b939ddbdb4c6b;
using Xunit;

public class Part003ContentTests
{
    /// <summary>
    /// Each case pairs a part number with the FpPartNumber it must yield, and an empty string is
    /// expected where none applies.
    /// </summary>
    public static IEnumerable<object[]> ValidPartNumbers()
    {
        yield return new object[] { "IxdaTix9120AI-1D2-25E106.250000", "IxdaTix9120AI-1D1-XXX000.FP000" };
        yield return new object[] { "IxdaTix9120AC-2CF-33S10.000000", "" };
        yield return new object[] { "IxdaTix3821AC-2C3-33VM50.000000", "IxdaTix3821AI-2C2-XXXX000.FP000" };
        yield return new object[] { "IxdaTix3921AI-1D2125N0100.000000", "" };
    }

    [Theory]
    [MemberData(nameof(ValidPartNumbers))]
    public void ValidPartNumberParsesAndGeneratesTheSameString(string partNumber, string fpPartNumber)
    {
        // The cast to BaseContent holds for every family listed here, whatever concrete content
        // type detection picks.
        BaseContent content = (BaseContent)DBHelper.AutoDetection(partNumber);

        Assert.Empty(content.ContentErrors);
        Assert.Equal(partNumber, content.GeneratePartNumber());
        Assert.Equal(fpPartNumber, content.FpPartNumber);
    }

    [Fact]
    public void AFamilyCodeGivesTheContentWithoutParsing()
    {
        // The family code clears what an earlier part number selected, VCMO included.
        DBHelper.AutoDetection("IxdaTix3921AI-1D2125N0100.000000");
        // The full number is detected first, so any selection it left behind would show up in the
        // assertions below.
        ContentDCXO content = (ContentDCXO)DBHelper.AutoDetection("IxdaTix3921");

        Assert.Equal("IxdaTix3921", content.Family);
        Assert.Empty(content.ContentErrors);
        Assert.Equal(0, content.Frequency);
        Assert.True(content.SelectedVCMO.IsEmpty() && content.SelectedDeviceAddress.IsEmpty());
        // The option list is filled even though nothing is selected, and its keys come in the
        // order -, 1, 2.
        Assert.Equal(new[] { "-", "1", "2" }, content.DeviceAddress.Select(o => o.Key));
    }

    [Fact]
    public void LowerCasePrefixAndOneTrailingLetterAreNormalised()
    {
        // The prefix is matched regardless of case and the trailing X is dropped, so the generated
        // number comes out in the canonical case without it.
        BaseContent content = (BaseContent)DBHelper.AutoDetection("ixdatix9120ai-1d2-25e106.250000X");

        Assert.Empty(content.ContentErrors);
        Assert.Equal("IxdaTix9120AI-1D2-25E106.250000", content.GeneratePartNumber());
    }

    [Fact]
    public void BadInputAndUnknownFamilyThrow()
    {
        // Assert.Throws checks the exact type, so these calls must throw System.Exception itself
        // rather than a subclass; the empty string is refused before any family lookup.
        Assert.Equal("Input string bad format", Assert.Throws<Exception>(() => DBHelper.AutoDetection("")).Message);
        Assert.Equal("Device not supported.", Assert.Throws<Exception>(() => DBHelper.AutoDetection("IxdaTix1234AI-1D2-25E106.250000")).Message);
        Assert.Equal("Device not supported.", Assert.Throws<Exception>(() => DBHelper.AutoDetection("IxdaTix1234")).Message);
    }

    [Fact]
    public void WrongFieldsLandInContentErrorsWhileTheOthersParse()
    {
        // The temperature code Z, the feature pin X and the frequency 0 are rejected, yet voltage
        // 25 and signalling type 1 are still selected.
        ContentDifferentialWithPin content = (ContentDifferentialWithPin)DBHelper.AutoDetection("IxdaTix9120AZ-1D2-25X0");

        // The errors are listed in the order their fields appear in the part number.
        Assert.Equal(new[] { "No such Temperature Range", "No such FeaturePin", "Invalid Frequency" }, content.ContentErrors.Select(e => e.Message));
        Assert.Equal("25", content.SelectedSupplyVoltage.Key);
        Assert.Equal("1", content.SelectedSignallingType.Key);
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecords()
    {
        ContentDifferentialWithPin content = (ContentDifferentialWithPin)DBHelper.AutoDetection("IxdaTix9120");
        Assert.Equal(new[] { "E", "S", "N" }, content.FeaturePin.Select(o => o.Key));

        // One record has voltage 18: its single signalling type, package and pin are selected.
        content.SelectedSupplyVoltage = content.SupplyVoltage.Single(o => o.Key == "18");
        Assert.Empty(content.ContentErrors);
        Assert.Equal(new[] { "2", "2", "N" }, new[] { content.SelectedSignallingType.Key, content.SelectedPackageSize.Key, content.SelectedFeaturePin.Key });

        content.SelectedFeaturePin = content.FeaturePin.Single(o => o.Key == "E");
        // Voltage 18 with pin E matches no record. Assert.Same requires the shared DBRowsNotFound
        // instance itself, and Assert.Single requires it to be the only error.
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }
}
