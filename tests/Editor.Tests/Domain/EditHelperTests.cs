/*
 * Checks the batch-edit helpers one case at a time: PriceEditHelper for bids, URLEditHelper for
 * URLs, and WordEditHelper for inserting, replacing and setting text, with and without an http
 * scheme. Each edit returns a NewValue with the edited text, and some also return a Result flag
 * that says whether the edit applied.
 */
using System.Text.RegularExpressions;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Xunit;

namespace Editor.Tests.Domain
{
    /// <summary>
    /// Batch edits of bids, URLs and texts.
    /// </summary>
    public class EditHelperTests
    {
        /// <summary>
        /// Builds a bid edit; the minimum and maximum default to -1, which the tests pass where no
        /// limit is set.
        /// </summary>
        private static PriceEditModel Price(PriceStepDirection aDirection, PriceUnit aUnit, double aValue, double aMin = -1, double aMax = -1)
        {
            return new PriceEditModel { Direction = aDirection, Unit = aUnit, Value = aValue, MinValue = aMin, MaxValue = aMax };
        }

        [Fact]
        public void GetPrice_RaisesByPercentAndRoundsToCents()
        {
            // 3.33 raised by 10% is 3.663, which rounds to cents as 3.66.
            Assert.Equal(3.66, PriceEditHelper.GetPrice(3.33, Price(PriceStepDirection.Up, PriceUnit.Percent, 10)));
        }

        [Fact]
        public void GetPrice_KeepsLimitsAndDirection()
        {
            // 2.5 up 1 yuan is 3.5, held at the maximum of 3.
            Assert.Equal(3.0, PriceEditHelper.GetPrice(2.5, Price(PriceStepDirection.Up, PriceUnit.Yuan, 1, aMax: 3)));
            // 1.0 down 0.9 is 0.1, raised to the minimum of 0.3.
            Assert.Equal(0.3, PriceEditHelper.GetPrice(1.0, Price(PriceStepDirection.Down, PriceUnit.Yuan, 0.9, aMin: 0.3)));
            // 50% off 1.0 leaves 0.5; the -1 minimum does not lift it.
            Assert.Equal(0.5, PriceEditHelper.GetPrice(1.0, Price(PriceStepDirection.Down, PriceUnit.Percent, 50)));
            // No direction: the value is the new price, whatever the unit and limits.
            Assert.Equal(8.0, PriceEditHelper.GetPrice(1.0, Price(PriceStepDirection.None, PriceUnit.Percent, 8, aMax: 3)));
            // A failure is logged and gives 0.
            Assert.Equal(0.0, PriceEditHelper.GetPrice(1.0, null));
        }

        [Fact]
        public void URLEdit_ReplacesAppendsRemovesParameterAndDeletes()
        {
            URLEditModel model = new URLEditModel { URLOpt = EURLEditOpt.URL, URLString = "b.com" };
            Assert.Equal("b.com", URLEditHelper.URLEdit("a.com", model).NewValue);
            Assert.Equal("a.com/x?p=1", URLEditHelper.URLEdit("a.com/x", new URLEditModel { URLOpt = EURLEditOpt.Append, URLString = "?p=1" }).NewValue);
            // Parameter removes the named query parameter with its separator, and keeps the other
            // parameter and the fragment.
            URLEditResult param = URLEditHelper.URLEdit("http://a.com/x?k=1&src=2#top", new URLEditModel { URLOpt = EURLEditOpt.Parameter, URLString = "src" });
            Assert.True(param.Result);
            Assert.Equal("http://a.com/x?k=1#top", param.NewValue);
            URLEditResult delete = URLEditHelper.URLEdit("a.com", new URLEditModel { URLOpt = EURLEditOpt.Delete });
            Assert.True(delete.Result);
            Assert.Equal("", delete.NewValue);
        }

        [Fact]
        public void URLEdit_AbsentParameterIsNotApplied()
        {
            URLEditResult result = URLEditHelper.URLEdit("http://a.com/x?k=1", new URLEditModel { URLOpt = EURLEditOpt.Parameter, URLString = "src" });
            Assert.False(result.Result);
            // A parameter that is not in the URL gives a false Result and an empty NewValue, not
            // the old URL.
            Assert.Equal("", result.NewValue);
        }

        [Fact]
        public void URLEditHttp_KeepsTheOldSchemeOrAddsHttp()
        {
            URLEditModel model = new URLEditModel { URLOpt = EURLEditOpt.URL, URLString = "b.com" };
            // A new URL without a scheme takes the old value's scheme, and an old value without
            // one gets http.
            Assert.Equal("https://b.com", URLEditHelper.URLEditHttp("https://a.com", model).NewValue);
            Assert.Equal("http://b.com", URLEditHelper.URLEditHttp("a.com", model).NewValue);
            model.URLString = "https://c.com";
            // A scheme in the new URL wins over the old one.
            Assert.Equal("https://c.com", URLEditHelper.URLEditHttp("http://a.com", model).NewValue);
            // An empty (null) old value takes the new URL with http added.
            Assert.Equal("http://b.com", URLEditHelper.URLEditHttp(null, new URLEditModel { URLOpt = EURLEditOpt.URL, URLString = "b.com" }).NewValue);
        }

        [Fact]
        public void WordEditInsert_PutsTextAtStartEndOrBoth()
        {
            Assert.Equal("xab", WordEditHelper.WordEditInsert("ab", "x", EWordInsertPost.Start).NewValue);
            Assert.Equal("abx", WordEditHelper.WordEditInsertWithoutHttp("ab", "x", EWordInsertPost.End).NewValue);
            Assert.Equal("xabx", WordEditHelper.WordEditInsert("ab", "x", EWordInsertPost.Both).NewValue);
        }

        [Fact]
        public void WordEditInsertHttp_InsertsAfterTheSchemeItKeeps()
        {
            // Start inserts the text after the kept scheme, not before it.
            Assert.Equal("https://xa.com", WordEditHelper.WordEditInsertHttp("https://a.com", "x", EWordInsertPost.Start).NewValue);
            Assert.Equal("http://a.com/x", WordEditHelper.WordEditInsertHttp("a.com", "/x", EWordInsertPost.End).NewValue);
            // A null old value gives no result object at all.
            Assert.Null(WordEditHelper.WordEditInsertHttp(null, "x", EWordInsertPost.End));
        }

        [Fact]
        public void WordEditReplace_ReplacesMatchesOnly()
        {
            // Every match is replaced, here both words under the ignore-case option.
            WordEditResult result = WordEditHelper.WordEditReplace("Red red", "blue", new Regex("red", RegexOptions.IgnoreCase));
            Assert.True(result.Result);
            Assert.Equal("blue blue", result.NewValue);
            Assert.False(WordEditHelper.WordEditReplace("green", "blue", new Regex("red")).Result);
            // No match, or empty text, gives a false Result.
            Assert.False(WordEditHelper.WordEditReplace("", "blue", new Regex("red")).Result);
        }

        [Fact]
        public void WordEditReplaceHttp_AddsHttpAndRefusesUnchangedText()
        {
            // The whole URL matches, so the replacement is b.com, which then gets http.
            WordEditResult result = WordEditHelper.WordEditReplaceHttp("http://a.com", "b.com", new Regex("http://a.com"));
            Assert.True(result.Result);
            Assert.Equal("http://b.com", result.NewValue);
            // Replacing "a" with "a" leaves the text as it was, and the edit is not applied.
            Assert.False(WordEditHelper.WordEditReplaceHttp("a.com", "a", new Regex("a")).Result);
        }

        [Fact]
        public void WordEditCommon_SetsTheValueWithHttpWhereAsked()
        {
            Assert.Equal("same", WordEditHelper.WordEditCommon("old", "same").NewValue);
            Assert.Equal("http://a.com", WordEditHelper.WordEditCommonHttp("old", "a.com").NewValue);
            Assert.Equal("https://a.com", WordEditHelper.WordEditCommonHttp("old", "https://a.com").NewValue);
            // An empty new value stays empty, with no scheme added.
            Assert.Equal("", WordEditHelper.WordEditCommonHttp("old", "").NewValue);
        }
    }
}
