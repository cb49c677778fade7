/*
 * Covers the differential families of this part through DBHelper.AutoDetection. The checks cover
 * round-tripping of valid numbers, the FpPartNumber, which stabilities and packages stay enabled
 * after detection, refused input, per-field errors and narrowing by selections. Here, options that
 * do not fit a detected number stay in the lists but are marked disabled, so the tests filter on
 * IsEnabled.
 */
extern alias W008;
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore.Core;
using W008::Devices;
using W008::Wrapper.Core;
using Xunit;

public class Part008ContentTests
{
    /// <summary>
    /// The cast to T throws InvalidCastException when detection picks another content type, which
    /// makes the test fail at once.
    /// </summary>
    static T Detect<T>(string input) where T : BaseContent
    {
        return (T)DBHelper.AutoDetection(input);
    }

    public static IEnumerable<object[]> ValidPartNumbers()
    {
        yield return new object[] { "IxdaTix3702AI-142N33C100.00000" };   // ContentDifferential_VCMO
        yield return new object[] { "IxdaTix9002AC-283H25ED155.52000" };  // ContentDifferential_SO
        yield return new object[] { "IxdaTix9107AI-242H25E312.50000" };   // ContentDifferential_Pin
    }

    [Theory]
    [MemberData(nameof(ValidPartNumbers))]
    public void ValidPartNumberParsesAndGeneratesTheSameString(string partNumber)
    {
        BaseContent content = Detect<BaseContent>(partNumber);

        Assert.Empty(content.ContentErrors);
        Assert.True(content.AllOptionsAreAlright());
        Assert.Equal(partNumber, content.GeneratePartNumber());
    }

    [Fact]
    public void FpPartNumberCarriesThePackageSize()
    {
        BaseContent content = Detect<BaseContent>("IxdaTix9002AC-283H25ED155.52000");

        Assert.Equal("IxdaTix9002AI-X82XXXXX000.FP000", content.FpPartNumber);
    }

    [Theory]
    // Stability 2 (±25PPM) disables F and 1; package 4 keeps 8 with it.
    [InlineData("IxdaTix3702AI-142N33C100.00000", new[] { "2", "3" }, new[] { "4", "8" })]
    // The prefix is forced whatever its case; package 3 stands alone.
    [InlineData("ixdatix9102aa-033n33s125.00000", new[] { "3", "4" }, new[] { "3" })]
    // A family code alone changes nothing.
    [InlineData("IxdaTix3702", new[] { "F", "1", "2", "3" }, new[] { "3", "4", "8" })]
    public void AutoDetectionDisablesLowerStabilitiesAndOtherPackages(string input, string[] stabilities, string[] packages)
    {
        // The disabled entries remain in the lists, so only IsEnabled tells them apart from the
        // enabled ones.
        BaseContent content = Detect<BaseContent>(input);

        Assert.Empty(content.ContentErrors);
        Assert.Equal(stabilities, content.FrequencyStability.Where(o => o.IsEnabled).Select(o => o.Key));
        Assert.Equal(packages, content.PackageSize.Where(o => o.IsEnabled).Select(o => o.Key));
    }

    [Theory]
    [InlineData("", "Input string bad format")]
    [InlineData("IxdaTix1234", "Device not supported.")]
    [InlineData("IxdaTix1234AI-142N33C100.00000", "Device not supported.")]
    public void BadInputIsRefused(string input, string message)
    {
        // The empty input is refused before any family lookup, and an unknown family code is
        // refused the same way with or without the rest of the number.
        Assert.Equal(message, Assert.Throws<Exception>(() => DBHelper.AutoDetection(input)).Message);
    }

    [Fact]
    public void WrongFieldsLandInContentErrorsWhileTheOthersParse()
    {
        // Temperature A is not offered for 3702, X is no swing.
        ContentDifferential_VCMO content = Detect<ContentDifferential_VCMO>("IxdaTix3702AA-142X33C100.00000");

        // In this part the rejected temperature and swing give messages worded Invalid, not No
        // such.
        Assert.Equal(new[] { "Invalid Temperature Range", "Invalid Swing" }, content.ContentErrors.Select(e => e.Message));
        Assert.Equal("33", content.SelectedSupplyVoltage.Key);
        Assert.Equal("C", content.SelectedVCMO.Key);
        Assert.False(content.AllOptionsAreAlright());
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecords()
    {
        ContentDifferential_VCMO content = Detect<ContentDifferential_VCMO>("IxdaTix3702");
        // A bare family code offers all three VCMO keys, in this order.
        Assert.Equal(new[] { "A", "C", "I" }, content.VCMO.Select(o => o.Key));

        // One record has voltage 18: its single-valued options are selected with it.
        content.SelectedSupplyVoltage = content.SupplyVoltage.Single(o => o.Key == "18");
        Assert.Empty(content.ContentErrors);
        Assert.Equal(new[] { "2", "N", "I" }, new[] { content.SelectedSignallingType.Key, content.SelectedSwing.Key, content.SelectedVCMO.Key });

        content.SelectedVCMO = content.VCMO.Single(o => o.Key == "A");
        // VCMO A with voltage 18 matches no record, and the only error is the shared
        // DBRowsNotFound instance.
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }
}
