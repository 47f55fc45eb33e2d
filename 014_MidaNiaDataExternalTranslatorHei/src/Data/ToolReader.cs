using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;

namespace MidaNia.Data.External.Translator.Heidenhain.Data
{
    /// <summary>
    /// This class is responsible for translating Heidenhain-specific tool
    /// information into MidaNia-specific tool information. The tool class
    /// provides a method which parses row information. The columns and
    /// column positions tell the method how to parse these row entries.
    /// </summary>
    public class ToolReader
    {
        // hand types for holders and tools
        private const int RIGHT_HAND_TOOL = 0;
        /// <summary>
        /// The hand IDs are stored as TL_HAND_OF_THREAD_ID, and ParseRow maps a "+" direction to
        /// LEFT_HAND_TOOL and "-" to RIGHT_HAND_TOOL.
        /// </summary>
        private const int LEFT_HAND_TOOL = 1;

        // object to hold tool translation to MidaNia log and debug information
        private ErrorLog Log = new ErrorLog();

        // Heidenhain tool table column names
        private string[] Columns;

        // Heidenhain tool table column names positions (fixed width columns)
        private int[] Positions;

        // Heidenhain tool table row data(as text)
        private string[] Lines;

        // MidaNia data access object which holds tooling data
        private ToolingData ToolingData;

        // tool data units to MidaNia
        private ToolingUnits ToolingUnits;

        // number of the row currently being parsed
        private long CurrentLineNumber;

        // Heidenhain tool table column positions by column name
        private Dictionary<string, int> ColumnOffsets = new Dictionary<string, int>();

        // machine tool name (Heidenhain does not specify DNC machine name)
        private string MachineTool = "";

        // Heidenhain does not specify tool holder system name
        private string HolderType = "";

        /// <summary>
        /// This class uses the tool table column names (Columns), the column position information (Positions), the tool data
        /// itself in row strings (Lines), and the destination tool units (ToolingUnits).
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="pos"></param>
        /// <param name="lines"></param>
        /// <param name="toolingUnits"></param>
        public ToolReader(string[] cols, int[] pos, string[] lines, ToolingUnits toolingUnits, string machineTool, string holderType)
        {
            this.ToolingData = new ToolingData();
            this.Columns = cols;
            this.Positions = pos;
            this.Lines = lines;
            for (int i = 0; i < cols.GetLength(0); i++)
            {
                // Add throws on a duplicate column name, and pos must have at least as many
                // entries as cols or indexing throws.
                this.ColumnOffsets.Add(cols[i], pos[i]);
            }
            this.ToolingUnits = toolingUnits;
            this.MachineTool = machineTool;
            this.HolderType = holderType;
            // Logging runs here so the raw input is captured even if parsing later fails, but it
            // is only written to disk by ParseData.
            this.LogInput();
        }

        /// <summary>
        /// This method assumes the class data members are assigned and parses
        /// a list of rows placing the resulting data into a ToolingData collection.
        /// </summary>
        /// <returns></returns>
        public ToolingData ParseData()
        {
            // The counter is reset so a second ParseData call counts rows from zero again, though
            // Tools keeps the tools added by earlier calls.
            this.CurrentLineNumber = 0;
            foreach (string row in this.Lines)
            {
                MidaNia.Data.External.Xml.MidaNiaTool curTool = new MidaNia.Data.External.Xml.MidaNiaTool();
                // Rows that fail the name and diameter check are skipped, so the result can hold
                // fewer tools than there are lines.
                if (this.ParseRow(row, curTool))
                {
                    this.ToolingData.Tools.Add(curTool);
                }
                this.CurrentLineNumber++;
            }
            // The log goes to a fixed name in the temp folder and each run writes it again.
            string logFile = Path.Combine(Path.GetTempPath(), "Heidenhain.log");
            this.Log.Write(logFile);

            return this.ToolingData;
        }

        /// <summary>
        /// This method expects input Heidenhain tool data text, the column description.
        /// It then extracts the particular string values and sets the values in a tool
        /// information structure. This information is later written to files read by MidaNia.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="curTool"></param>
        /// <returns></returns>
        public bool ParseRow(string row, MidaNia.Data.External.Xml.MidaNiaTool curTool)
        {
            double dtemp = 0;
            int itemp = 0;
            string stemp = "";

            // Tool description (Tool Name)
            if (this.ParseString(row, "NAME", ref stemp))
            {
                curTool.TL_TOOL_DESCRIPTION = stemp;
            }
            
            if (this.ParseString(row, "DOC", ref stemp))
            {
                curTool.MNT_COMMENT = stemp;
            }

            // Tool type and category
            short toolCategory = 0;
            short toolType = 0;
            // When TYP is missing or unknown, no category is set and the category and type fields
            // stay unspecified.
            bool hasToolType = this.ParseToolType(row, ref toolCategory, ref toolType);
            if (hasToolType)
            {
                curTool.TL_TOOL_CATEGORY_ID = toolCategory;
                switch (toolCategory)
                {
                    case (short)ToolingTypes.HOLE: // hole making
                        curTool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
                        curTool.TL_TOOL_TYPE_HOLE_ID = toolType;
                        break;
                    case (short)ToolingTypes.MILL: // mill
                        curTool.TL_TOOL_TYPE_MILL_IDSpecified = true;
                        curTool.TL_TOOL_TYPE_MILL_ID = toolType;
                        break;
                    default:
                        break;
                }
            }

            // Determine if thread
            bool isThread = (hasToolType && toolCategory == (short)ToolingTypes.MILL && toolType == (short)ToolingMillTypes.THREAD_MILL);

            // Diameter
            curTool.TL_DIAMETERSpecified = this.ParseReal(row, "R", ref dtemp);
            // The table column R holds a radius, so it is doubled; for example R 5.0 gives a
            // diameter of 10.0.
            curTool.TL_DIAMETER = dtemp * 2.0; // Heidenhain to MidaNia diameter conversion
            // Turret
            curTool.MNT_TURRET_POSITIONSpecified = this.ParseInt(row, "T", ref itemp);
            // dtemp and itemp are reused between fields, so when a parse fails the unspecified
            // value still holds the previous field's number.
            curTool.MNT_TURRET_POSITION = itemp;
            // Gauge length z
            curTool.MNT_GAUGE_ZSpecified = this.ParseReal(row, "L", ref dtemp);
            curTool.MNT_GAUGE_Z = dtemp;
            // Tip corner radius
            curTool.TL_CORNER_RADIUSSpecified = this.ParseReal(row, "R2", ref dtemp);
            curTool.TL_CORNER_RADIUS = dtemp;
            // Max plunge depth (drill tool length, tap pitch, reamer flute length, etc.)
            curTool.TL_MAX_PLUNGE_DEPTHSpecified = this.ParseReal(row, "LCUTS", ref dtemp);
            curTool.TL_MAX_PLUNGE_DEPTH = dtemp;
            // Ramp angle (tap angle)
            curTool.TL_RAMP_ANGLESpecified = this.ParseReal(row, "ANGLE", ref dtemp);
            curTool.TL_RAMP_ANGLE = dtemp;
            // Hand of thread, tap direction (right - or left +)
            string direction = "";
            if (this.ParseString(row, "DIRECT.", ref direction))
            {
                if (direction == "+" || direction == "-")
                {
                    curTool.TL_HAND_OF_THREAD_IDSpecified = true;
                    // The direction column uses "+" for left hand and "-" for right hand; any
                    // other value leaves the hand unspecified.
                    curTool.TL_HAND_OF_THREAD_ID = (short)(direction == "+" ? LEFT_HAND_TOOL : RIGHT_HAND_TOOL);
                }
            }

            string type = "";
            // toolType is compared with END_MILL even when ParseToolType failed, in which case it
            // is still 0.
            bool nonThreadMill = (this.ParseString(row, "TYP", ref type) && toolType == (int)ToolingMillTypes.END_MILL);
            if (nonThreadMill)
            {
                bool isRough = (type == "MILL_RF" || type == "MILL_R");
                // MILL_RF marks both roughing and finishing; MILL_FS and plain MILL set neither
                // flag.
                bool isFinish = (type == "MILL_RF" || type == "MILL_FD" || type == "MILL_F");
                if (isRough || isFinish)
                {
                    curTool.MNT_FINISHING_TOOLSpecified = true;
                    curTool.MNT_FINISHING_TOOL = isFinish;
                    curTool.MNT_ROUGHING_TOOLSpecified = true;
                    curTool.MNT_ROUGHING_TOOL = isRough;
                }
            }

            // MidaNia teeth or thread teeth
            if (this.ParseInt(row, "CUT.", ref itemp) && itemp > 0)
            {
                curTool.TL_TEETH = (short)itemp;
                curTool.TL_NUMBER_OF_THREAD_TEETH = itemp;
                // One tooth count feeds both fields, and only the one matching the tool kind is
                // marked specified.
                curTool.TL_NUMBER_OF_THREAD_TEETHSpecified = isThread;
                curTool.TL_TEETHSpecified = !isThread;
            }

            // MidaNia thread pitch
            if (this.ParseReal(row, "PITCH", ref dtemp) && dtemp > 0)
            {
                curTool.TL_THREAD = dtemp;
                curTool.TL_THREADSpecified = true;
                // The pitch is always tagged as an inch pitch, whatever ToolingUnits is.
                curTool.TL_THREAD_STORED_ID = (short)PitchTypes.PITCH_INCH;
                curTool.TL_THREAD_STORED_IDSpecified = true;
            }

            // MidaNia tip angle
            curTool.TL_TIP_ANGLESpecified = this.ParseReal(row, "T-ANGLE", ref dtemp) && dtemp > 0;
            curTool.TL_TIP_ANGLE = dtemp;

            // Assure tooling library has units specified
            if (this.ToolingUnits == ToolingUnits.English)
            {
                curTool.TL_UNITS_ID = (short)TooleUnitTypes.English;
                curTool.TL_UNITS_IDSpecified = true;
            }
            else if (ToolingUnits.Metric == this.ToolingUnits)
            {
                curTool.TL_UNITS_ID = (short)TooleUnitTypes.Metric;
                curTool.TL_UNITS_IDSpecified = true;
            }

            // Identify machine name (XML/universal and UCF tool libraries need it)
            curTool.TL_MACHINE = this.MachineTool;

            // Identify holder type (UCF tool libraries need it)
            curTool.MNT_HOLDER_TYPE = this.HolderType;

            curTool.TL_VISIBILITY = true;

            // Keep the raw row with runs of spaces collapsed to single spaces
            string user1 = row;
            int prevLength = 0;
            do
            {
                prevLength = user1.Length;
                // Each pass halves runs of spaces, so the loop repeats until the length stops
                // changing; for example 8 spaces become 4, 2, then 1.
                user1 = user1.Replace("  ", " ");
            } while (prevLength != user1.Length);
            // The collapsed row is cut to at most 254 characters before it is trimmed.
            curTool.TL_USER1 = user1.Substring(0, Math.Min(254, user1.Length)).Trim();

            if (this.ParseString(row, "TYP", ref stemp))
            {
                curTool.TL_USER2 = stemp;
            }
            
            // A tool is kept only if it has a non-empty name and a positive diameter, that is an R
            // column greater than 0.
            if (curTool.TL_TOOL_DESCRIPTION.Length > 0 && curTool.TL_DIAMETERSpecified && curTool.TL_DIAMETER > 0.0)
            {
                return true;
            }
            return false;
       }

        #region "static translation methods"

        /// <summary>
        /// This method extracts the real value for a specific tool property from the specified row data.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool ParseReal(string row, string col, ref double val)
        {
            try
            {
                // Positions are 1-based and the field runs from there to the next space. A missing
                // column throws KeyNotFoundException, and a field with no space after it makes
                // IndexOf return -1, so Substring throws. Either way the method returns false.
                int offset = this.ColumnOffsets[col]-1;
                int end = row.IndexOf(" ", offset);
                string sval = row.Substring(offset, end - offset);
                var groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // The current culture's group separator is turned into its decimal separator
                // before conversion; for example "1234,502" becomes "1234.502" in a culture that
                // uses "." for decimals.
                sval = sval.Replace(groupSeparator, decimalSeparator); // ex: "1234,502" needs to be "1234.502"
                val = Convert.ToDouble(sval);
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method extracts the integer value for a specific tool property from the specified row data.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool ParseInt(string row, string col, ref int val)
        {
            try
            {
                int offset = this.ColumnOffsets[col]-1;
                int end = row.IndexOf(" ", offset);
                string sval = row.Substring(offset, end - offset);
                // Convert.ToInt32 parses with the current culture, and a non-numeric or
                // overflowing field makes the method return false.
                val = Convert.ToInt32(sval);
            }
            catch(Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method extracts the string value for a specific tool property from the specified row data.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool ParseString(string row, string col, ref string val)
        {
            try
            {
                int offset = this.ColumnOffsets[col]-1;
                int end = row.IndexOf(" ", offset);
                // A field is cut at its first space, so a value with an embedded space comes back
                // truncated.
                val = row.Substring(offset, end - offset);
            }
            catch (Exception) {
                return false;
            }
            return true;
        }

        private bool ParseToolType(string row, ref short toolCategory, ref short toolType)
        {
            string s = "";
            bool bStatus = this.ParseString(row, "TYP", ref s);
            if (bStatus)
            {
                // Matching is exact and case-sensitive, and unknown codes return false.
                switch (s)
                {
                    case "TSINK":
                        toolCategory = (int)ToolingTypes.MILL;
                        toolType = (int)ToolingMillTypes.COUNTERBORE;
                        return true;
                    case "ZBGF":
                    case "BGF":
                    case "WSP":
                    case "EP":
                    case "GF":
                    case "GSF":
                        toolCategory = (int)ToolingTypes.MILL;
                        toolType = (int)ToolingMillTypes.THREAD_MILL;
                        return true;
                    case "MILL_FACE":
                        toolCategory = (int)ToolingTypes.MILL;
                        toolType = (int)ToolingMillTypes.FACE_MILL;
                        return true;
                    case "MILL_FS":
                    case "MILL_FD":
                    case "MILL_RF":
                    case "MILL_F":
                    case "MILL_R":
                    case "MILL":
                        toolCategory = (int)ToolingTypes.MILL;
                        toolType = (int)ToolingMillTypes.END_MILL;
                        return true;
                    case "DRILL":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.DRILL;
                        return true;
                    case "REAM":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.REAM;
                        return true;
                    case "TAP":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.TAP;
                        return true;
                    case "BOR":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.BORE;
                        return true;
                    case "CSINK":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.COUNTERSINK;
                        return true;
                    case "CENT":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.SPOT_DRILL;
                        return true;
                    case "BCKBOR":
                        toolCategory = (int)ToolingTypes.HOLE;
                        toolType = (int)ToolingHoleMakingTypes.BACK_BORE;
                        return true;
                    default:
                        return false;
                }
            }
            return false;

        }
        #endregion

        #region "log methods"

        /// <summary>
        /// This method writes the input stream to a log file so that a user may see what input produced the output.
        /// </summary>
        private void LogInput()
        {
            ErrorLog l = new ErrorLog();
            foreach (string i in this.Lines)
            {
                l.LogString += "LINE: " + i + System.Environment.NewLine;
            }
            // Only as many pairs as the shorter array holds are logged.
            for (int i = 0; i < this.Positions.GetLength(0) && i < this.Columns.GetLength(0); ++i)
            {
                l.LogString += "COL: " + this.Columns[i] + " POS: " + this.Positions[i] + System.Environment.NewLine;
            }
            this.Log.Add(l);
        }

        #endregion
    }
}
