/*
 * Checks DBHelper on the ContentWithPin families. The checks cover detection and round-tripping of
 * valid numbers, a bare family code, normalisation of the prefix, refused input, and narrowing of
 * records, including a frequency that fits the family but no record.
 */
extern alias W002;
extern alias W009;
using System;
using System.Linq;
using LibraryCore.Core;
using W002::Wrapper.Core;
using W009::_f65eb13a9f840b071553884c3f4ff2d9679ecf3b;
using Xunit;

public class Part009DBHelperTests
{
    [Theory]
    [InlineData("IxdaTix1569AI-12-33E-100.00000")]
    [InlineData("IxdaTix1576ACL22-28N-725.00000")]
    [InlineData("IxdaTix1579AA-38-25S-2500.00000")]
    [InlineData("IxdaTix1581AC-41-18D-12.50000")]
    public void ValidPartNumberParsesAndGeneratesTheSameString(string partNumber)
    {
        // Every number here must detect as ContentWithPin; any other type fails the cast.
        var content = (ContentWithPin)DBHelper.AutoDetection(partNumber);

        Assert.Empty(content.ContentErrors);
        Assert.Equal(partNumber, content.GeneratePartNumber());
    }

    [Fact]
    public void FamilyCodeAloneGivesTheContentWithNothingSelected()
    {
        var content = (ContentWithPin)DBHelper.AutoDetection("IxdaTix1576");

        Assert.Equal("IxdaTix1576", content.Family);
        Assert.Equal(new[] { "E", "N" }, content.FeaturePin.Select(o => o.Key));
        Assert.True(content.SelectedFeaturePin.IsEmpty());
        // With nothing selected, the package list matches the extended package list in full, key
        // for key and in order.
        Assert.Equal(ParameterConverter.Get_PackageSize_Extended_List().Select(o => o.Key), content.PackageSize.Select(o => o.Key));
        Assert.Empty(content.ContentErrors);
    }

    [Fact]
    public void AdapterNormalisesPrefixCaseAndDropsOneTrailingLetter()
    {
        // The lowercase prefix and the trailing x cause no error; the generated number uses the
        // canonical case and leaves out the x.
        var content = (ContentWithPin)DBHelper.AutoDetection("ixdatix1569ai-12-33e-100.00000x");

        Assert.Empty(content.ContentErrors);
        Assert.Equal("IxdaTix1569AI-12-33E-100.00000", content.GeneratePartNumber());
    }

    [Fact]
    public void EmptyInputThrows()
    {
        // This part words its empty-input message differently from parts 003 and 008.
        Assert.Equal("Incorrect partnumber format", Assert.Throws<Exception>(() => DBHelper.AutoDetection("")).Message);
    }

    [Fact]
    public void UnknownFamilyIsNotSupported()
    {
        // CreateContent is called directly here, with a full number whose family 9999 is unknown.
        Assert.Equal("Device not supported.", Assert.Throws<Exception>(() => DBHelper.CreateContent("IxdaTix9999AI-12-33E-100.00000")).Message);
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecordsAndAFrequencyOutsideThemLeavesNone()
    {
        // The two 1569 records differ in the feature pin only: choosing S leaves one, whose single voltage is selected.
        var content = (ContentWithPin)DBHelper.AutoDetection("IxdaTix1569");
        content.SelectedFeaturePin = content.FeaturePin.Single(o => o.Key == "S");
        Assert.Equal("33", content.SelectedSupplyVoltage.Key);
        Assert.Empty(content.ContentErrors);

        // 300 is within the family's limits (Min/Max) but outside every record's range.
        content = (ContentWithPin)DBHelper.AutoDetection("IxdaTix1569AI-12-33E-300.00000");
        // Parsing alone records no error for 300. The mismatch with the records appears only once
        // a selection makes the content filter them.
        Assert.Empty(content.ContentErrors);
        content.SelectedTemperatureRange = content.TemperatureRange.Single(o => o.Key == "C");
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }
}
