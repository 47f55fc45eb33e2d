/*
 * Turns history records into objects that carry one combined DateTime, built either from separate
 * strings or from interop history items. The static method fetches every interop item and maps
 * each one through the item constructor.
 */
using System;
using System.Linq;
using ValriRix;

namespace BackStage.Data
{
    public class ObtavexHistory
    {
        public string FileName { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
        public string User { get; set; }
        public string Machine { get; set; }

        public ObtavexHistory(string fileName, string comment, string date, string time,
            string user, string machine)
        {
            FileName = fileName;
            Comment = comment;
            // Date and time are joined with a space and parsed with en-GB rules, so the day comes
            // before the month. For example, "03/04/2015" with "10:30" gives 3 April 2015 at
            // 10:30. Text that cannot be parsed throws FormatException.
            Date = Convert.ToDateTime(date + " " + time, new System.Globalization.CultureInfo("en-GB", false));
            User = user;
            Machine = machine;
        }

        public ObtavexHistory(IntfaceInterop.HistoryItem history)
        {
            FileName = history.Filename;
            Comment = history.Comment;
            // Uses the same en-GB parsing as the string constructor, so both paths read the same
            // text the same way.
            Date = Convert.ToDateTime(history.Date + " " + history.Time, 
                new System.Globalization.CultureInfo("en-GB", false));
            User = history.User;
            Machine = history.Machine;
        }

        public static ObtavexHistory[] GetObtavexHistory()
        {
            return ValriRix.IntfaceInterop.GetObtavexHistory().Select(h => new ObtavexHistory(h)).ToArray();
        }
    }
}
