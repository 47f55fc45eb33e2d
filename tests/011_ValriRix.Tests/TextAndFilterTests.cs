/*
 * Checks how text is escaped for database storage and read back, and the word filters RegexUtils
 * builds from a typed pattern.
 */
using System.Text.RegularExpressions;
using ValriRix;
using Xunit;

namespace ValriRix.Tests
{
    public class TextAndFilterTests
    {
        [Fact]
        public void DatabaseTextEscapesEveryReservedCharacterAndReadsBack()
        {
            var text = "*50% off_[a]|{b}'#?";
            var stored = text.TranslateToSQLString();

            // Each reserved character becomes its character code in braces, so '*' (42) gives {42}
            // and '%' (37) gives {37}; letters, digits and spaces stay as they are.
            Assert.Equal("{42}50{37} off{95}{91}a{93}{124}{123}b{125}{39}{35}{63}", stored);
            Assert.Equal(text, stored.TranslateFromSQLString());
            // Text of only spaces comes back empty, and so does a null character.
            Assert.Equal("", TsInterop.TranslateToSQLString("  "));
            Assert.Equal("", TsInterop.HandleDatabaseChar(null));
        }

        [Fact]
        public void GlobalPatternMatchesWordsInOrderIgnoringCase()
        {
            Regex filter = RegexUtils.CreateGlobalPatternRegex(" end mill ");

            // The words must appear in the pattern's order, with any text between them.
            Assert.True(RegexUtils.FieldMatch("10mm END slot MILL", filter));
            Assert.False(RegexUtils.FieldMatch("mill end", filter));
            Assert.False(RegexUtils.FieldMatch((string)null, filter));
            // An array matches when any of its elements does; a null element is passed over.
            Assert.True(RegexUtils.FieldMatch(new[] { "drill", null, "End mill 6" }, filter));
            Assert.False(RegexUtils.FieldMatch(new string[0], filter));
            // Characters with a meaning in a regex are taken literally.
            Assert.False(RegexUtils.FieldMatch("T1", RegexUtils.CreateGlobalPatternRegex("T.")));
            Assert.True(RegexUtils.FieldMatch("anything", RegexUtils.CreateGlobalPatternRegex(null)));
            Assert.Equal("12.5", RegexUtils.RemoveCharsFromNumber("12.5mm"));
        }
    }
}
