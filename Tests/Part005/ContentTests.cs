/*
 * Tests a part whose content classes are reached by reflection rather than through DBHelper. Fresh
 * finds the family's content type in the wrapper assembly, takes its instance and resets it, and
 * each test then calls Parse on the result. The checks cover round-tripping through
 * GeneratePartNumber, the FpPartNumber for stability F, per-field errors, and the narrowing of
 * records by selections.
 */
extern alias W005;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LibraryCore;
using LibraryCore.Core;
using Xunit;

public class Part005ContentTests
{
    // Reached as the start reaches a part without DBHelper: the family's content type by name,
    // its GetObjectInstance, then Clear and Refresh.
    static ContentSkeleton Fresh(string family)
    {
        // Any type from the aliased assembly serves to locate that assembly; the content types are
        // then looked up in it by full name.
        Assembly part = typeof(W005::Wrapper.Core.ContentVCTCXO).Assembly;
        // The name is built from the family code, so IxdaTix8208 gives
        // _galtario.Wrapper.Content.IxdaTix8208Content. GetObjectInstance is static and takes no
        // arguments, hence Invoke(null, null).
        var content = (ContentSkeleton)part.GetType("_galtario.Wrapper.Content." + family + "Content")
            .GetMethod("GetObjectInstance", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        content.Clear();
        content.Refresh();
        return content;
    }

    public static IEnumerable<object[]> ValidPartNumbers()
    {
        yield return new object[] { "IxdaTix3807AI-1D2-25EM106.250000" };   // ContentVCXO
        yield return new object[] { "IxdaTix3907AI-D2125EM-100.000000" };   // ContentWithDeviceAddress
        yield return new object[] { "IxdaTix5001AC-C3-33NB-50.000000" };    // ContentVCTCXO
        yield return new object[] { "IxdaTix8208AI-D2-25E-10.00000" };      // ContentWithPin
    }

    [Theory]
    [MemberData(nameof(ValidPartNumbers))]
    public void ValidPartNumberParsesAndGeneratesTheSameString(string partNumber)
    {
        // The first 11 characters are the family code, for example IxdaTix3807 from
        // IxdaTix3807AI-1D2-25EM106.250000.
        ContentSkeleton content = Fresh(partNumber.Substring(0, 11));
        content.Parse(partNumber);

        Assert.Empty(content.ContentErrors);
        Assert.Equal(partNumber, content.GeneratePartNumber());
    }

    [Fact]
    public void FpPartNumberIsEmptyForStabilityF()
    {
        ContentSkeleton content = Fresh("IxdaTix8208");
        content.Parse("IxdaTix8208AI-D2-25E-10.00000");
        Assert.Equal("IxdaTix8208AI-D1-XXX-000.FP000", content.FpPartNumber);

        // The same instance is parsed a second time with only the stability field changed, from 2
        // to F, and the FpPartNumber becomes empty.
        content.Parse("IxdaTix8208AI-DF-25E-10.00000");
        Assert.Empty(content.ContentErrors);
        Assert.Equal("", content.FpPartNumber);
    }

    [Fact]
    public void WrongFieldsLandInContentErrorsWhileTheOthersParse()
    {
        var content = (W005::Wrapper.Core.ContentVCTCXO)Fresh("IxdaTix5001");
        // This family expects a divider before the frequency. 25XMX0 has none, so the divider
        // error comes before the frequency error, while voltage 25 and VCMO M still parse.
        content.Parse("IxdaTix5001AZ-D2-25XMX0");

        Assert.Equal(new[] { "No such Temperature Range", "No such FeaturePin", "Missing divider before frequency.", "Invalid Frequency" },
            content.ContentErrors.Select(e => e.Message));
        Assert.Equal("25", content.SelectedSupplyVoltage.Key);
        Assert.Equal("M", content.SelectedVCMO.Key);
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecords()
    {
        var content = (W005::Wrapper.Core.ContentWithPin)Fresh("IxdaTix8208");
        // A bare family code offers all three feature pins, in this order.
        Assert.Equal(new[] { "E", "S", "N" }, content.FeaturePin.Select(o => o.Key));

        // One record has voltage 18: its single package and feature pin are selected with it.
        content.SelectedSupplyVoltage = content.SupplyVoltage.Single(o => o.Key == "18");
        Assert.Empty(content.ContentErrors);
        Assert.Equal(new[] { "2", "N" }, new[] { content.SelectedPackageSize.Key, content.SelectedFeaturePin.Key });

        content.SelectedFeaturePin = content.FeaturePin.Single(o => o.Key == "E");
        // Voltage 18 with feature pin E matches no record, which leaves the shared DBRowsNotFound
        // instance as the only error.
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }
}
