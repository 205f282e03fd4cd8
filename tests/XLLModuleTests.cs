/*
 * Drives XLLModule the way Excel would, without Excel. Load clears the static rates and date,
 * builds the module and raises OnInitialize, which fetches the rates. The tests then call the
 * static worksheet functions on the nested XLLContainer directly. Tests that reset the statics
 * themselves and skip Load show that CurExc fetches the rates on its own. ratesUrl is shared
 * static state, so the test that changes it puts it back in a finally.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using AddinExpress.MSO;
using MyXLLAddin1;
using Xunit;

// One class, so that xunit runs these one after another: XLLModule keeps its rates in static fields.
// They read the stand-in's rates (stubs/rates/bin/cexch/rates.csv) over HTTP through stubs/with-rates.
public class XLLModuleTests
{
    // As Excel loads the add-in: create the module and raise OnInitialize.
    static XLLModule Load()
    {
        // Clearing both statics means a test can't pass on rates left over from an earlier test.
        XLLModule.kurse = null;
        XLLModule.date = null;
        XLLModule module = new XLLModule();
        module.Initialize();
        return module;
    }

    [Fact]
    public void LoadingTheAddinFetchesTheRates()
    {
        Load();
        Assert.Equal("2026-12-11", XLLModule.date);
        Assert.Equal(new Dictionary<string, double> { { "USD", 1.174 }, { "GBP", 0.879 }, { "CHF", 0.935 }, { "JPY", 182.45 } }, XLLModule.kurse);
    }

    [Fact]
    public void WRConvertsBetweenCurrenciesAndEuro()
    {
        Load();
        // 100 / 1.174 = 85.179, times 0.879 = 74.872, which rounds to 74.87. The lowercase "chf"
        // and "eur" below show that currency codes are matched case-insensitively and that EUR is
        // the base currency, although the table doesn't list it.
        Assert.Equal(74.87, XLLModule.XLLContainer.CurExc(100, "USD", "GBP")); // 100 / 1.174 * 0.879
        Assert.Equal(53.48, XLLModule.XLLContainer.CurExc(50, "chf", "eur")); // 50 / 0.935
        Assert.Equal(18245, XLLModule.XLLContainer.CurExc(100, "EUR", "JPY")); // 100 * 182.45
    }

    [Fact]
    public void WRLoadsTheRatesItselfWhenNothingHasLoadedThem()
    {
        XLLModule.kurse = null;
        XLLModule.date = null;
        // There is no Load here, so CurExc has to fetch the rates itself: 100 × 1.174 = 117.4.
        Assert.Equal(117.4, XLLModule.XLLContainer.CurExc(100, "EUR", "USD"));
        Assert.Equal("2026-12-11", XLLModule.date);
    }

    [Fact]
    public void WRDateGivesTheDateOfTheRatesInAGermanExcel()
    {
        Load();
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // WDate formats the date with the thread's culture, so de-DE gives day.month.year. The
        // finally restores the culture so later tests keep the original one.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal("11.12.2026", XLLModule.XLLContainer.WDate());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TheFunctionWizardShowsWRAndWRDateInFinanzmathematik()
    {
        ADXExcelFunctionCategory category = Load().GetContainer().Components.OfType<ADXExcelFunctionCategory>().Single();
        Assert.Equal("Finanzmathematik", category.CategoryName);
        Assert.Equal(new[] { "WR", "WRDate" }, category.FunctionDescriptors.Select(f => f.UnicodeName));
        Assert.StartsWith("Rechnet einen Wert aus der Ausgangswährung", category.FunctionDescriptors[0].Description);
    }

    [Fact]
    public void RegistrationHandsTheModuleToTheFrameworkAndTakesItBack()
    {
        XLLModule.RegisterXLL(typeof(XLLModule));
        Assert.Contains(typeof(XLLModule), ADXXLLModule.RegisteredModules);
        XLLModule.UnregisterXLL(typeof(XLLModule));
        Assert.DoesNotContain(typeof(XLLModule), ADXXLLModule.RegisteredModules);
    }

    [Fact]
    public void WRFailsForACurrencyThatTheRatesDontList()
    {
        Load();
        Assert.Throws<KeyNotFoundException>(() => XLLModule.XLLContainer.CurExc(100, "EUR", "XYZ"));
    }

    // The load fails with the server's error and leaves no rates, so WR fetches them again and fails the same way.
    [Fact]
    public void LoadingAndWRFailWithTheServersErrorWhenNothingAnswers()
    {
        string url = XLLModule.ratesUrl;
        // Nothing listens on port 1 of the loopback address, so the connection is refused and the
        // request fails with a WebException.
        XLLModule.ratesUrl = "http://127.0.0.1:1/rates.csv";
        try
        {
            Assert.Throws<WebException>(() => Load());
            // A failed load leaves no rates behind, so this call fetches again and fails the same
            // way.
            Assert.Throws<WebException>(() => XLLModule.XLLContainer.CurExc(100, "EUR", "USD"));
        }
        finally
        {
            XLLModule.ratesUrl = url;
        }
    }
}
