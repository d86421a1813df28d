/*
 * Tests the string helpers: suffix replacement and removal, case-aware and multi-word Contains,
 * occurrence counting, width measurement in E3 millimetres and word wrapping to a width. The width
 * and wrap tests measure with the same font and size that the wrap uses, so the widths computed
 * here can be compared with the lines it returns.
 */
using System;
using System.Linq;
using E3series.Simplify.Extensions;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class StringExtensionsTests
    {
        /// <summary>
        /// One font family shared by every measure and wrap call, so all widths come from the same
        /// metrics.
        /// </summary>
        private const string Font = "DejaVu Sans";

        [Fact]
        public void StringHelpersWork()
        {
            // Both helpers act at the separator: K1.1 becomes K1-1 and K1.
            Assert.Equal("K1-1", "K1.1".ReplaceSuffix(".", "-"));
            Assert.Equal("K1", "K1.1".RemoveSuffix("."));
            Assert.True("Motor M1".Contains("m1", StringComparison.OrdinalIgnoreCase));
            // There are three dashes in a-b-c-d; the char overload counts two dots in a.b.c.
            Assert.Equal(3, "a-b-c-d".Occurrences("-"));
            Assert.Equal(2, "a.b.c".Occurrences('.'));

            float shortWidth = "Terminal".GetWidthInE3Millimeters(Font, 10);
            float longWidth = "Terminal block X1".GetWidthInE3Millimeters(Font, 10);
            Assert.True(shortWidth > 0 && longWidth > shortWidth);

            // Wrapping to the width of the longer phrase must split the sentence, keep every
            // character so the lines concatenate back to the input, and keep each line, once
            // trailing spaces are trimmed, no wider than the limit.
            var lines = "Terminal block X1 of the cabinet".WordWrap(Font, 10, longWidth).ToList();
            Assert.True(lines.Count > 1);
            Assert.Equal("Terminal block X1 of the cabinet", string.Concat(lines));
            Assert.All(lines, line => Assert.True(line.TrimEnd().GetWidthInE3Millimeters(Font, 10) <= longWidth));
        }

        [Fact]
        public void ReplaceSuffixKeepsStringWithoutSeparatorAndReplacesInTheMiddle()
        {
            Assert.Equal("K11", "K11".ReplaceSuffix(".", "-"));
            // A separator in the middle is replaced and the text after it kept, so -A1.B becomes
            // -A1:B; a string without the separator comes back unchanged.
            Assert.Equal("-A1:B", "-A1.B".ReplaceSuffix(".", ":"));
        }

        [Fact]
        public void ContainsMatchesAnyOrAllAndNeverOnEmptySource()
        {
            var words = new[] { "motor", "pump" };
            // By default any one word is enough; passing false requires all the words, so Motor M1
            // fails for lacking pump while Pump motor passes. A blank source matches nothing.
            Assert.True("Motor M1".Contains(words, StringComparison.OrdinalIgnoreCase));
            Assert.False("Motor M1".Contains(words, StringComparison.OrdinalIgnoreCase, false));
            Assert.True("Pump motor".Contains(words, StringComparison.OrdinalIgnoreCase, false));
            Assert.False(" ".Contains(words, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void OccurrencesOfEmptyValueIsZero()
        {
            Assert.Equal(0, "abc".Occurrences(""));
        }

        [Fact]
        public void WordWrapKeepsFittingStringAndSplitsLinesAndDashes()
        {
            Assert.Equal(new[] { "X1" }, "X1".WordWrap(Font, 10, 1000).ToArray());
            Assert.Equal(new[] { "X1", "X2" }, "X1\nX2".WordWrap(Font, 10, 1000).ToArray());

            float width = "Cable-".GetWidthInE3Millimeters(Font, 10);
            // The width is exactly that of Cable-: without dash splitting the word stays whole,
            // and with it the line breaks after the dash.
            Assert.Equal(new[] { "Cable-duct" }, "Cable-duct".WordWrap(Font, 10, width, false, Extensions.Entities.Enums.TextModeEnum.Normal, System.Drawing.FontStyle.Regular).ToArray());
            Assert.Equal(new[] { "Cable-", "duct" }, "Cable-duct".WordWrap(Font, 10, width, true, Extensions.Entities.Enums.TextModeEnum.Normal, System.Drawing.FontStyle.Regular).ToArray());
        }

        [Fact]
        public void WordWrapBreaksWhereTheLineWithTheNextWordMeasuresWiderThanTheWidth()
        {
            // One millimetre less than the whole phrase forces a break; the space stays at the end
            // of the first line, which is why each line is trimmed before it is measured.
            float width = "one two".GetWidthInE3Millimeters(Font, 10) - 1;
            var lines = "one two".WordWrap(Font, 10, width).ToList();
            Assert.Equal(new[] { "one ", "two" }, lines);
            Assert.All(lines, line => Assert.True(line.TrimEnd().GetWidthInE3Millimeters(Font, 10) <= width));
        }
    }
}
