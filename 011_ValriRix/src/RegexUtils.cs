/*
 * Turns free-text searches into case-insensitive regexes, tests one or several string fields
 * against them, and strips letters from a string.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ValriRix
{
    public class RegexUtils
    {

        public static Regex CreateGlobalPatternRegex(string search)
        {
            if (search == null) search = "";
            // Each escaped space becomes ".*", so "red car" matches "a red sports car"; a null or
            // blank search matches anything.
            return new Regex("(?i).*" + Regex.Escape(search.Trim()).Replace("\\ ", ".*") + ".*");
        }
        public static bool FieldMatch(string field, Regex filter)
        {
            if (field == null) field = "";
            return filter.IsMatch(field);
        }
        public static bool FieldMatch(string[] fields, Regex filter)
        {
            // True when any field matches; null entries count as empty.
            return fields.Where((f) => FieldMatch(f, filter)).Count() > 0;
        }


        public static string RemoveCharsFromNumber(string str)
        {
            // Removes only ASCII letters, keeping digits, signs and spaces.
            Regex rgx = new Regex("[a-zA-Z]");
            str = rgx.Replace(str, "");
            return str;
        }
    }
}
