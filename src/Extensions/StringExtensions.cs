namespace E3series.Simplify.Extensions
{
    using System.Collections.Generic;
    using E3series.Simplify.Extensions.Entities.Enums;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Class containing extensions for the string
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        ///  Replace suffix method
        /// </summary>
        /// <param name="source">The original string</param>
        /// <param name="oldSuffixSeparator">The string to find a suffix</param>
        /// <param name="newSuffixSeparator">The string to insert</param>
        /// <param name="comp">The StringComparison type for the comparison, default to invariant culture ignoring case</param>
        /// <returns>Returns a string with updated suffix.</returns>
        public static string ReplaceSuffix(this string source, string oldSuffixSeparator, string newSuffixSeparator,
            StringComparison comp = StringComparison.InvariantCultureIgnoreCase)
        {
            // Only the first match is replaced: "A.1.2" with "." → "_" gives "A_1.2". An empty
            // oldSuffixSeparator matches at 0, so newSuffixSeparator is prefixed.
            var suffixPosition = source.IndexOf(oldSuffixSeparator, comp);
            if (suffixPosition != -1)
            {
                return source.Remove(suffixPosition, oldSuffixSeparator.Length).Insert(suffixPosition, newSuffixSeparator);
            }

            return source;
        }

        /// <summary>
        /// Removes a suffix from a string based on a specified separator and comparison type.
        /// </summary>
        /// <param name="source">The string to remove the suffix from.</param>
        /// <param name="suffixSeparator">The string that separates the name from the suffix.</param>
        /// <param name="comp">
        ///  The StringComparison type for the comparison, default to <see cref="StringComparison.InvariantCultureIgnoreCase"/>.
        /// </param>
        /// <returns>The string without the suffix.</returns>
        public static string RemoveSuffix(this string source, string suffixSeparator,
            StringComparison comp = StringComparison.InvariantCultureIgnoreCase)
        {
            // Cuts at the first separator, so "Name.a.b" with "." gives "Name". An empty separator
            // matches at 0 and gives an empty string.
            var suffixPosition = source.IndexOf(suffixSeparator, comp);
            return suffixPosition == -1 ? source : source.Substring(0, suffixPosition);
        }

        /// <summary>
        /// Check if a string contain another
        /// </summary>
        /// <param name="source">The original string</param>
        /// <param name="toCheck">The string to check</param>
        /// <param name="comp">The StringComparison type for the comparison</param>
        /// <returns>Returns true or false</returns>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // An empty toCheck always gives true, since IndexOf finds it at 0.
            return source.IndexOf(toCheck, comp) >= 0;
        }

        /// <summary>
        /// Check if a string contain another
        /// </summary>
        /// <param name="source">The original string</param>
        /// <param name="toCheck">The list of the strings to check</param>
        /// <param name="comp">The StringComparison type for the comparison</param>
        /// <param name="isAny">Whether any or all of the strings to check must be found</param>
        /// <returns>Returns true or false</returns>
        public static bool Contains(this string source, IEnumerable<string> toCheck, StringComparison comp, bool isAny = true)
        {
            // A null or blank source is false even when toCheck is empty and isAny is false, where
            // All alone would give true.
            if(string.IsNullOrWhiteSpace(source)) return false;
            Func<string, bool> compare = word => source.IndexOf(word, comp) >= 0;
            if (isAny)
            {
                // Any stops at the first hit and All at the first miss. An empty toCheck gives
                // false for any and true for all.
                return toCheck.Any(compare);
            }

            return toCheck.All(compare);
        }

        /// <summary>
        /// Funzione per contare le occorrenze di una sottostringa in una stringa
        /// </summary>
        /// <param name="input"> la stringa che si intende sotttoporre all ricerca</param>
        /// <param name="value"> la stringa che si cerca</param>
        /// <param name="stringComparisonType"> il tipo di confronto, di default ordinale</param>
        /// <returns> il numero di occorrenze</returns>
        public static int Occurrences(this string input, string value, StringComparison stringComparisonType = StringComparison.Ordinal)
        {
            // An empty value returns 0 at once; IndexOf would keep matching at the same index.
            if (string.IsNullOrEmpty(value))
                return 0;

            var count = 0;
            var i = 0;
            while ((i = input.IndexOf(value, i, stringComparisonType)) != -1)
            {
                // Skipping the whole match keeps occurrences from overlapping: "aaaa" with "aa"
                // counts 2, not 3.
                i += value.Length;
                count++;
            }
            return count;
        }

        /// <summary>
        /// Funzione per contare le occorrenze di un carattere in una stringa
        /// </summary>
        /// <param name="input"> la stringa che si intende sotttoporre all ricerca</param>
        /// <param name="value"> il carattere che si cerca</param>
        /// <returns> il numero di occorrenze</returns>
        public static int Occurrences(this string input, char value)
        {
            // Exact char comparison, independent of culture and case.
            return input.Count(c => c == value);
        }

        /// <summary>
        /// Gets the width of the string in e3 millimeters.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="fontMode">The font mode.</param>
        /// <param name="fontStyle">The font style.</param>
        /// <returns>The width of the string in e3 millimeters</returns>
        public static float GetWidthInE3Millimeters(this string str, string fontName, float fontSize, TextModeEnum fontMode, FontStyle fontStyle)
        {
            // fontSize is read as points.
            using (Font font = new Font(fontName, fontSize, fontStyle, GraphicsUnit.Point))
            {
                // The null window handle gives a screen graphics context. MeasureTrailingSpaces
                // counts trailing blanks and NoWrap keeps the text on one line.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                using (StringFormat format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap))
                {
                    // Wide stretches by 1.5 and Narrow shrinks to 0.7; every other mode keeps 1.
                    float widthFactor = 1;
                    switch (fontMode)
                    {
                        case TextModeEnum.Wide:
                            widthFactor = 1.5f;
                            break;
                        case TextModeEnum.Narrow:
                            widthFactor = 0.7f;
                            break;
                        default:
                            widthFactor = 1.0f;
                            break;
                    }

                    // Int32.MaxValue as layout width means the measurement is never limited by
                    // width.
                    SizeF size = g.MeasureString(str, font, Int32.MaxValue, format);
                    // fontSize is subtracted before scaling: measured 20, size 8, Wide gives 1.5 ×
                    // (20 − 8) = 18. Very short strings can yield a negative width.
                    return widthFactor * (size.Width - fontSize);
                }
            }
        }

        /// <summary>
        /// Gets the width of the string in e3 millimeters.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        public static float GetWidthInE3Millimeters(this string str, string fontName, float fontSize)
        {
            // Uses Normal mode and Regular style.
            return GetWidthInE3Millimeters(str, fontName, fontSize, TextModeEnum.Normal, FontStyle.Regular);
        }

        /// <summary>
        /// Performs a word wrap the specified width in the e3 units.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="width">The width in e3 mm.</param>
        /// <param name="splitChars">The array of charachters to use as splitter.</param>
        /// <param name="fontMode">The font mode.</param>
        /// <param name="fontStyle">The font style.</param>
        public static IEnumerable<string> WordWrap(this string str, string fontName, float fontSize, float width, char[] splitChars, TextModeEnum fontMode, FontStyle fontStyle)
        {
            // Splits on '\n' only, so a preceding '\r' stays at the end of its line.
            var lines = str.Split('\n');
            // A single line that fits is returned as is, even when empty or blank. Such a line
            // skips the blank-line filter at the end.
            if (lines.Length == 1 && GetWidthInE3Millimeters(str, fontName, fontSize, fontMode, fontStyle) <= width)
                return new[] { str };

            // Lines are collected with '\n' markers and split again at the end.
            StringBuilder output = new StringBuilder();
            foreach (var stringLine in lines)
            {
                // Pieces keep their separators (see Explode), so appending them in order rebuilds
                // the line.
                var subStrings = stringLine.Explode(splitChars);
                string currentLine = string.Empty;

                // An empty input line adds only the newline below. The final filter then drops it,
                // so input blank lines are lost.
                if (!string.IsNullOrEmpty(stringLine))
                {
                    // If even the first character is wider than width, the line is copied
                    // unwrapped rather than broken per character.
                    if (GetWidthInE3Millimeters((subStrings[0][0]).ToString(CultureInfo.InvariantCulture), fontName, fontSize, fontMode, fontStyle) < width)
                    {
                        foreach (var subStr in subStrings)
                        {
                            var word = subStr;
                            // Trailing whitespace is trimmed before measuring, so a trailing space
                            // alone never forces a break.
                            if (GetWidthInE3Millimeters((currentLine + word).TrimEnd(), fontName, fontSize, fontMode, fontStyle) > width)
                            {
                                // A piece wider than width on an empty line stays there, because
                                // pieces are never split internally.
                                if (!string.IsNullOrEmpty(currentLine))
                                {
                                    output.Append("\n");
                                    currentLine = string.Empty;
                                }

                                // Leading whitespace is dropped at the start of a new line, so a
                                // whitespace-only piece becomes empty.
                                word = word.TrimStart();
                            }

                            output.Append(word);
                            // currentLine holds only the current output line, so each width check
                            // covers just that line.
                            currentLine += word;
                        }
                    }
                    else
                    {
                        output.Append(stringLine);
                    }
                }

                // Every input line ends its own output line, also after the unwrapped branch.
                output.Append("\n");
            }

            //if it gives blank lines we filter them and re-split.
            return output.ToString().Split('\n').Where(subStr => !string.IsNullOrWhiteSpace(subStr));
        }

        /// <summary>
        /// Performs a word wrap the specified width in the e3 units.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="width">The width in e3 mm.</param>
        /// <param name="splitChars">The array of charachters to use as splitter.</param>
        public static IEnumerable<string> WordWrap(this string str, string fontName, float fontSize, float width, char[] splitChars)
        {
            return WordWrap(str, fontName, fontSize, width, splitChars, TextModeEnum.Normal, FontStyle.Regular);
        }

        /// <summary>
        /// Performs a word wrap the specified width in the e3 units.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="width">The width in e3 mm.</param>
        /// <param name="useDash">True to use dash as separator.</param>
        /// <param name="fontMode">The font mode.</param>
        /// <param name="fontStyle">The font style.</param>
        public static IEnumerable<string> WordWrap(this string str, string fontName, float fontSize, float width, bool useDash, TextModeEnum fontMode, FontStyle fontStyle)
        {
            // useDash adds '-' and '_'. Non-whitespace separators stay on the preceding piece, so
            // "a-b" breaks after the dash.
            return WordWrap(str, fontName, fontSize, width, useDash ?
                new[] { ' ', ',', ';', '\\', '/', '\t', '-', '_' } :
                new[] { ' ', ',', ';', '\\', '/', '\t', }, fontMode, fontStyle);
        }

        /// <summary>
        /// Performs a word wrap the specified width in the e3 units.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="width">The width in e3 mm.</param>
        public static IEnumerable<string> WordWrap(this string str, string fontName, float fontSize, float width)
        {
            // The default separators exclude dash and underscore.
            return WordWrap(str, fontName, fontSize, width, false, TextModeEnum.Normal, FontStyle.Regular);
        }

        /// <summary>
        /// Performs a word wrap the specified width in the e3 units.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="width">The width in e3 mm.</param>
        /// <param name="fontMode">The font mode.</param>
        public static IEnumerable<string> WordWrap(this string str, string fontName, float fontSize, float width, TextModeEnum fontMode)
        {
            return WordWrap(str, fontName, fontSize, width, false, fontMode, FontStyle.Regular);
        }

        /// <summary>
        /// Explodes the string into sub-strings based on the specified charachters.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="splitChars">The array of charachters to use as splitter.</param>
        /// <returns>A list containing the split strings</returns>
        private static List<string> Explode(this string str, char[] splitChars)
        {
            // Whitespace separators become their own items, and other separators are appended to
            // the preceding text. With ' ' and ',', "a, b" gives "a,", " ", "b".
            var items = new List<string>();
            int pos;
            var start = 0;
            while (true)
            {
                pos = str.IndexOfAny(splitChars, start);

                if (pos == -1)
                {
                    items.Add(str.Substring(start));
                    // Empty items from adjacent separators or a leading separator are removed only
                    // here, once at the end.
                    items.RemoveAll(String.IsNullOrEmpty);
                    return items;
                }

                string item = str.Substring(start, pos - start);
                char pattern = str[pos];
                
                if (char.IsWhiteSpace(pattern))
                {
                    items.Add(item);
                    items.Add(pattern.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    items.Add(item + pattern);
                }
                
                // Resume after the separator character.
                start = pos + 1;
            }
        }
    }
}
