/*
 * Reads a G10 tool data file, plus an optional companion file of G10L49 records, and turns each
 * block of three non-comment lines into a MidaNiaTool collected in a PelvavelToolingData.
 * ParseFiles first loads the companion lines into memory, then sends each block to ParseG10Lines,
 * which splits lines into words with ExtractNextG10Word and dispatches them to the per-line and
 * per-type word handlers. ParseToolFile then searches the companion lines for the key those
 * handlers built, and PostProcessToolData derives descriptions, default lengths, thread standards
 * and unit conversions. All steps share state through fields: NumTools indexes the tool being
 * built, ImportRowNum tracks the row, and the ErrorLog separates a stopping ErrorString from a
 * warning-only LogString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using MidaNia.Data.External.Xml;

namespace MidaNia.Data.External.Translator.Pelvavel.Data {

		/// <summary>
		/// Performs the actual parsing of the above text files.
		/// </summary>
		public class PelvavelToolFileReader {

			/* Private data */
			private string PelvavelToolDataPath = "";
			/// <summary>
			/// Optional second input; when it stays empty no companion records are loaded and
			/// ParseToolFile has nothing to search.
			/// </summary>
			private string PelvavelToolFilePath = "";
			/// <summary>
			/// Companion records that began with G10L49, stored with that prefix cut off; null
			/// until the first kept line, with NumToolFileLines as the count of valid entries.
			/// </summary>
			private string[] RawFileData;
			private int NumToolFileLines;
			/// <summary>
			/// Counts lines read from the data file, comment lines included, starting at -1 and
			/// raised after each line; messages use it as the row of the current tool. If a tool
			/// occupies the first three lines, it reads 1 while that tool is parsed.
			/// </summary>
			private int ImportRowNum = -1;
			/// <summary>
			/// Result object; ConversionData is resized before each tool so index NumTools is valid
			/// for the tool under construction, while Tools receives only the tools
			/// PostProcessToolData keeps.
			/// </summary>
			private PelvavelToolingData ToolingData;
			/// <summary>
			/// Shared by every handler: a non-empty ErrorString halts word parsing and makes
			/// ParseFiles throw, while LogString only collects warnings that end up in that
			/// exception's message.
			/// </summary>
			private ErrorLog Log = new ErrorLog();

			/// <summary>
			/// Index of the tool being built, and after the loop the number of three-line blocks
			/// processed, including blocks that failed or were dropped.
			/// </summary>
			private int NumTools;

			/// <summary>
			/// Target unit system; decides TL_UNITS_ID, the inch/metric conversion of tap diameters
			/// and the direction ScaleTool scales in.
			/// </summary>
			private ToolingUnits ToolingUnits;

			/// <summary>
			/// Copied unchanged onto every tool as TL_MACHINE and MNT_HOLDER_TYPE.
			/// </summary>
			private string MachineTool = "";
			private string HolderType = "";

			/// <summary>
			/// The first path is the tool data file and the second the optional companion file;
			/// further paths are ignored. At least one path is needed, since ParseFiles opens the
			/// first one unconditionally.
			/// </summary>
			public PelvavelToolFileReader(List<string> inputFiles, ToolingUnits toolingUnits, string machineTool, string holderType) {
				ToolingData = new PelvavelToolingData();
				if (inputFiles.Count > 0) {
					PelvavelToolDataPath = inputFiles[0];
				}

				if (inputFiles.Count > 1) {
					PelvavelToolFilePath = inputFiles[1];
				}

				ToolingUnits = toolingUnits;

				MachineTool = machineTool;
				HolderType = holderType;
			}

			/// <summary>
			/// Runs the whole import and returns the filled ToolingData, or throws
			/// TranslatorException when any block recorded an error. Exceptions from the handlers,
			/// such as a number that fails to parse, are not caught here and leave the method after
			/// the readers are disposed.
			/// </summary>
			public PelvavelToolingData ParseFiles() {
				string s; // a copy of the current data buffer
				// Three-line window over the data file, with buff[0] holding the oldest line.
				string[] buff = new string[3]; // Current buffer
				TextReader toolDataReader; // Pass _pelvavel tooldata.prm_ through this reader
				// Stays null unless a companion path was given, which the finally block checks
				// before disposing.
				TextReader toolFileReader = null; // Pass _pelvavel toolfile.prm_ through this reader

				// Open tool data file
				toolDataReader = new StreamReader(PelvavelToolDataPath);
				// The data reader is opened before the try, so a failure to open it needs no
				// cleanup; from here on both readers are disposed however the method exits.
				try {
						
				// Load any tool file records into the object
				if (PelvavelToolFilePath.Length > 0) {
					// Companion lines are read once into memory because ParseToolFile scans them
					// again for every tool.
					toolFileReader = new StreamReader(PelvavelToolFilePath);
					while ((s = toolFileReader.ReadLine()) != null) {
						// Only lines that start with the prefix and are longer than it are kept; a
						// line that is exactly the prefix is skipped.
						if ((s.Length > "G10L49".Length) && (s.Substring(0, "G10L49".Length) == "G10L49")) {
							// Array.Resize allocates a new array for each kept line, creating it
							// from null on the first.
							Array.Resize(ref RawFileData, (NumToolFileLines + 1));
							RawFileData[NumToolFileLines] = s.Substring("G10L49".Length);
							NumToolFileLines++;
						}
					}
				}

				// Loop around ...
				do {
					// Each pass of the outer loop starts with an empty window.
					buff[0] = null;
					buff[1] = null;
					buff[2] = null;

					// Read the next non comment-ish line
					while (((s = toolDataReader.ReadLine()) != null) && (Log.ErrorString == null || Log.ErrorString == "")) {
						// Empty lines and lines starting with '*' never enter the window, though
						// ImportRowNum still counts them.
						if ((s.Length > 0) && (s[0] != '*')) {
							// Move words along buffer
							buff[0] = buff[1];
							buff[1] = buff[2];
							buff[2] = s;

							// Is there a new record?
							if (buff[0] != null) {
								// Grows ConversionData to NumTools + 1 so every handler can
								// address ConversionData[NumTools] for this tool.
								ToolingData.Resize(NumTools + 1);
								var thisTool = new MidaNiaTool();
								// Gauge Z defaults to 0 and is marked specified, so a tool without
								// an H word still carries it.
								thisTool.MNT_GAUGE_ZSpecified = true;
								thisTool.MNT_GAUGE_Z = 0.0;

								// Metric maps to unit ID 1 and Inch to 0; any other ToolingUnits
								// value leaves the unit ID unspecified.
								if (ToolingUnits == ToolingUnits.Metric) {
									thisTool.TL_UNITS_ID = 1;
									thisTool.TL_UNITS_IDSpecified = true;
								} else if (ToolingUnits.Inch == ToolingUnits) {
									thisTool.TL_UNITS_ID = 0;
									thisTool.TL_UNITS_IDSpecified = true;
								}
								thisTool.TL_MACHINE = MachineTool;
								thisTool.MNT_HOLDER_TYPE = HolderType;

								// Parse the G10 section of this tool
								ParseG10Lines(buff, ref thisTool);

								// Parse the optional tool file section, if no error already
								bool InteressTool;
								// The companion lookup and post-processing run only when the G10
								// block parsed without error, so a failed block adds no tool but
								// still uses up an index.
								if (string.IsNullOrEmpty(Log.ErrorString)) {
									// ParseG10Lines has to run first, because it builds the
									// CdsString key that ParseToolFile searches for.
									ParseToolFile(ref thisTool, ref ToolingData.ConversionData[NumTools]);
									//Post process the filled object
									InteressTool = PostProcessToolData(ref thisTool, ref ToolingData.ConversionData[NumTools]);
									// Tools reported as not worth keeping are left out here, yet
									// NumTools still advances below.
									if (InteressTool) {
										ToolingData.Tools.Add(thisTool);
									}
								}
								// Bork If error occurred ...
								if (!string.IsNullOrEmpty(Log.ErrorString)) {
									// The row shown is the counter as it stood when the block's
									// third line was read.
									MessageBox.Show("Error in tool starts at row:" + ImportRowNum + "\n\n" + Log.ErrorString, "Error in element!", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								// Advanced for every completed block, kept or not, so
								// ConversionData and Tools can differ in length.
								NumTools++;
								buff[0] = null;
								buff[1] = null;
								buff[2] = null;
							}
						}
						ImportRowNum++;
					}
				} while (s != null);

				// Only ErrorString raises the exception; its message carries the block count and
				// the warnings in LogString, not the error text itself.
				if (!string.IsNullOrEmpty(Log.ErrorString)) {
					string errorMessage = "Imported " + NumTools + " tools!\n\nLog:\n" + Log.LogString;

					throw new TranslatorException(errorMessage);
				}
				return ToolingData;
				} finally {
					toolDataReader.Dispose();
					if (toolFileReader != null) {
						toolFileReader.Dispose();
					}
				}
			}

			/// <summary>
			/// Checks that the three lines start with G10L40, G10L41 and G10L42 in that order, then
			/// splits each line into words for its handler. The lines are shortened in place
			/// through the array, so the caller's buffer ends up empty or holding whatever was left
			/// unparsed.
			/// </summary>
			private void ParseG10Lines(string[] lines, ref MidaNiaTool tool) {
				int LineNum;

				// Format G10L49 block
				for (LineNum = 0; LineNum < lines.Length; LineNum++) {
					// The expected prefix is G10L4 followed by the line's index, e.g. the second
					// line must begin with G10L41; every mismatch is appended, so all bad lines
					// are reported together.
					if (lines[LineNum].Substring(0, "G10L4".Length + 1) != "G10L4" + LineNum) {
						Log.ErrorString += "Line " + LineNum + " doesn't start with G10L4 prefix\n";
					}
				}

				// Word parsing runs only when the prefix checks left ErrorString null.
				if (Log.ErrorString == null) {
					// First line (std)
					LineNum = 0;
					// The raw first line, tagged with the row counter, goes into TL_USER1 before
					// its prefix is stripped; ParseToolFile later appends the lookup key after the
					// separator.
					tool.TL_USER1 += "ROW:" + ImportRowNum + "!!" + lines[LineNum] + "||";
					// Removes the six-character prefix; lines two and three drop theirs the same
					// way.
					lines[LineNum] = lines[LineNum].Substring("G10L4".Length + 1);
					// Each pass takes one word and its value off the front of the line, until
					// nothing remains or a handler sets an error.
					while ((lines[LineNum] != null) && (lines[LineNum] != "")) {
						string TheWord = "";
						string TheValue = "";
						ExtractNextG10Word(ref lines[LineNum], ref TheWord, ref TheValue);
						// The first line's handler gets the whole conversion record because it
						// sets the tool type and builds the lookup key; lines two and three only
						// pass the key into their log messages.
						ProcessG10Line1Word(ref lines[LineNum], TheWord, TheValue, ref tool, ref ToolingData.ConversionData[NumTools]);
						if (!string.IsNullOrEmpty(Log.ErrorString)) {
							break;
						}
					}

					// Second line (mnt)
					LineNum = 1;
					// Apart from J on this line, which sets the group code, the words of lines two
					// and three only end up in the log when unknown.
					lines[LineNum] = lines[LineNum].Substring(6);
					while ((lines[LineNum] != null) && (lines[LineNum] != "")) {
						string TheWord = "";
						string TheValue = "";
						ExtractNextG10Word(ref lines[LineNum], ref TheWord, ref TheValue);
						ProcessG10Line2Word(ref lines[LineNum], TheWord, TheValue, ref tool, ref ToolingData.ConversionData[NumTools].CdsString);
						if (Log.ErrorString != null && Log.ErrorString != "") {
							break;
						}
					}

					// Third line (moves)
					LineNum = 2;
					lines[LineNum] = lines[LineNum].Substring(6);
					while ((lines[LineNum] != null) && (lines[LineNum] != "")) {
						string TheWord = "";
						string TheValue = "";
						ExtractNextG10Word(ref lines[LineNum], ref TheWord, ref TheValue);
						ProcessG10Line3Word(ref lines[LineNum], TheWord, TheValue, ref tool, ref ToolingData.ConversionData[NumTools].CdsString);
						if (Log.ErrorString != null && Log.ErrorString != "") {
							break;
						}
					}
				}
			}


			/// <summary>
			/// Searches the companion records for the first one that contains the tool's key
			/// anywhere in it, e.g. "C14D10.S2", and parses the words after the key. Only that
			/// first record is used, and a key contained in a longer key can match that longer
			/// key's record.
			/// </summary>
			private void ParseToolFile(ref MidaNiaTool tool, ref ToolConversionData convData) {
				string restOfLine;
				int LineNum;

				// Record parent data strings for debug purposes
				tool.TL_USER1 += convData.CdsString + "||";

				// A block whose key was never built skips the search.
				if (convData.CdsString != null) {
					// Search ToolData
					for (LineNum = 0; LineNum < NumToolFileLines; LineNum++) {
						int StartPos = RawFileData[LineNum].IndexOf(convData.CdsString);
						if (StartPos != -1) {
							// We've found a match
							restOfLine = RawFileData[LineNum].Substring(StartPos + convData.CdsString.Length);

							if (restOfLine != null) {
								while (restOfLine != null && restOfLine != "") {
									string ntw = "";
									string ntv = "";
									ExtractNextG10Word(ref restOfLine, ref ntw, ref ntv);
									AnalyseToolFile(ref restOfLine, ntw, ntv, ref tool, ref convData);
								}
							}
							// Stops at the first match, so later records with the same key are
							// ignored.
							break;
						}
					}
				}
			}

			/// <summary>
			/// Handles one word of the first G10 line. Words shared by all tool types are handled
			/// here, and every other word goes to the handler for the type set by an earlier C
			/// word, so C has to come before the type-specific words.
			/// </summary>
			private void ProcessG10Line1Word(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {
					case "M":
						// The file value is shifted by one: M0 becomes turret 1 and M1 turret 2,
						// the turret the &H handlers test for.
						tool.MNT_TURRET_ID = (short)(short.Parse(TheValue) + 1);
						tool.MNT_TURRET_IDSpecified = true;
						break;
					case "T":
						tool.MNT_TURRET_POSITION = short.Parse(TheValue);
						tool.MNT_TURRET_POSITIONSpecified = true;
						break;
					case "C":
						// The type handler may consume a following &C word; afterwards the lookup
						// key restarts as "C" plus the code, e.g. "C14", discarding anything D or
						// S appended earlier.
						ProcessG10Line1ToolTypeWord(ref Stream, TheValue, ref tool, ref convData);
						convData.CdsString = TheWord + TheValue;
						break;
					case "D": // Dia of drill, or live bit, or special
						tool.TL_DIAMETER = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_DIAMETERSpecified = true;
						// NominalDiameter keeps the value as written, before the tap conversions
						// below, and is what the tool description shows.
						convData.NominalDiameter = double.Parse(TheValue, CultureInfo.InvariantCulture);
						convData.CdsString += TheWord + TheValue;
						// For hole type 7 the shank width is half the D value, e.g. D10. gives 5.
						if (7 == tool.TL_TOOL_TYPE_HOLE_ID) {
							tool.TL_SHANK_WIDTH = double.Parse(TheValue, CultureInfo.InvariantCulture) / 2;
							tool.TL_SHANK_WIDTHSpecified = true;
						}
						// These conversions read ToolType and TapType, so they take effect only
						// when C and, for TapType, the A word come before D in the line.
						if (convData.ToolType == ToolType.Tap || convData.ToolType == ToolType.TTap) {
							if (convData.TapType == TapType.UNn) {
								// A numbered size becomes its inch diameter: D2 gives 2 × 0.013 +
								// 0.06 = 0.086, which EncodeNominalSize later reverses.
								tool.TL_DIAMETER = tool.TL_DIAMETER * 0.013 + 0.06;
							}
							// Converts when the tooling units and the tap's unit system differ: an
							// inch tap of D0.25 on metric tooling becomes 6.35, and a metric tap
							// of D6 on inch tooling becomes about 0.236.
							if ((ToolingUnits == ToolingUnits.Metric) != (convData.TapType == TapType.Metric)) {
								tool.TL_DIAMETER *= ((ToolingUnits == ToolingUnits.Metric) ? 25.4 : 1 / 25.4);
							}
						}
						break;
					case "S": // ID code for tool
						// The ID code feeds the description suffix and MNT_ID_CODE in
						// PostProcessToolData, where a negative code doubles the suffix.
						convData.IdCode = short.Parse(TheValue);
						convData.CdsString += TheWord + TheValue;
						break;
					// These words are accepted for every tool type and have no effect.
					case "P":
					case "I":
					case "J":
					case "Q":
					case "&J":
					case "&Q":
					case "(":
					case "N":
					case "W":
						break;
					default:
						// The type checks run in this order and the first one that holds takes the
						// word; when none holds, the word is only logged as belonging to an
						// undefined type.
						if (convData.IsMill()) {
							ProcessG10Line1MillWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsTurn()) {
							ProcessG10Line1TurnWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsDrill()) {
							ProcessG10Line1DrillWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsTap()) {
							ProcessG10Line1TapWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsTDrill()) {
							ProcessG10Line1TDrillWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsTTap()) {
							ProcessG10Line1TTapWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsBallNose()) {
							ProcessG10Line1BallNoseWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else if (convData.IsSpecial()) {
							ProcessG10Line1SpecialWord(ref Stream, TheWord, TheValue, ref tool, ref convData);
						} else {
							Log.LogString += "line:" + ImportRowNum + " 1: In object:" + convData.CdsString + " Type " + convData.ToolType + " not defined.\n";
						}
						break;
				}
			}

			/// <summary>
			/// Processes the uniq G10_1 word.
			/// Many variables are read in here, and a few replicated into duplicate fields.
			/// </summary>
			/// <param name="Stream">Stream.</param>
			/// <param name="TheValue">The value.</param>
			/// <param name="tool">Tool.</param>
			/// <param name="convData">Conv data.</param>
			private void ProcessG10Line1ToolTypeWord(ref string Stream, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				string ntw = "";
				string ntv = "";

				// ToolCode is kept for later decisions in the word handlers, AnalyseToolFile and
				// PostProcessToolData.
				convData.ToolCode = short.Parse(TheValue);
				switch (short.Parse(TheValue)) {
					case 1: // Std drill
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.StepDrill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = false;
						tool.MNT_FIXEDSpecified = true;
						// The next word is only peeked at: when it is not &C, word and value are
						// joined back in front of the stream, so "D8." taken off before a
						// remaining "H-50." restores "D8.H-50.".
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 2: // NC core drill
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.NCDrill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = false;
						tool.MNT_FIXEDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 3: // Center drill
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.CenterDrill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = false;
						tool.MNT_FIXEDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					// The six tap codes share one mapping; the thread system itself comes later
					// from the tap handler's A word.
					case 4: // UU tap
					case 5: // S/S tap
					case 6: // M/S tap
					case 7: // S/M tap
					case 8: // M/M tap
					case 9: // I/O tap
						convData.ToolType = ToolType.Tap;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.Tap;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = false;
						tool.MNT_FIXEDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 10: // Flat end mill
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.Endmill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 11: // Face mill
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.FaceMill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 12: // Boring
						convData.ToolType = ToolType.Drill;
						convData.DrivenTool = true;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.Endmill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 13: // Ball end mill
						convData.ToolType = ToolType.Mill;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Mill;
						tool.TL_TOOL_TYPE_MILL_ID = (short)MillType.Ball;
						tool.TL_TOOL_TYPE_MILL_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 14: // End mill
						convData.ToolType = ToolType.Mill;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Mill;
						tool.TL_TOOL_TYPE_MILL_ID = (short)MillType.EndMill;
						tool.TL_TOOL_TYPE_MILL_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					// Code 15 starts with mill type 0; PostProcessToolData changes it to a
					// bull-nose mill when a non-zero corner radius has been read.
					case 15: // End mill (uniq)
						convData.ToolType = ToolType.Mill;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Mill;
						tool.TL_TOOL_TYPE_MILL_ID = 0;
						tool.TL_TOOL_TYPE_MILL_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 16: // Face mill (uniq)
					case 17:
					case 18:
						convData.ToolType = ToolType.Mill;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Mill;
						tool.TL_TOOL_TYPE_MILL_ID = 0;
						tool.TL_TOOL_TYPE_MILL_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					case 19: // R bit
						convData.ToolType = ToolType.BallNose;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Mill;
						tool.TL_TOOL_TYPE_MILL_ID = (short)MillType.Bull;
						tool.TL_TOOL_TYPE_MILL_IDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw == "&C") {
							convData.SubIdCode = short.Parse(ntv);
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
						} else {
							Stream = ntw + ntv + Stream;
						}
						break;

					// The &C sub-code picks both turn type and loading angle: 1 gives angle 90, 2
					// and 3 give 0, 4 and 5 give 180, with odd codes on turn type 0 and even codes
					// on type 1.
					case 33: // OD turn
						convData.ToolType = ToolType.Turn;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Lathe;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						// A missing &C is only logged; the value of whatever word came instead is
						// still parsed as the sub-code, and that word is not put back.
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							case 1:
								tool.TL_TOOL_TYPE_TURN_ID = 0;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 90;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 2:
								tool.TL_TOOL_TYPE_TURN_ID = 1;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 3:
								tool.TL_TOOL_TYPE_TURN_ID = 0;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 4:
								tool.TL_TOOL_TYPE_TURN_ID = 1;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 5:
								tool.TL_TOOL_TYPE_TURN_ID = 0;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
								break;
						}
						break;

					// Uses the same loading-angle pattern as OD turning, with turn types 3 and 2
					// in place of 0 and 1.
					case 34: // ID turn
						convData.ToolType = ToolType.Turn;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Lathe;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							// Standard 80.NR defaut type negative
							case 1:
								tool.TL_TOOL_TYPE_TURN_ID = 3;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 90;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 2:
								tool.TL_TOOL_TYPE_TURN_ID = 2;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;

							// Out of left
							case 3:
								tool.TL_TOOL_TYPE_TURN_ID = 3;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							// Out of right
							case 4:
								tool.TL_TOOL_TYPE_TURN_ID = 2;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 5:
								tool.TL_TOOL_TYPE_TURN_ID = 3;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;

							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
								break;
						}
						break;

					// Same loading-angle pattern again, with turn types 7 and 6.
					case 35: // Cut-off turn
						convData.ToolType = ToolType.Turn;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Lathe;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							case 1:
								tool.TL_TOOL_TYPE_TURN_ID = 7;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 90;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 2:
								tool.TL_TOOL_TYPE_TURN_ID = 6;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 3:
								tool.TL_TOOL_TYPE_TURN_ID = 7;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 4:
								tool.TL_TOOL_TYPE_TURN_ID = 6;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 5:
								tool.TL_TOOL_TYPE_TURN_ID = 7;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
								break;
						}
						break;

					// Only sub-codes 3 and 5 are accepted here, giving loading angles 0 and 180;
					// others are logged and leave the angle unset.
					case 36: // Standard drill
						convData.ToolType = ToolType.TDrill;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.NCDrill;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = true;
						tool.MNT_FIXEDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							case 3:
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 5:
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
								break;
						}
						break;

					case 37: // UU tap
					case 38: // S/S tap
					case 39: // M/S tap
					case 40: // S/M tap
					case 41: // M/M tap
					case 42: // I/O tap
						convData.ToolType = ToolType.TTap;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Hole;
						tool.TL_TOOL_TYPE_HOLE_ID = (short)HoleType.Tap;
						tool.TL_TOOL_TYPE_HOLE_IDSpecified = true;
						tool.MNT_FIXED = true;
						tool.MNT_FIXEDSpecified = true;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							case 3:
								tool.MNT_LOADING_ANGLE = 0;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							case 5:
								tool.MNT_LOADING_ANGLE = 180;
								tool.MNT_LOADING_ANGLESpecified = true;
								break;
							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown command:" + ntw + ntv + "\n";
								break;
						}
						break;

					// Special tools accept sub-codes 17 to 25, all on turn type 0; the sub-code
					// also chooses the name suffix in GetToolNameFromToolCode.
					case 43: // Special Tool
						convData.ToolType = ToolType.Special;
						tool.TL_TOOL_CATEGORY_ID = (short)TloolCategory.Lathe;
						ExtractNextG10Word(ref Stream, ref ntw, ref ntv);
						if (ntw != "&C") {
							Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Missing &C command\n";
						}
						convData.SubIdCode = short.Parse(ntv);
						switch (short.Parse(ntv)) {
							case 17:
							case 18:
							case 19:
							case 20:
							case 21:
							case 22:
							case 23:
							case 24:
							case 25:
								tool.TL_TOOL_TYPE_TURN_ID = 0;
								tool.TL_TOOL_TYPE_TURN_IDSpecified = true;
								break;
							default:
								Log.LogString += "line:" + ImportRowNum + " 1: In Command: C" + TheValue + " Unknown value.\n";
								break;
						}
						break;

					// Codes outside the cases are logged and leave ToolType and category as they
					// were.
					default:
						Log.LogString += "line:" + ImportRowNum + " 1: Unknown value:" + TheValue + "\n"; ;
						break;
				}
			}

			/// <summary>
			/// Mill words: H is the signed Z gauge offset and its absolute value becomes
			/// MillHoleToolLength, from which PostProcessToolData derives shank length; &amp;H
			/// counts only on turret 2.
			/// </summary>
			private void ProcessG10Line1MillWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {

				switch (TheWord) {
					case "E": // Dia of BN/TR/EM/FM
						// E becomes the diameter only for tool codes 13 to 19; for any other code
						// routed here it is dropped without a log entry.
						if ((convData.ToolCode >= 13) && (convData.ToolCode <= 19)) {
							tool.TL_DIAMETER = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.TL_DIAMETERSpecified = true;
						}
						break;
					case "H": // Z Offset
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;
					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;
					case "R": // CR
						tool.TL_CORNER_RADIUS = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_CORNER_RADIUSSpecified = true;
						break;
					case "F": // F Angle
						switch (convData.ToolCode) {
							// Only ball-nose code 13 takes F as included angle, with a warning; F
							// for other mill codes is ignored silently.
							case 13: // Ball nose angle
								Log.LogString += "line:" + ImportRowNum + " Mill: In object:" + convData.CdsString + "  value was not tested:" + TheWord + TheValue + "\n"; ;
								tool.TL_INCLUDED_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture); ;
								tool.TL_INCLUDED_ANGLESpecified = true;
								break;
						}
						break;
					default:
						Log.LogString += "line:" + ImportRowNum + " Mill: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n"; ;
						break;
				}
			}

			/// <summary>
			/// Turn words set shank, gauge and insert geometry; R, A and F mean different things
			/// for codes 33 and 34 and are ignored silently for other codes.
			/// </summary>
			private void ProcessG10Line1TurnWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {

					case "&H":
						// On turning tools &H sets gauge X without the turret test the mill and
						// hole handlers use.
						tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_XSpecified = true;
						break;

					case "H":
						// For turn type 0 the shank length is |H| minus 20, so H-120. gives 100;
						// other types use |H| unchanged, while gauge Z keeps the sign.
						if (tool.TL_TOOL_TYPE_TURN_IDSpecified && tool.TL_TOOL_TYPE_TURN_ID == 0) {
							tool.TL_SHANK_LENGTH = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture)) - 20;
						} else {
							tool.TL_SHANK_LENGTH = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						}
						tool.TL_SHANK_LENGTHSpecified = true;
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "E":
						// A single E value becomes both shank width and shank depth.
						tool.TL_SHANK_WIDTH = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_SHANK_WIDTHSpecified = true;
						tool.TL_SHANK_DEPTH = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_SHANK_DEPTHSpecified = true;
						break;

					case "K": // Cut dir
						ProcessG10Line1CutDirWord(short.Parse(TheValue), ref tool, ref convData);
						break;

					case "R": // Int radius
						switch (convData.ToolCode) {
							case 33:
							case 34:
								tool.TL_CORNER_RADIUS = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_CORNER_RADIUSSpecified = true;
								break;
						}
						break;

					case "A":
						switch (convData.ToolCode) {
							case 33:
								tool.TL_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_ANGLESpecified = true;
								break;
							case 34:
								tool.TL_REACH = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_REACHSpecified = true;
								break;
						}
						break;

					case "F":
						switch (convData.ToolCode) {
							case 33:
								tool.TL_INCLUDED_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_INCLUDED_ANGLESpecified = true;
								// The F text itself, not its number, picks the insert symbol, so
								// it has to be written exactly as GetTsInsertSymbol expects, e.g.
								// "80.".
								tool.TL_SYMBOL_ID = GetTsInsertSymbol(TheValue);
								tool.TL_SYMBOL_IDSpecified = true;
								break;
							case 34:
								tool.TL_WIDTH = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_WIDTHSpecified = true;
								break;
						}
						break;

					case "D":
						switch (convData.ToolCode) {
							case 35:
								tool.TL_INCLUDED_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_INCLUDED_ANGLESpecified = true;
								break;
						}
						break;

					case "Z":
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " Turn: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Drill words: A is stored as thread with a warning, and E is ignored, the diameter
			/// coming from the common D word.
			/// </summary>
			private void ProcessG10Line1DrillWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {
					case "H":
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;

					case "F":
						tool.TL_TIP_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_TIP_ANGLESpecified = true;
						break;

					case "K":
						// Flute length is half of K only for hole type 7; other hole types ignore
						// K and get the default flute length in PostProcessToolData.
						if (7 == tool.TL_TOOL_TYPE_HOLE_ID) {
							tool.TL_FLUTE_LENGTH = double.Parse(TheValue, CultureInfo.InvariantCulture) / 2;
							tool.TL_FLUTE_LENGTHSpecified = true;
						}
						break;

					case "A":
						Log.LogString += "line:" + ImportRowNum + "Command A was found for Drill!\n";
						tool.TL_THREAD = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_THREADSpecified = true;
						break;
					case "E":
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " Drill: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Tap words: A sets TapType, which both the D conversion and B consult, so A must come
			/// before D and B for them to use it.
			/// </summary>
			private void ProcessG10Line1TapWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				double PowerOfTwo;
				switch (TheWord) {

					case "H":
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;

					case "F":
						tool.TL_TIP_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_TIP_ANGLESpecified = true;
						break;

					case "A":
						// The number is cast directly to the TapType enum value.
						convData.TapType = (TapType)short.Parse(TheValue);
						break;

					case "B":
						// B divides a non-metric tap's diameter by 2 to the power B, e.g. D1 with
						// B3 gives 1/8 = 0.125; it needs D to have come first, since an unset
						// diameter is left alone.
						PowerOfTwo = Math.Pow(2, double.Parse(TheValue, NumberFormatInfo.InvariantInfo));
						if (tool.TL_DIAMETERSpecified && (PowerOfTwo > 0.0) && (convData.TapType != TapType.Metric)) {
							tool.TL_DIAMETER = tool.TL_DIAMETER / PowerOfTwo;
						}
						break;

					case "V":
						// V is stored as the thread value with the InMils storage ID, only for the
						// two UN tap types; others ignore it.
						if (convData.TapType == TapType.UNn || convData.TapType == TapType.UN) {
							tool.TL_THREAD = short.Parse(TheValue);
							tool.TL_THREADSpecified = true;
							tool.TL_THREAD_STORED_ID = (int)ThreadStored.InMils;
							tool.TL_THREAD_STORED_IDSpecified = true;
						}
						break;
					case "Y":
						// Y1 and Y0 choose the two float tap types; other values are ignored
						// without a log entry.
						switch (short.Parse(TheValue)) {
							case 1:
								tool.TL_TAP_TYPE = (int)TabType.FloatRight;
								tool.TL_TAP_TYPESpecified = true;
								break;
							case 0:
								tool.TL_TAP_TYPE = (int)TabType.FloatLeft;
								tool.TL_TAP_TYPESpecified = true;
								break;
						}
						break;

					case "E":
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " Tap: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Static drill words; here K sets cutting direction, as on turning tools, rather than
			/// flute length.
			/// </summary>
			private void ProcessG10Line1TDrillWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {
					case "E":
						break;
					case "H":
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;

					case "F":
						tool.TL_TIP_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_TIP_ANGLESpecified = true;
						break;

					case "K": // Cut dir      
						ProcessG10Line1CutDirWord(short.Parse(TheValue), ref tool, ref convData);
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " TDrill: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Static tap words, the same as for driven taps except that K sets cutting direction
			/// and Y is logged as unknown.
			/// </summary>
			private void ProcessG10Line1TTapWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				double PowerOfTwo;
				switch (TheWord) {

					case "H":
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;
					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;
					case "F":
						tool.TL_TIP_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_TIP_ANGLESpecified = true;
						break;

					case "K": // Cut dir      
						ProcessG10Line1CutDirWord(short.Parse(TheValue), ref tool, ref convData);
						break;

					case "A":
						convData.TapType = (TapType)short.Parse(TheValue);
						break;

					case "B":
						PowerOfTwo = Math.Pow(2, double.Parse(TheValue, CultureInfo.InvariantCulture));
						if (tool.TL_DIAMETERSpecified && (PowerOfTwo > 0.0) && (convData.TapType != TapType.Metric)) {
							tool.TL_DIAMETER = tool.TL_DIAMETER / PowerOfTwo;
						}
						break;

					case "V":
						if (convData.TapType == TapType.UNn || convData.TapType == TapType.UN) {
							tool.TL_THREAD = (double)short.Parse(TheValue);
							tool.TL_THREADSpecified = true;
							tool.TL_THREAD_STORED_ID = (short)ThreadStored.InMils;
							tool.TL_THREAD_STORED_IDSpecified = true;
						}
						break;

					case "E":
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " TTap: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// R-bit words follow the mill rules for E, H, R and &amp;H, without F.
			/// </summary>
			private void ProcessG10Line1BallNoseWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {
					case "E": // Dia of BN
						if ((convData.ToolCode >= 13) && (convData.ToolCode <= 19)) {
							tool.TL_DIAMETER = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.TL_DIAMETERSpecified = true;
						}
						break;
					case "H": // Z Offset
						convData.MillHoleToolLength = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "R": // CR
						tool.TL_CORNER_RADIUS = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_CORNER_RADIUSSpecified = true;
						break;

					case "&H":
						if (tool.MNT_TURRET_IDSpecified && tool.MNT_TURRET_ID == 2) { // Turret 2 = spindle, 1 = tailstock
							tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
							tool.MNT_GAUGE_XSpecified = true;
						}
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " BallNose: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n"; ;
						break;
				}
			}

			/// <summary>
			/// Special-tool words follow the turning rules without the tool-code checks: R, A and F
			/// apply unconditionally, and H becomes the shank length with no offset.
			/// </summary>
			private void ProcessG10Line1SpecialWord(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheWord) {
					case "H":
						tool.TL_SHANK_LENGTH = Math.Abs(double.Parse(TheValue, CultureInfo.InvariantCulture));
						tool.TL_SHANK_LENGTHSpecified = true;
						tool.MNT_GAUGE_Z = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_ZSpecified = true;
						break;

					case "&H":
						tool.MNT_GAUGE_X = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.MNT_GAUGE_XSpecified = true;
						break;

					case "E":
						tool.TL_SHANK_WIDTH = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_SHANK_WIDTHSpecified = true;
						tool.TL_SHANK_DEPTH = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_SHANK_DEPTHSpecified = true;
						break;

					case "K": // Cut dir
						ProcessG10Line1CutDirWord(short.Parse(TheValue), ref tool, ref convData);
						break;

					case "R": // Ext radius
						tool.TL_CORNER_RADIUS = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_CORNER_RADIUSSpecified = true;
						break;

					case "A":
						tool.TL_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_ANGLESpecified = true;
						break;

					case "F":
						tool.TL_INCLUDED_ANGLE = double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_INCLUDED_ANGLESpecified = true;
						tool.TL_SYMBOL_ID = GetTsInsertSymbol(TheValue);
						tool.TL_SYMBOL_IDSpecified = true;
						break;

					case "Z":
						break;
					default:
						Log.LogString += "line:" + ImportRowNum + " Special: In object:" + convData.CdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Processes the uniq Line 2 word.
			/// Not all of the line 2 variables are used. Presumably the control makes some suppositions about CAM data?
			/// </summary>
			/// <param name="Stream">Stream.</param>
			/// <param name="TheWord">The word.</param>
			/// <param name="TheValue">The value.</param>
			/// <param name="tool">Tool.</param>
			/// <param name="cdsString">Tool ident key</param>
			private void ProcessG10Line2Word(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref string cdsString) {
				// Only J changes the tool, storing its value as the group code text; the other
				// listed words are accepted and dropped, and unknown ones are logged with the key.
				switch (TheWord) {
					case "J":
						tool.MNT_GROUP_CODE = TheValue;
						break;
					case "M":
						break; // In midania Tool numbers <100 are standard tools and tool numbers >= 100 are custom tool number, so the "Auto number =0 or = 1" used to change Tool number is not suited for MidaNia.
					case "T":
						break; // Automatic assignement Turret position is not suited for MidaNia
					case "Q":
						break; // Multiplier for tool wear settings
					case "P":
						break; // Positive/negative tilt angle adjustment.
					case "K":
						break; // New tool data... 0=New 1=Set 2=Update 3=Wear.
					case "S":
						break; // Manu Tool life time counter
					case "R":
						break; // Manu Tool life Warning counter
					case "I":
						break; // Manu tool life warning command. 0=Tool life manager disabled 1=Feeds&Speeds 2=B 3=Lenght 4=Radius 5=F+S+B 6=F+S+L 7=F+S+R 8=N/A
					case "D":
						break; // Second Wear data
					case "H":
						break; // Machine self assign tool ID control - 1=override 0=no
					case "E": // Spindle speed multiplier 0.0 - 1.0
						break;
					case "N": // New data command normaly zero
						break;
					case "V": // Spindle speed multiplier
						break;

					default:
						Log.LogString += "line:" + ImportRowNum + " 2: In object:" + cdsString + " Unknown value:" + TheWord + TheValue + "\n";
						break;
				}

			}

			/// <summary>
			/// Processes the uniq G10 Line 3 word.
			/// </summary>
			/// <param name="Stream">Stream.</param>
			/// <param name="TheWord">The word.</param>
			/// <param name="TheValue">The value.</param>
			/// <param name="tool">Tool.</param>
			/// <param name="cdsString">Tool ident key</param>
			private void ProcessG10Line3Word(ref string Stream, string TheWord, string TheValue, ref MidaNiaTool tool, ref string cdsString) {
				// All listed third-line words are accepted and discarded; only unknown words leave
				// a trace in the log.
				switch (TheWord) {
					case "M":
					case "T":
					case "X":
					case "Y":
					case "Z":
					case "&X":
					case "&Y":
					case "&Z":
					case "A":
					case "B":
					case "C":
					case "D":
					case "E":
					case "F":
					case "(":
						break;
					default:
						Log.LogString += "line:" + ImportRowNum + " 3: In object:" + cdsString + " Unknown value:" + TheWord + TheValue + "\n"; ;
						break;
				}
			}

			/// <summary>
			/// Handles one word of the matched companion record; it runs after the G10 line words,
			/// so it overwrites values they set, such as included angle.
			/// </summary>
			private void AnalyseToolFile(ref string Stream, string TheCommand, string TheValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (TheCommand) {
					case "E":
						switch (convData.ToolCode) {
							case 13: // Ball end mill
								// Only ball-nose code 13 takes E as the small diameter; other
								// codes ignore it.
								tool.TL_SMALL_DIAMETER = double.Parse(TheValue, CultureInfo.InvariantCulture);
								tool.TL_SMALL_DIAMETERSpecified = true;
								break;
						}
						break;
					case "(":
						// The bracketed value is a run of two-character hex codes turned back into
						// text, e.g. "4142" becomes "AB".
						tool.TL_INSERT_DESC = DecodeMaterialString(TheValue);
						break;
					// H is taken as the tooth count for every tool code.
					case "H":
						switch (convData.ToolCode) {
							case 13: // Ball nose
							case 14: // End Mill
							case 16: // Face Mill
							case 17: // Face Mill
							case 18: // Face Mill
								tool.TL_TEETH = short.Parse(TheValue);
								tool.TL_TEETHSpecified = true;
								break;
							case 15: // End Mill
								if (tool.TL_CORNER_RADIUSSpecified && tool.TL_CORNER_RADIUS != 0) {
									tool.TL_TEETH = short.Parse(TheValue);
									tool.TL_TEETHSpecified = true;
								}
								break;
						}
						tool.TL_TEETH = short.Parse(TheValue);
						tool.TL_TEETHSpecified = true;
						break;
					case "F":
						// F is converted to an included angle of 180 minus twice the value, e.g.
						// F30. gives 120.
						tool.TL_INCLUDED_ANGLE = 180 - 2 * double.Parse(TheValue, CultureInfo.InvariantCulture);
						tool.TL_INCLUDED_ANGLESpecified = true;
						break;
					case "R":
					case "M":
						break;
					default:
						Log.LogString += "line:" + ImportRowNum + " ToolFile: In object:" + convData.CdsString + " Unknown value:" + TheCommand + TheValue + "\n"; ;
						break;
				}
			}


			/// <summary>
			/// Maps the K cutting-direction code: 1 and 2 set hand of tool 0, 3 and 4 hand of tool
			/// 1, odd codes turning reverse on with spindle direction 1 and even codes reverse off
			/// with direction 0. Codes 5 and 6 set the thread hand instead, with spindle directions
			/// 1 and 0. Unknown codes are logged under the Turn label whichever handler called.
			/// </summary>
			private void ProcessG10Line1CutDirWord(int kValue, ref MidaNiaTool tool, ref ToolConversionData convData) {
				switch (kValue) {
					case 1:
						tool.TL_HAND_OF_TOOL_ID = 0;
						tool.TL_HAND_OF_TOOL_IDSpecified = true;
						tool.MNT_REVERSE = true;
						tool.MNT_REVERSESpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 1;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					case 2:
						tool.TL_HAND_OF_TOOL_ID = 0;
						tool.TL_HAND_OF_TOOL_IDSpecified = true;
						tool.MNT_REVERSE = false;
						tool.MNT_REVERSESpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 0;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					case 3:
						tool.TL_HAND_OF_TOOL_ID = 1;
						tool.TL_HAND_OF_TOOL_IDSpecified = true;
						tool.MNT_REVERSE = true;
						tool.MNT_REVERSESpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 1;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					case 4:
						tool.TL_HAND_OF_TOOL_ID = 1;
						tool.TL_HAND_OF_TOOL_IDSpecified = true;
						tool.MNT_REVERSE = false;
						tool.MNT_REVERSESpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 0;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					case 5:
						tool.TL_HAND_OF_THREAD_ID = 0;
						tool.TL_HAND_OF_THREAD_IDSpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 1;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					case 6:
						tool.TL_HAND_OF_THREAD_ID = 1;
						tool.TL_HAND_OF_THREAD_IDSpecified = true;
						tool.MNT_SPINDLE_DIR_ID = 0;
						tool.MNT_SPINDLE_DIR_IDSpecified = true;
						break;
					default:
						Log.LogString += @"line:" + ImportRowNum + @" Turn: Unknown value K value:" + kValue + "\n";
						break;
				}
			}

			/// <summary>
			/// Adds additional data as the complex tool description and insert symbol to the. 
			/// </summary>
			/// <returns><c>true</c>, if tool data was interressting, <c>false</c> if not.</returns>
			/// <param name="tool">Tool.</param>
			/// <param name="convData">Conv data.</param>
			private bool PostProcessToolData(ref MidaNiaTool tool, ref ToolConversionData convData) {
				string IdString;

				// Add tool description from composite name strings and nominal tool dimension(s)
				tool.TL_TOOL_DESCRIPTION = GetToolNameFromToolCode(convData.ToolCode, convData.SubIdCode) + @" " + convData.NominalDiameter;

				// Add additional ID code description if necessary
				IdString = GetIdCodeStringFromId(convData.IdCode);
				if (IdString.Length > 0) {
					tool.TL_TOOL_DESCRIPTION += @" " + IdString;
				}
				tool.MNT_COMMENT = tool.TL_TOOL_DESCRIPTION;

				// Drills and mills all have a fluteLenght equal to
				// overhang unless overridden later. So calculate overhang
				// but make sure the user can change the value later
				if (!convData.IsTurn() && !tool.TL_FLUTE_LENGTHSpecified) {
					tool.TL_FLUTE_LENGTH = 2.5 * tool.TL_DIAMETER;
					tool.TL_FLUTE_LENGTHSpecified = true;
				}

				// The pelvavel tool data files traditionally deal with shoulder length
				// as overhang. So translate those to MidaNia values
				if (!convData.IsTurn() && convData.MillHoleToolLength != 0.0) {
					tool.TL_SHANK_LENGTH = convData.MillHoleToolLength - tool.TL_FLUTE_LENGTH;
					tool.TL_SHANK_LENGTHSpecified = true;
				}
				// Set type for certain tool like ball mill, radiused or not.
				switch (convData.ToolCode) {
					// A code-15 mill with a non-zero corner radius becomes a bull-nose mill; with
					// radius zero or unset it keeps mill type 0.
					case 15:
						if (tool.TL_CORNER_RADIUSSpecified && (tool.TL_CORNER_RADIUS != 0)) {
							tool.TL_TOOL_CATEGORY_ID = (int)TloolCategory.Mill;
							tool.TL_TOOL_TYPE_MILL_ID = (int)MillType.BullNose;
							break;
						}
						break;
					case 34:
						tool.TL_ANGLE = 90.0;
						tool.TL_ANGLESpecified = true;
						tool.TL_ANGLE_STORED_ID = (int)AngleStored.InDegrees;
						tool.TL_ANGLE_STORED_IDSpecified = true;
						break;
					// Cut-off tools with a shank width get reach as 0.2 times the width and corner
					// radius as 0.05 times that reach, so width 20 gives reach 4 and radius 0.2.
					case 35:
						if (tool.TL_SHANK_WIDTHSpecified) {
							tool.TL_REACH = 0.2 * tool.TL_SHANK_WIDTH;
							tool.TL_REACHSpecified = true;
							tool.TL_CORNER_RADIUS = 0.05 * tool.TL_REACH;
							tool.TL_CORNER_RADIUSSpecified = true;
						}
						tool.TL_ANGLE = 90.0;
						tool.TL_ANGLESpecified = true;
						tool.TL_CLEARANCE_ANGLE = 3.0;
						tool.TL_CLEARANCE_ANGLESpecified = true;
						break;
				}

				// Some insert have a definit angle
				switch (convData.ToolCode) {
					case 33:
					case 34:
					case 35:
						// Turning inserts whose corner radius is at least 2.5 in metric or 0.098
						// in inch units, about the same length, get symbol 12, replacing what F
						// chose.
						if ((tool.TL_CORNER_RADIUS >= 2.5 && ToolingUnits == ToolingUnits.Metric) || (tool.TL_CORNER_RADIUS >= 0.098 && ToolingUnits == ToolingUnits.Inch)) {
							tool.TL_SYMBOL_ID = 12;
							tool.TL_SYMBOL_IDSpecified = true;
						}
						break;
				}

				// MNT_ID_CODE holds the ID-code text alone, without the tool name.
				tool.MNT_ID_CODE = GetIdCodeStringFromId(convData.IdCode);

				tool.TL_VISIBILITY = true;

				// The lookup gets the diameter still in tooling units; EncodeNominalSize converts
				// it back into the tap's own system.
				if (convData.ToolType == ToolType.Tap || convData.ToolType == ToolType.TTap) {
					tool.TL_THREAD_STANDARDS = EncodeThreadForm(tool.TL_DIAMETER, convData.TapType, tool.TL_THREAD, tool.TL_THREAD_STORED_ID);

					// When the tap's system differs from the unit ID set at the start, the whole
					// tool is scaled into the tap's system and its unit ID flipped; a UN tap of
					// 6.35 on metric tooling ends at 0.25 with unit ID 0.
					if ((convData.TapType == TapType.Metric) != (tool.TL_UNITS_ID == 1)) {
						ScaleTool(ref tool);
					}
				}

				bool keepTool = true;
				// Turning tools of turn type 0 without an included angle are reported as not worth
				// keeping, and ParseFiles leaves them out of Tools.
				if (convData.IsTurn() && tool.TL_TOOL_TYPE_TURN_ID == 0 && !tool.TL_INCLUDED_ANGLESpecified ) {
					keepTool = false; 
				}
				return keepTool;
			}

			/// <summary>
			/// Takes the front word off Stream: the word runs from the first word character to the
			/// first value character, and the value to the next word character or the end. A "("
			/// word instead takes everything up to ')' as its value and drops the ')'. For
			/// "T12D6.5", with letters as word characters and digits and '.' as value characters,
			/// one call returns "T" and "12" and leaves "D6.5".
			/// </summary>
			private void ExtractNextG10Word(ref string Stream, ref string NextWord, ref string TheValue) {
				int WordIndex;
				int ValueIndex;

				//Extract next word (& or alpha char)
				WordIndex = Stream.IndexOfAny(PelvavelToolDataConstants.MTDF_G10_WORD_CHARS);

				//Might be an bracketed expression, or go to first value pos
				if ((WordIndex >= 0) && Stream[WordIndex] == '(') {
					ValueIndex = WordIndex + 1;
				} else {
					ValueIndex = Stream.IndexOfAny(PelvavelToolDataConstants.MTDF_G10_WORD_VALUE_CHARS);
				}

				//Here is the wrod
				NextWord = Stream.Substring(WordIndex, (ValueIndex - WordIndex));
				//Reduce the stream
				Stream = Stream.Substring(ValueIndex);

				//special case for brackets, the value will be in there
				if (NextWord != "(") {
					WordIndex = Stream.IndexOfAny(PelvavelToolDataConstants.MTDF_G10_WORD_CHARS);

					// With no further word the rest is the value and the stream is emptied, which
					// ends the caller's loop.
					if (WordIndex == -1) {
						TheValue = Stream;
						Stream = "";
					} else {
						TheValue = Stream.Substring(0, WordIndex);
						Stream = Stream.Substring(WordIndex);
					}
				} else {
					ValueIndex = Stream.IndexOf(')');

					// An unclosed bracket takes the rest of the stream as its value.
					if (ValueIndex == -1) {
						TheValue = Stream;
						Stream = "";
					} else {
						TheValue = Stream.Substring(0, ValueIndex);
						Stream = Stream.Substring(ValueIndex + 1);
					}
				}
			}

			/// <summary>
			/// Turns pairs of hex digits into characters: each digit 0-9 or uppercase A-F updates
			/// charCode as charCode × 16 + digit, so "6D" gives 6 × 16 + 13 = 109, the letter m.
			/// Input is expected in uppercase hex with an even length.
			/// </summary>
			private string DecodeMaterialString(string intAsciiString) {
				string DecodedMaterialString = "";
				string inputString = intAsciiString;

				while (inputString.Length > 0) {
					int charCode = 0;
					for (int i = 0; i < 2; i++) {
						string word = inputString.Substring(0, 1);
						inputString = inputString.Substring(1);
						switch (word) {
							case "A":
								word = "10";
								break;
							case "B":
								word = "11";
								break;
							case "C":
								word = "12";
								break;
							case "D":
								word = "13";
								break;
							case "E":
								word = "14";
								break;
							case "F":
								word = "15";
								break;
						}
						charCode = charCode * 16 + short.Parse(word);
					}
					DecodedMaterialString += (char)charCode;
				}
				return DecodedMaterialString;
			}

			/// <summary>
			/// Codes below 33 use the base name, 33 to 35 add the turning sub-name indexed by the
			/// &amp;C sub-code, and higher codes add the static sub-name when one is defined; code
			/// and sub-code index the constant arrays directly.
			/// </summary>
			private string GetToolNameFromToolCode(int toolId, int toolSubId) {
				string ToolName = "";

				// Get name from predefined array
				if (toolId < 33) {
					ToolName = PelvavelToolDataConstants.MTDF_TOOL_NAMES[toolId];
				} else if (toolId >= 33 && toolId <= 35) {
					ToolName = PelvavelToolDataConstants.MTDF_TOOL_NAMES[toolId] + " " + PelvavelToolDataConstants.MTDF_TURN_TOOL_SUB_NAMES[toolSubId];
				} else {
					ToolName = PelvavelToolDataConstants.MTDF_TOOL_NAMES[toolId];
					if (!string.IsNullOrEmpty(PelvavelToolDataConstants.MTDF_STATIC_TOOL_SUB_NAMES[toolSubId])) {
						ToolName += " " + PelvavelToolDataConstants.MTDF_STATIC_TOOL_SUB_NAMES[toolSubId];
					}
				}
				return ToolName;
			}

			/// <summary>
			/// The absolute ID indexes MTDF_ID_CODES; a negative ID repeats the same entry, so -2
			/// gives entry 2 twice.
			/// </summary>
			private string GetIdCodeStringFromId(int id) {
				string IdString = "";

				IdString += PelvavelToolDataConstants.MTDF_ID_CODES[Math.Abs(id)];
				if (id < 0) {
					IdString += PelvavelToolDataConstants.MTDF_ID_CODES[Math.Abs(id)];
				}
				return IdString;
			}

			// edge angle
			// Based on a Normal inserts 80.
			/// <summary>
			/// Gets the insert TS symbol. Not fully tested.
			/// </summary>
			/// <returns>The insert TS symbol.</returns>
			/// <param name="edgeAngle">Edge angle.</param>
			private short GetTsInsertSymbol(string edgeAngle) {
				// The F text is compared exactly, so "80." gives 3 while "80" or "80.0" give 0.
				short symbolId = 0; // N/A

				switch (edgeAngle) {
					case "80.":
						symbolId = 3; // In the "DIAMOND_80 Degree_uca" category below
						break;
					case "60.": // In the "TRIGON_60 Degree_uca" category below
						symbolId = 14;
						break;
					case "55.": // In the "DIAMOND_55 Degree_uca" category below
						symbolId = 4;
						break;
					case "35.":
						symbolId = 15; // In the "TRIGON_35 Degree_uca" category below
						break;
				}

				return symbolId;
			}

			// Encode the Standar type
			private int GetThreadStandardID(TapType AField) {
				// Both UN kinds map to UNC and the three pipe kinds to one pipe standard; any
				// other TapType gives -1.
				switch (AField) {
					case TapType.Metric:
						return (int)ThreadStandard.Metric;
					case TapType.UNn: // "#2-56 UNC-2B"
						return (int)ThreadStandard.UNC;
					case TapType.UN: // "1/4-20 UNC-2B"
						return (int)ThreadStandard.UNC;
					case TapType.PT:
						return (int)ThreadStandard.PIPETHREAD;
					case TapType.PF:
						return (int)ThreadStandard.PIPETHREAD;
					case TapType.PS:
						return (int)ThreadStandard.PIPETHREAD;
					default:
						return -1;
				}
			}

			/// <summary>
			/// Builds the size text looked up in the thread database. The diameter is first
			/// converted back into the tap's own system; metric taps then give "M", diameter, "x"
			/// and thread, e.g. "M6x1", and inch kinds a whole part plus a binary fraction with a
			/// denominator of up to 16.
			/// </summary>
			private string EncodeNominalSize(double diam, TapType tapType, double thread) {
				string encodedString = "";
				double tmpDia = diam;

				if ((ToolingUnits == ToolingUnits.Metric) != (tapType == TapType.Metric)) {
					tmpDia *= ((ToolingUnits == ToolingUnits.Metric) ? 1 / 25.4 : 25.4);
				}
				//calc display string
				if (tapType == TapType.Metric) {
					encodedString = "M" + tmpDia + "x" + thread;
				} else if (((int)tapType >= (int)TapType.UNn) && ((int)tapType <= (int)TapType.PS)) {
					//start of basic value
					int wholeValue = Convert.ToInt16(tmpDia - (tmpDia % 1));
					// find appropriate denominator
					int i = 0;
					// Finds the smallest i from 0 to 4 for which diameter × 2^i is whole within a
					// small tolerance, e.g. 0.375 × 8 = 3 gives i = 3; if none fits, i ends at 5
					// and no fraction is written.
					do {
						double dividend = tmpDia * Math.Pow(2, i) % 1;
						if ((Math.Abs(dividend) < 0.0001) || (Math.Abs(dividend - 1) < 0.00001)) {
							break;
						}
						i++;
					} while (i <= 4);
					// calc info
					double denom = Math.Pow(2, i);
					// The fraction's numerator: for 0.375 with denominator 8 it is 3, written
					// "3/8".
					double numer = denom * (tmpDia % 1);
					if (tapType == TapType.UNn) {
						// Numbered sizes reverse the D conversion: 0.086 gives (0.086 - 0.06) /
						// 0.013 = 2, written "#2-56" for thread 56.
						encodedString = @"#" + Math.Round(((tmpDia - 0.06) / 0.013)).ToString() + @"-" + thread;
					}
					// UN sizes join whole part and fraction with a dash, e.g. 1.25 with thread 7
					// gives "1-1/4-7", and 0.25 with 20 gives "1/4-20".
					if (tapType == TapType.UN) {
						if (wholeValue >= 1) {
							encodedString += wholeValue;
						}
						if (wholeValue >= 1 && (i > 0) && (i < 5)) {
							encodedString += @"-";
						}

						if ((i > 0) && (i < 5)) {
							encodedString += Math.Round(numer) + @"/" + denom;
						}

						encodedString += @"-" + thread;
					} else if (((int)tapType >= (int)TapType.PF) && ((int)tapType <= (int)TapType.PS)) {
						// Pipe sizes are wrapped in angle brackets with their kind, a fraction
						// after a whole part going in parentheses, e.g. "<PT 1(1/4)>" or "<PF
						// 3/8>".
						encodedString = "<" + ((tapType == TapType.PF) ? "PF" : ((tapType == TapType.PT) ? "PT" : "PS")) + @" ";
						if (wholeValue >= 1) {
							encodedString += wholeValue;
						}
						if ((i > 0) && (i < 5)) {
							if (wholeValue >= 1) {
								encodedString += @"(";
							}

							encodedString += Math.Round(numer) + @"/" + denom;

							if (wholeValue >= 1) {
								encodedString += @")";
							}
						}
						encodedString += @">";
					}
				}
				return encodedString;
			}

			/// <summary>
			/// Combines the size text with the standard ID and returns the matching database
			/// entries; any exception on the way, from formatting or the database, yields an empty
			/// string so the import continues.
			/// </summary>
			private string EncodeThreadForm(double diameter, TapType tapType, double thread, int threadstoredID) {
				// Tap
				string encodedString = "";
				string encodedNominalSize = "";
				try {
					encodedNominalSize = EncodeNominalSize(diameter, tapType, thread);
					encodedString = EncodeThreadForm(encodedNominalSize, GetThreadStandardID(tapType));
				} catch (Exception) {
				}
				return encodedString;
			}

			/// <summary>
			/// Lists every StandardsPT row whose StandardID and NominalSize equal the arguments as
			/// standard-dash-id pairs, each followed by a space: rows 17 and 18 under standard s
			/// give "s-17 s-18 ", and no match gives an empty string. A new configuration object
			/// and connection are created on every call.
			/// </summary>
			private string EncodeThreadForm(string nominalSize, int threadStandardID) {
				string ReturnThread = "";

				string MidaNiaAdminDatabaseFileName = new MidaNia.Cam.CamConfig().GetTStoreThreadDatabasePath();
				string DataSource = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + MidaNiaAdminDatabaseFileName + "';User Id=admin;Password=;";
				using (var conn = new OleDbConnection(DataSource))
				{
					// compare tls_nominal_size to see if self is the thread.
					string queryString = "SELECT * from StandardsPT WHERE StandardID = ? AND NominalSize = ?";
					var standardsTable = new DataTable();
					using (var adapter = new OleDbDataAdapter(queryString, conn))
					{
						// OLE DB binds '?' markers by position, so the parameters have to be added
						// in the order StandardID, NominalSize; their names play no part in
						// matching.
						adapter.SelectCommand.Parameters.AddWithValue("@StandardID", threadStandardID);
						adapter.SelectCommand.Parameters.AddWithValue("@NominalSize", nominalSize);
						// Fill opens and closes the connection itself.
						adapter.Fill(standardsTable);
					}
					foreach (DataRow standardRow in standardsTable.Rows) {
							ReturnThread = ReturnThread + threadStandardID + "-" + standardRow["id"].ToString() + " ";
						}

				}
					return ReturnThread;
			}
				
			/// <summary>
			/// Converts every specified length of the tool into the other unit system, dividing by
			/// 25.4 for metric tooling and multiplying by it for inch; angles, counts and
			/// unspecified fields stay as they are. The unit ID flips between 1 and 0, any other
			/// value becoming 1.
			/// </summary>
			private void ScaleTool(ref MidaNiaTool tool) {
				double scalingFactor = (ToolingUnits == ToolingUnits.Metric) ? (1 / 25.4) : 25.4;
				tool.TL_UNITS_ID = (tool.TL_UNITS_ID == 1) ? (short)0 : (short)1;

				if (tool.TL_DIAMETERSpecified)
					tool.TL_DIAMETER = tool.TL_DIAMETER * scalingFactor;
				if (tool.TL_SMALL_DIAMETERSpecified)
					tool.TL_SMALL_DIAMETER = tool.TL_SMALL_DIAMETER * scalingFactor;
				if (tool.TL_CORNER_RADIUSSpecified)
					tool.TL_CORNER_RADIUS = tool.TL_CORNER_RADIUS * scalingFactor;
				if (tool.TL_FLUTE_LENGTHSpecified)
					tool.TL_FLUTE_LENGTH = tool.TL_FLUTE_LENGTH * scalingFactor;
				if (tool.TL_INSERT_SIZESpecified)
					tool.TL_INSERT_SIZE = tool.TL_INSERT_SIZE * scalingFactor;
				if (tool.TL_WIDTHSpecified)
					tool.TL_WIDTH = tool.TL_WIDTH * scalingFactor;
				if (tool.TL_REACHSpecified)
					tool.TL_REACH = tool.TL_REACH * scalingFactor;
				if (tool.TL_SHANK_LENGTHSpecified)
					tool.TL_SHANK_LENGTH = tool.TL_SHANK_LENGTH * scalingFactor;
				if (tool.TL_SHANK_WIDTHSpecified)
					tool.TL_SHANK_WIDTH = tool.TL_SHANK_WIDTH * scalingFactor;
				if (tool.TL_SHANK_DEPTHSpecified)
					tool.TL_SHANK_DEPTH = tool.TL_SHANK_DEPTH * scalingFactor;
				if (tool.TL_INSERT_THICKNESSSpecified)
					tool.TL_INSERT_THICKNESS = tool.TL_INSERT_THICKNESS * scalingFactor;
				if (tool.TL_MAX_PLUNGE_DEPTHSpecified)
					tool.TL_MAX_PLUNGE_DEPTH = tool.TL_MAX_PLUNGE_DEPTH * scalingFactor;
				if (tool.TL_UNDERCUT_DISTANCESpecified)
					tool.TL_UNDERCUT_DISTANCE = tool.TL_UNDERCUT_DISTANCE * scalingFactor;
				if (tool.TL_MIN_HOLE_DIAMETERSpecified)
					tool.TL_MIN_HOLE_DIAMETER = tool.TL_MIN_HOLE_DIAMETER * scalingFactor;
				if (tool.TL_SHANK_INSERT_OFFSETSpecified)
					tool.TL_SHANK_INSERT_OFFSET = tool.TL_SHANK_INSERT_OFFSET * scalingFactor;
				if (tool.TL_SHANK_F_PARAMSpecified)
					tool.TL_SHANK_F_PARAM = tool.TL_SHANK_F_PARAM * scalingFactor;
				if (tool.TL_DEPTH_OF_THREADSpecified)
					tool.TL_DEPTH_OF_THREAD = tool.TL_DEPTH_OF_THREAD * scalingFactor;
				// The thread value is scaled only when its storage ID is 0.
				if (tool.TL_THREAD_STORED_IDSpecified && tool.TL_THREAD_STORED_ID == 0 && tool.TL_THREADSpecified)
					tool.TL_THREAD = tool.TL_THREAD * scalingFactor;

				// Gauge, offset, reach and arm values of the mount are scaled with the same
				// factor.
				if (tool.MNT_GAUGE_XSpecified)
					tool.MNT_GAUGE_X = tool.MNT_GAUGE_X * scalingFactor;
				if (tool.MNT_GAUGE_YSpecified)
					tool.MNT_GAUGE_Y = tool.MNT_GAUGE_Y * scalingFactor;
				if (tool.MNT_GAUGE_ZSpecified)
					tool.MNT_GAUGE_Z = tool.MNT_GAUGE_Z * scalingFactor;
				if (tool.MNT_X_OFFSETSpecified)
					tool.MNT_X_OFFSET = tool.MNT_X_OFFSET * scalingFactor;
				if (tool.MNT_Y_OFFSETSpecified)
					tool.MNT_Y_OFFSET = tool.MNT_Y_OFFSET * scalingFactor;
				if (tool.MNT_Z_OFFSETSpecified)
					tool.MNT_Z_OFFSET = tool.MNT_Z_OFFSET * scalingFactor;
				if (tool.MNT_REACHSpecified)
					tool.MNT_REACH = tool.MNT_REACH * scalingFactor;
				if (tool.MNT_MINIMUM_BORESpecified)
					tool.MNT_MINIMUM_BORE = tool.MNT_MINIMUM_BORE * scalingFactor;
				if (tool.MNT_BORE_REACHSpecified)
					tool.MNT_BORE_REACH = tool.MNT_BORE_REACH * scalingFactor;
				if (tool.MNT_AH_ARM_OFFSETSpecified)
					tool.MNT_AH_ARM_OFFSET = tool.MNT_AH_ARM_OFFSET * scalingFactor;
				if (tool.MNT_AH_LOWER_ARM_LENGTHSpecified)
					tool.MNT_AH_LOWER_ARM_LENGTH = tool.MNT_AH_LOWER_ARM_LENGTH * scalingFactor;
				if (tool.MNT_AH_UPPER_ARM_LENGTHSpecified)
					tool.MNT_AH_UPPER_ARM_LENGTH = tool.MNT_AH_UPPER_ARM_LENGTH * scalingFactor;
				if (tool.MNT_AH_LOWER_ARM_DIAMETERSpecified)
					tool.MNT_AH_LOWER_ARM_DIAMETER = tool.MNT_AH_LOWER_ARM_DIAMETER * scalingFactor;
				if (tool.MNT_AH_UPPER_ARM_DIAMETERSpecified)
					tool.MNT_AH_UPPER_ARM_DIAMETER = tool.MNT_AH_UPPER_ARM_DIAMETER * scalingFactor;
				if (tool.MNT_AH_LOWER_ARM_EXTENSIONSpecified)
					tool.MNT_AH_LOWER_ARM_EXTENSION = tool.MNT_AH_LOWER_ARM_EXTENSION * scalingFactor;
			}
		}
	}
