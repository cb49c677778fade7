/*
 * Tests the spread families 9005 and 9025, whose content type adds a spread type and a spread
 * option to the usual fields. Each test takes the family's instance and resets it through Fresh,
 * then parses a number or assigns selections and reads the option lists back. One test changes the
 * global values held by Definitions and restores them in a finally block, because the order
 * SetOptionLists produces depends on those values.
 */
extern alias W006;
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore;
using W006::Wrapper.Core;
using W006::_ad07920b18c11c737cfaf46f06e7820dad2e7b82.DefinitionNamespace;
using W006::_ad07920b18c11c737cfaf46f06e7820dad2e7b82.Wrapper.Content;
using Xunit;

public class Part006ContentTests
{
    /// <summary>
    /// Clear runs before Refresh on each instance before use. The cast fails for any family whose
    /// content is not of this type.
    /// </summary>
    static ContentWithSpreadOption_SpreadType Fresh(IBehaviour content)
    {
        content.Clear();
        content.Refresh();
        return (ContentWithSpreadOption_SpreadType)content;
    }

    public static IEnumerable<object[]> ValidPartNumbers()
    {
        // The method groups are passed as Func<IBehaviour>, so each theory case obtains its
        // instance only when it runs. The third value is the expected FpPartNumber.
        yield return new object[] { (Func<IBehaviour>)IxdaTix9005Content.GetObjectInstance, "IxdaTix9005AI-12-25EA100.000000", "IxdaTix9005AI-11-XXX-000.FP000" };
        yield return new object[] { (Func<IBehaviour>)IxdaTix9025Content.GetObjectInstance, "IxdaTix9025AC-23D18DB25.125000", "IxdaTix9025AI-21-XXX-000.FP000" };
    }

    [Theory]
    [MemberData(nameof(ValidPartNumbers))]
    public void ValidPartNumberParsesAndGeneratesTheSameString(Func<IBehaviour> instance, string partNumber, string fpPartNumber)
    {
        ContentWithSpreadOption_SpreadType content = Fresh(instance());
        content.Parse(partNumber);

        Assert.Empty(content.ContentErrors);
        Assert.Equal(partNumber, content.GeneratePartNumber());
        // A number that parses without errors also passes AllOptionsAreAlright.
        Assert.True(content.AllOptionsAreAlright());
        Assert.Equal(fpPartNumber, content.FpPartNumber);
    }

    [Fact]
    public void WrongFieldsLandInContentErrorsWhileTheOthersParse()
    {
        ContentWithSpreadOption_SpreadType content = Fresh(IxdaTix9005Content.GetObjectInstance());
        // Revision B, spread type Z and frequency 0 are rejected, while voltage 25 and spread
        // option A still parse.
        content.Parse("IxdaTix9005BI-12Z25EA0");

        Assert.Equal(new[] { "Invalid Revision Letter", "Invalid Spread Type", "Invalid Frequency" }, content.ContentErrors.Select(e => e.Message));
        Assert.Equal("25", content.SelectedSupplyVoltage.Key);
        Assert.Equal("A", content.SelectedSpreadOption.Key);
        // With these errors recorded, AllOptionsAreAlright reports false.
        Assert.False(content.AllOptionsAreAlright());
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecords()
    {
        ContentWithSpreadOption_SpreadType content = Fresh(IxdaTix9005Content.GetObjectInstance());

        // Only record 9005-2 offers 1.8V: its single spread type and option are selected with it.
        content.SelectedSupplyVoltage = content.SupplyVoltage.Single(o => o.Key == "18");
        Assert.Equal("H", content.SelectedSpreadType.Key);
        Assert.Equal("C", content.SelectedSpreadOption.Key);

        // No record has 1.8V with Output Enable: this family reports nothing and keeps the selections.
        content.SelectedFeaturePin = content.FeaturePin.Single(o => o.Key == "E");
        Assert.Empty(content.ContentErrors);
        Assert.Equal("H", content.SelectedSpreadType.Key);

        // The package size narrows the records too: only 9005-2 offers package 7.
        content = Fresh(IxdaTix9005Content.GetObjectInstance());
        content.SelectedPackageSize = content.PackageSize.Single(o => o.Key == "7");
        Assert.Equal("18", content.SelectedSupplyVoltage.Key);
    }

    [Fact]
    public void DownSpreadOffersTheDownSpreadOptionsAndDisablesNoSpreadOn9025()
    {
        ContentWithSpreadOption_SpreadType content = Fresh(IxdaTix9025Content.GetObjectInstance());

        // Selecting the down spread type D swaps the spread option list for the down spread table,
        // in which the no-spread entry is present but disabled.
        content.SelectedSpreadType = content.SpreadType.First(o => o.Key == "D");
        Assert.Equal(new[] { "No spread", "-0.25", "-0.50" }, content.SpreadOption.Select(o => o.Value));
        Assert.False(content.SpreadOption[0].IsEnabled);

        // Switching back to - restores the other table, whose second entry is ±0.125%, and enables
        // no spread again.
        content.SelectedSpreadType = content.SpreadType.First(o => o.Key == "-");
        Assert.Equal("±0.125%", content.SpreadOption[1].Value);
        Assert.True(content.SpreadOption[0].IsEnabled);

        // A parsed down spread type takes its spread option from the down spread table.
        content.Parse("IxdaTix9025AC-23D18DB25.125000");
        Assert.Equal("-0.50", content.SelectedSpreadOption.Value);
    }

    [Fact]
    public void NormalExclusionSortsStabilitiesByPpm()
    {
        ContentWithSpreadOption_SpreadType content = Fresh(IxdaTix9005Content.GetObjectInstance());
        try
        {
            // The fifth argument switches the stability order: with 1 the keys come out 3, 1, 2,
            // sorted by ppm, and with 0 they stay 1, 2, 3. SetOptionLists must run after each
            // SetValues for the list to change.
            Definitions.SetValues("1", "0", "", "", 1, "");
            content.SetOptionLists();
            Assert.Equal(new[] { "3", "1", "2" }, content.FrequencyStability.Select(o => o.Key));

            Definitions.SetValues("1", "0", "", "", 0, "");
            content.SetOptionLists();
            Assert.Equal(new[] { "1", "2", "3" }, content.FrequencyStability.Select(o => o.Key));
            // Temperature ranges always keep I after the others.
            Assert.Equal(new[] { "C", "I" }, content.TemperatureRange.Select(o => o.Key));
        }
        finally
        {
            // Putting back the 0 setting keeps this global state from leaking into later tests.
            Definitions.SetValues("1", "0", "", "", 0, "");
        }
    }
}
