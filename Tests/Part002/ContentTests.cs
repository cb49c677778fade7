/*
 * Drives whole family contents through Parse, option selection and list building. Each test takes
 * a family's instance and passes it through Fresh first, because instances keep their state
 * between tests, which run one at a time. Failures are read from ContentErrors, where parsing and
 * filtering errors collect instead of being thrown.
 */
extern alias W002;
using System;
using System.Collections.Generic;
using System.Linq;
using LibraryCore;
using LibraryCore.Core;
using W002::Wrapper.Core;
using W002::Wrapper.Helpers;
using W002::_4f39f493473f404e2a5a6d1cb1faba0ed29df14a.DefinitionNamespace;
using W002::_4f39f493473f404e2a5a6d1cb1faba0ed29df14a.Wrapper.Content;
using Xunit;

public class Part002ContentTests
{
    /// <summary>
    /// Clear resets the selections and errors without filtering, and Refresh then runs so the
    /// options are enabled again before the test reads them.
    /// </summary>
    static T Fresh<T>(IBehaviour content) where T : BaseContent
    {
        content.Clear();
        content.Refresh();
        return (T)content;
    }

    /// <summary>
    /// Each row pairs a family's instance factory with a part number made of valid codes, so it
    /// must round-trip unchanged.
    /// </summary>
    public static IEnumerable<object[]> ValidPartNumbers()
    {
        yield return new object[] { (Func<IBehaviour>)IxdaTix3701Content.GetObjectInstance, "IxdaTix3701AI-22-25C-50.00000" };
        yield return new object[] { (Func<IBehaviour>)IxdaTix8003Content.GetObjectInstance, "IxdaTix8003AC-13-33S-12.50000" };
        yield return new object[] { (Func<IBehaviour>)IxdaTix8503Content.GetObjectInstance, "IxdaTix8503AI-82-18N-0.500000" };
        yield return new object[] { (Func<IBehaviour>)IxdaTix8004Content.GetObjectInstance, "IxdaTix8004AI-12-25E-133.33000" };
        yield return new object[] { (Func<IBehaviour>)IxdaTix8033Content.GetObjectInstance, "IxdaTix8033AI-11-25B-100.00000" };
    }

    [Theory]
    [MemberData(nameof(ValidPartNumbers))]
    public void ValidPartNumberParsesAndGeneratesTheSameString(Func<IBehaviour> instance, string partNumber)
    {
        BaseContent content = Fresh<BaseContent>(instance());
        // Saved so that the finally block restores it even when an assertion fails.
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        try
        {
            // The point stays the decimal mark where the machine's culture writes a comma.
            foreach (string name in new[] { "en-US", "de-DE" })
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                // The same content is parsed under each culture in turn, and the generated string
                // must equal the input, including the frequency's trailing zeros.
                content.Parse(partNumber);

                Assert.Empty(content.ContentErrors);
                Assert.Equal(partNumber, content.GeneratePartNumber());
            }
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void WrongFieldsLandInContentErrorsWhileTheOthersParse()
    {
        ContentWithPin content = Fresh<ContentWithPin>(IxdaTix8003Content.GetObjectInstance());
        // The temperature letter is unknown, and an X stands where the dash before the frequency
        // belongs. The three errors arrive in that order while voltage 25 and pin E still parse.
        content.Parse("IxdaTix8003AZ-12-25EX0");

        Assert.Equal(new[] { "Invalid Temperature Range", "Missing divider before frequency.", "Invalid Frequency" }, content.ContentErrors.Select(e => e.Message));
        Assert.Equal("25", content.SelectedSupplyVoltage.Key);
        Assert.Equal("E", content.SelectedFeaturePin.Key);
    }

    [Fact]
    public void ChoosingOptionsNarrowsTheRecords()
    {
        ContentWithPin content = Fresh<ContentWithPin>(IxdaTix8003Content.GetObjectInstance());
        // Before any choice, all three feature pins are offered in this order.
        Assert.Equal(new[] { "E", "S", "N" }, content.FeaturePin.Select(o => o.Key));

        // One record has voltage 18: its single feature pin is selected with it.
        content.SelectedSupplyVoltage = content.SupplyVoltage.Single(o => o.Key == "18");
        Assert.Equal("N", content.SelectedFeaturePin.Key);
        Assert.Empty(content.ContentErrors);

        // Pin E together with voltage 18 matches no record, so filtering throws DBRowsNotFound and
        // the setter keeps it as the only error instead of throwing.
        content.SelectedFeaturePin = content.FeaturePin.Single(o => o.Key == "E");
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }

    [Fact]
    public void FrequencyOutsideTheFixedListLeavesNoRecord()
    {
        ContentWithPin content = Fresh<ContentWithPin>(IxdaTix8004Content.GetObjectInstance());
        // This family takes its frequencies from a fixed list, not from a range.
        Assert.Equal(new[] { "125", "133.33", "150" }, content.FixedFrequency);
        // 140 is not in the list, yet parsing reports nothing; the mismatch shows only when the
        // next selection filters the records.
        content.Parse("IxdaTix8004AI-12-25E-140.00000");
        Assert.Empty(content.ContentErrors);

        content.SelectedTemperatureRange = content.TemperatureRange.Single(o => o.Key == "C");
        Assert.Same(CoreFunctions.DBRowsNotFound, Assert.Single(content.ContentErrors));
    }

    [Fact]
    public void AllowedExclusionSortsStabilitiesByPpm()
    {
        BaseContent content = Fresh<BaseContent>(IxdaTix3701Content.GetObjectInstance());
        try
        {
            // With the fifth argument 1, stabilities come as 1, 2, 3 and ranges as C, I. With 0,
            // the order becomes 3, 1, 2 and I, C.
            Definitions.SetValues("1", "0", "", "", 1, "");
            content.SetOptionLists();
            Assert.Equal(new[] { "1", "2", "3" }, content.FrequencyStability.Select(o => o.Key));
            Assert.Equal(new[] { "C", "I" }, content.TemperatureRange.Select(o => o.Key));

            Definitions.SetValues("1", "0", "", "", 0, "");
            content.SetOptionLists();
            Assert.Equal(new[] { "3", "1", "2" }, content.FrequencyStability.Select(o => o.Key));
            Assert.Equal(new[] { "I", "C" }, content.TemperatureRange.Select(o => o.Key));
        }
        finally
        {
            // Sets the argument back to 0 so that later tests, which share these definitions, see
            // the second ordering.
            Definitions.SetValues("1", "0", "", "", 0, "");
        }
    }

    [Fact]
    public void ProgramParametersAreFoundByRecordId()
    {
        BaseContent content = Fresh<BaseContent>(IxdaTix3701Content.GetObjectInstance());
        // _buffer is private to BaseContent, so the test reads it by reflection, as GetBuffer
        // does.
        var buffer = (List<M_PNDeviceOptions>)typeof(BaseContent).GetField("_buffer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(content);

        // A known record id gives its parameter string; an unknown id gives an empty string rather
        // than null or an exception.
        Assert.Equal("3701:02", CommonHelper.GetProgramParametersString(buffer, "3701-2"));
        Assert.Equal("", CommonHelper.GetProgramParametersString(buffer, "no-such-id"));
    }
}
