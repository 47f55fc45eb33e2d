/*
 * Builds report definition (RDL) markup for a job's tool table from a fixed catalogue of column
 * descriptors, one per ToolColumnIndex value, held in a shared static array. A report run reads an
 * RDL template, may sort the tools DataTable, and picks candidate columns from passed indexes, the
 * per-user registry value or the defaults. It keeps only the columns that exist in the table and
 * hold data. Numeric lookup columns are rewritten in the DataTable as translated text, and kept
 * descriptors get their DataType and alignment overwritten in the shared array. The chosen
 * descriptors then replace placeholder comments in the template, either as a grid with one column
 * per field or as a two-column field/value list, and the result is written to the output path.
 */
#region using...

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Data;
using System.Security.Principal;
using ValriRix;

#endregion

namespace JobReports.Util
{
    /*
     * 
     * In Generic Report, a user may want to select which columns are needed in a particular report, and also reposition them.
     * This class represents the columns of the job's Tools table.
     * They consists of:
     * -- Index
     * This is the index that identifies this column. It never changes as the informations is hardcoded.
     * These index are stored in regedit, like "20,0,1,2,3,4,5,6,7,"
     * 
     * -- Header
     * This is the text that will be presented in the header's column of the final report.
     * For labels of columns and the column's data type, they are all built here, as object ToolColumn:
     * 
     * -- DatabaseColumn
     * This references the column in the database's Tools table that displays this content ("COL_NAME" for instance)
     * 
     * --HandledValues
     * And sometimes we have hardcoded database values (for Jacket's "COL_SYMBOL" column, we have values from 0 to 16).
     * By setting this array of objects, they are handled and translated before inserting into the final data table.
     * 
     * -- DataType
     * And with the current data type of the Tools table, we can suggest their best alignment too (numerics on the right, strings on the left).
     * 
     * -- Width
     * And finally, set the widths of each column.
     * 
     */
    public class ToolsColumns
    {
        #region ToolColumn

        /// <summary>
        /// Describes one selectable report column: which field it reads, what header it shows, how
        /// wide and how aligned it is, and which stored codes are replaced by text. The instances
        /// live in _AllAvailableToolColumns, and GetSelectedToolColumns hands out those same
        /// objects, so the DataType and HorizontalAlignment it writes into them are seen by every
        /// later caller.
        /// </summary>
        public class ToolColumn
        {
            /// <summary>
            /// Identity of the column. Its enum name is concatenated into textbox names in the
            /// generated RDL, for example TextboxHeaderRowCOL_PITCH, and its numeric value is what
            /// the stored index lists refer to.
            /// </summary>
            public ToolColumnIndex Index;
            /// <summary>
            /// Localised text shown in the column header or field label; it is XML-escaped before
            /// it goes into the RDL.
            /// </summary>
            public string Header = "";
            /// <summary>
            /// Name of the DataTable column read for this report column, also used in the
            /// Fields!&lt;name&gt;.Value expressions. It usually equals the enum name but need not:
            /// COL_OFFSET_REG reads MNT_TOOL_OFFSET. An empty value produces an empty &lt;Value&gt;
            /// element in the generated cells.
            /// </summary>
            public string DatabaseColumn = "";
            /// <summary>
            /// Initial type from the catalogue; GetSelectedToolColumns overwrites it with the
            /// DataTable column's actual type. The RDL builders test it: double or float adds the
            /// f2 format, and string without lookup values routes the field through
            /// HandleDatabaseChar.
            /// </summary>
            public Type DataType;
            /// <summary>
            /// RDL width such as 6cm; when left empty, HandleRDLForColumns writes 3cm instead.
            /// </summary>
            public string Width = "";
            /// <summary>
            /// Written as TextAlign in grid cells. It stays Center until GetSelectedToolColumns
            /// sets Right for numeric table columns and Left for all others.
            /// </summary>
            public string HorizontalAlignment = "Center";
            /// <summary>
            /// Lookup table from stored code to display text. The default is an empty array rather
            /// than null, so the Length checks in the selection and RDL code also work for columns
            /// without lookups.
            /// </summary>
            public ToolColumnHandledValue[] HandledValues = new List<ToolColumnHandledValue>().ToArray();
            /// <summary>
            /// Gives the enum member name, for example COL_NAME.
            /// </summary>
            public override string ToString()
            {
                return Index.ToString();
            }
        }

        /// <summary>
        /// One lookup pair: a stored value equal to IfEqualValue, compared as Int64, is shown as
        /// Write.
        /// </summary>
        public class ToolColumnHandledValue
        {
            /// <summary>
            /// Compared through Convert.ToInt64, so it has to be an integral value or something
            /// that converts to one.
            /// </summary>
            public object IfEqualValue;
            /// <summary>
            /// Replacement placed into the rebuilt string column. It may be an empty string, as for
            /// a turret position of 0.
            /// </summary>
            public object Write = "";
        }

        /// <summary>
        /// The numeric values run from 0 up to COL_COUNT and serve both as positions in
        /// _AllAvailableToolColumns and as the numbers in the stored index lists. Inserting or
        /// reordering members therefore shifts every saved selection and breaks the array lookups
        /// unless the catalogue is reordered to match.
        /// </summary>
        public enum ToolColumnIndex
        {
            COL_NAME, //0
            COL_SYMBOL, //1
            COL_NOSE_RAD,
            COL_EDGE_LEN,
            COL_INSCRIBED_CIRCLE,
            COL_SIDE_ANG,
            COL_END_ANG, //6
            COL_WIDTH,
            COL_REACH,
            COL_EDGE_ANG,
            COL_DIAMETER,
            COL_INCLUDED_ANG, // 11
            COL_FLUTE_LEN,
            COL_SMALL_DIAMETER,
            COL_CORNER_RAD,
            COL_TIP_ANG,
            COL_PITCH, // 16
            COL_TPI,
            COL_TEETH, //18
            COL_THREAD_HAND, //19
            COL_TURRET_POS, //20
            COL_OFFSET_REG, //21
            COL_GAUGE_Z,
            COL_GAUGE_X,
            COL_GAUGE_Y,
            COL_VISIBILITY,
            COL_COMMENT, // 26
            COL_NOTES,
            COL_LOCATION,
            COL_CENTRE_CUTTING,
            COL_RADIUS_OFFSET,
            COL_THROUGH_COOLANT, // 31
            COL_WIPER_STYLE,
            COL_HOLDER_TYPE,
            COL_TURRET_ID,
            COL_F_PARAM,
            COL_MIN_BORE, // 36
            COL_BORE_REACH,
            COL_USAGE,
            COL_THREAD_TEETH_COUNT,
            COL_DEPTH_OF_THREAD,
            COL_THREAD_STANDARD, // 41
            COL_THREAD_NOMINAL_SIZE,
            COL_MULTIPOINT_TOOL,
            COL_TAP_TYPE,
            COL_MOUNT_DESCRIPTION,
            COL_FIXED, // 46
            COL_IMPORTED_DATE,
            COL_IMPORTED_STATE,
            COL_ID_CODE,
            COL_GROUP_CODE,
            COL_OFFSET_REG_SECONDARY, // 51
            COL_COUNT //52
        }

        #endregion

        /// <summary>
        /// Catalogue of every column descriptor, ordered so that the entry at position n has Index
        /// n; GetSelectedToolColumns depends on this because it indexes the array directly with the
        /// stored numbers. The array and its entries are static and shared. Selection overwrites
        /// DataType and HorizontalAlignment on kept entries, so those two fields reflect the last
        /// DataTable processed. Headers and lookup texts come from the resource classes.
        /// </summary>
        private static ToolColumn[] _AllAvailableToolColumns =
        {
            new ToolColumn { Index = ToolColumnIndex.COL_NAME,
                             Header = JobReports.Util.Resources.ToolColumns.COL_NAME,
                             DatabaseColumn = "COL_NAME",
                             Width = "6cm",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_SYMBOL,
                             Header = Resources.ToolColumns.COL_SYMBOL,
                             DatabaseColumn = "COL_SYMBOL",
                             HandledValues = new ToolColumnHandledValue[]
                             { 
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_SYMBOL_0 },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_SYMBOL_1 },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_SYMBOL_2 },
                                 new ToolColumnHandledValue { IfEqualValue = 3, Write = Resources.ToolColumns.COL_SYMBOL_3 },
                                 new ToolColumnHandledValue { IfEqualValue = 4, Write = Resources.ToolColumns.COL_SYMBOL_4 },
                                 new ToolColumnHandledValue { IfEqualValue = 5, Write = Resources.ToolColumns.COL_SYMBOL_5 },
                                 new ToolColumnHandledValue { IfEqualValue = 6, Write = Resources.ToolColumns.COL_SYMBOL_6 },
                                 new ToolColumnHandledValue { IfEqualValue = 7, Write = Resources.ToolColumns.COL_SYMBOL_7 },
                                 new ToolColumnHandledValue { IfEqualValue = 8, Write = Resources.ToolColumns.COL_SYMBOL_8 },
                                 new ToolColumnHandledValue { IfEqualValue = 9, Write = Resources.ToolColumns.COL_SYMBOL_9 },
                                 new ToolColumnHandledValue { IfEqualValue = 10, Write = Resources.ToolColumns.COL_SYMBOL_10 },
                                 new ToolColumnHandledValue { IfEqualValue = 11, Write = Resources.ToolColumns.COL_SYMBOL_11 },
                                 new ToolColumnHandledValue { IfEqualValue = 12, Write = Resources.ToolColumns.COL_SYMBOL_12 },
                                 new ToolColumnHandledValue { IfEqualValue = 13, Write = Resources.ToolColumns.COL_SYMBOL_13 },
                                 new ToolColumnHandledValue { IfEqualValue = 14, Write = Resources.ToolColumns.COL_SYMBOL_14 },
                                 new ToolColumnHandledValue { IfEqualValue = 15, Write = Resources.ToolColumns.COL_SYMBOL_15 },
                                 new ToolColumnHandledValue { IfEqualValue = 16, Write = Resources.ToolColumns.COL_SYMBOL_16 },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_NOSE_RAD,
                             Header = Resources.ToolColumns.COL_NOSE_RAD,
                             DatabaseColumn = "COL_NOSE_RAD",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_EDGE_LEN,
                             Header = Resources.ToolColumns.COL_EDGE_LEN,
                             DatabaseColumn = "COL_EDGE_LEN",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_INSCRIBED_CIRCLE,
                             Header = Resources.ToolColumns.COL_INSCRIBED_CIRCLE,
                             DatabaseColumn = "COL_INSCRIBED_CIRCLE",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_SIDE_ANG,
                             Header = Resources.ToolColumns.COL_SIDE_ANG,
                             DatabaseColumn = "COL_SIDE_ANG",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_END_ANG,
                             Header = Resources.ToolColumns.COL_END_ANG,
                             DatabaseColumn = "COL_END_ANG",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_WIDTH,
                             Header = Resources.ToolColumns.COL_WIDTH,
                             DatabaseColumn = "COL_WIDTH",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_REACH,
                             Header = Resources.ToolColumns.COL_REACH,
                             DatabaseColumn = "COL_REACH",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_EDGE_ANG,
                             Header = Resources.ToolColumns.COL_EDGE_ANG,
                             DatabaseColumn = "COL_EDGE_ANG",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_DIAMETER,
                             Header = Resources.ToolColumns.COL_DIAMETER,
                             DatabaseColumn = "COL_DIAMETER",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_INCLUDED_ANG,
                             Header = Resources.ToolColumns.COL_INCLUDED_ANG,
                             DatabaseColumn = "COL_INCLUDED_ANG",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_FLUTE_LEN,
                             Header = Resources.ToolColumns.COL_FLUTE_LEN,
                             DatabaseColumn = "COL_FLUTE_LEN",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_SMALL_DIAMETER,
                             Header = Resources.ToolColumns.COL_SMALL_DIAMETER,
                             DatabaseColumn = "COL_SMALL_DIAMETER",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_CORNER_RAD,
                             Header = Resources.ToolColumns.COL_CORNER_RAD,
                             DatabaseColumn = "COL_CORNER_RAD",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TIP_ANG,
                             Header = Resources.ToolColumns.COL_TIP_ANG,
                             DatabaseColumn = "COL_TIP_ANG",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_PITCH,
                             Header = Resources.ToolColumns.COL_PITCH,
                             DatabaseColumn = "COL_PITCH",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TPI,
                             Header = Resources.ToolColumns.COL_TPI,
                             DatabaseColumn = "COL_TPI",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TEETH,
                             Header = Resources.ToolColumns.COL_TEETH,
                             DatabaseColumn = "COL_TEETH",
                             DataType = typeof(Int32)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_THREAD_HAND,
                             Header = Resources.ToolColumns.COL_THREAD_HAND,
                             DatabaseColumn = "COL_THREAD_HAND",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.General.RIGHT },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.General.LEFT },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.General.NEUTRAL }
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TURRET_POS,
                             Header = Resources.ToolColumns.COL_TURRET_POS,
                             DatabaseColumn = "COL_TURRET_POS",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = "" }
                             },             
                             DataType = typeof(Int32)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_OFFSET_REG,
                             Header = Resources.ToolColumns.COL_OFFSET_REG,
                             DatabaseColumn = "MNT_TOOL_OFFSET",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_GAUGE_Z,
                             Header = Resources.ToolColumns.COL_GAUGE_Z,
                             DatabaseColumn = "COL_GAUGE_Z",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_GAUGE_X,
                             Header = Resources.ToolColumns.COL_GAUGE_X,
                             DatabaseColumn = "COL_GAUGE_X",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_GAUGE_Y,
                             Header = Resources.ToolColumns.COL_GAUGE_Y,
                             DatabaseColumn = "COL_GAUGE_Y",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_VISIBILITY,
                             Header = Resources.ToolColumns.COL_VISIBILITY,
                             DatabaseColumn = "COL_VISIBILITY",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_VISIBILITY_VISIBLE },
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_VISIBILITY_NOTVISIBLE },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_COMMENT,
                             Header = Resources.ToolColumns.COL_COMMENT,
                             DatabaseColumn = "COL_COMMENT",
                             Width = "6cm",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_NOTES,
                             Header = Resources.ToolColumns.COL_NOTES,
                             DatabaseColumn = "COL_NOTES",
                             Width = "6cm",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_LOCATION,
                             Header = Resources.ToolColumns.COL_LOCATION,
                             DatabaseColumn = "COL_LOCATION",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_CENTRE_CUTTING,
                             Header = Resources.ToolColumns.COL_CENTRE_CUTTING,
                             DatabaseColumn = "COL_CENTRE_CUTTING",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_CENTRE_CUTTING_CENTRECUT },
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_CENTRE_CUTTING_NOCENTRECUT },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_RADIUS_OFFSET,
                             Header = Resources.ToolColumns.COL_RADIUS_OFFSET,
                             DatabaseColumn = "COL_RADIUS_OFFSET",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_THROUGH_COOLANT,
                             Header = Resources.ToolColumns.COL_THROUGH_COOLANT,
                             DatabaseColumn = "COL_THROUGH_COOLANT",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_THROUGH_COOLANT_HIGHPRESSURE },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_THROUGH_COOLANT_THROUGHCOOLANT },
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_THROUGH_COOLANT_NOTTHROUGHCOOLANT },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_WIPER_STYLE,
                             Header = Resources.ToolColumns.COL_WIPER_STYLE,
                             DatabaseColumn = "COL_WIPER_STYLE",
                              HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_WIPER_STYLE_NONE },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_WIPER_STYLE_AWG },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_WIPER_STYLE_WG },
                                 new ToolColumnHandledValue { IfEqualValue = 3, Write = Resources.ToolColumns.COL_WIPER_STYLE_WF },
                                 new ToolColumnHandledValue { IfEqualValue = 4, Write = Resources.ToolColumns.COL_WIPER_STYLE_WM },
                                 new ToolColumnHandledValue { IfEqualValue = 5, Write = Resources.ToolColumns.COL_WIPER_STYLE_WR },
                                 new ToolColumnHandledValue { IfEqualValue = 6, Write = Resources.ToolColumns.COL_WIPER_STYLE_WK },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_HOLDER_TYPE,
                             Header = Resources.ToolColumns.COL_HOLDER_TYPE,
                             DatabaseColumn = "COL_HOLDER_TYPE",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TURRET_ID,
                             Header = Resources.ToolColumns.COL_TURRET_ID,
                             DatabaseColumn = "COL_TURRET_ID",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_TURRET_ID_NONE },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_TURRET_ID_UPPER_1 },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_TURRET_ID_LOWER_1 },
                                 new ToolColumnHandledValue { IfEqualValue = 3, Write = Resources.ToolColumns.COL_TURRET_ID_UPPER_2 },
                                 new ToolColumnHandledValue { IfEqualValue = 4, Write = Resources.ToolColumns.COL_TURRET_ID_LOWER_2 },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_F_PARAM,
                             Header = Resources.ToolColumns.COL_F_PARAM,
                             DatabaseColumn = "COL_F_PARAM",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_MIN_BORE,
                             Header = Resources.ToolColumns.COL_MIN_BORE,
                             DatabaseColumn = "COL_MIN_BORE",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_BORE_REACH,
                             Header = Resources.ToolColumns.COL_BORE_REACH,
                             DatabaseColumn = "COL_BORE_REACH",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_USAGE,
                             Header = Resources.ToolColumns.COL_USAGE,
                             DatabaseColumn = "COL_USAGE",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_USAGE_UNSPECIFIED },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_USAGE_ROUGHING },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_USAGE_FINISHING },
                                 new ToolColumnHandledValue { IfEqualValue = 3, Write = Resources.ToolColumns.COL_USAGE_GENERAL },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_THREAD_TEETH_COUNT,
                             Header = Resources.ToolColumns.COL_THREAD_TEETH_COUNT,
                             DatabaseColumn = "COL_THREAD_TEETH_COUNT",
                             DataType = typeof(Int32)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_DEPTH_OF_THREAD,
                             Header = Resources.ToolColumns.COL_DEPTH_OF_THREAD,
                             DatabaseColumn = "COL_DEPTH_OF_THREAD",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_THREAD_STANDARD,
                             Header = Resources.ToolColumns.COL_THREAD_STANDARD,
                             DatabaseColumn = "COL_THREAD_STANDARD",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_THREAD_NOMINAL_SIZE,
                             Header = Resources.ToolColumns.COL_THREAD_NOMINAL_SIZE,
                             DatabaseColumn = "COL_THREAD_NOMINAL_SIZE",
                             DataType = typeof(double)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_MULTIPOINT_TOOL,
                             Header = Resources.ToolColumns.COL_MULTIPOINT_TOOL,
                             DatabaseColumn = "COL_MULTIPOINT_TOOL",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_TAP_TYPE,
                             Header = Resources.ToolColumns.COL_TAP_TYPE,
                             DatabaseColumn = "COL_TAP_TYPE",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.ToolColumns.COL_TAP_TYPE_UNDEFINED },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.ToolColumns.COL_TAP_TYPE_RIGID },
                                 new ToolColumnHandledValue { IfEqualValue = 2, Write = Resources.ToolColumns.COL_TAP_TYPE_FLOATING },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_MOUNT_DESCRIPTION,
                             Header = Resources.ToolColumns.COL_MOUNT_DESCRIPTION,
                             DatabaseColumn = "COL_MOUNT_DESCRIPTION",
                             Width = "6cm",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_FIXED,
                             Header = Resources.ToolColumns.COL_FIXED,
                             DatabaseColumn = "COL_FIXED",
                             HandledValues = new ToolColumnHandledValue[]
                             {
                                 new ToolColumnHandledValue { IfEqualValue = 0, Write = Resources.General.NO },
                                 new ToolColumnHandledValue { IfEqualValue = 1, Write = Resources.General.YES },
                             },
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_IMPORTED_DATE,
                             Header = Resources.ToolColumns.COL_IMPORTED_DATE,
                             DatabaseColumn = "COL_IMPORTED_DATE",
                             DataType = typeof(DateTime)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_IMPORTED_STATE,
                             Header = Resources.ToolColumns.COL_IMPORTED_STATE,
                             DatabaseColumn = "COL_IMPORTED_STATE",
                             DataType = typeof(DateTime)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_ID_CODE,
                             Header = Resources.ToolColumns.COL_ID_CODE,
                             DatabaseColumn = "COL_ID_CODE",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_GROUP_CODE,
                             Header = Resources.ToolColumns.COL_GROUP_CODE,
                             DatabaseColumn = "COL_GROUP_CODE",
                             DataType = typeof(string)
            },
            new ToolColumn { Index = ToolColumnIndex.COL_OFFSET_REG_SECONDARY,
                             Header = Resources.ToolColumns.COL_OFFSET_REG_SECONDARY,
                             DatabaseColumn = "COL_OFFSET_REG_SECONDARY",
                             DataType = typeof(double)
            }, //51
            new ToolColumn { Index = ToolColumnIndex.COL_COUNT,
                             Header = Resources.ToolColumns.COL_COUNT,
                             DatabaseColumn = ""
            } //52
        };
                                                
        /// <summary>
        /// Column used for sorting when the registry holds no sort setting.
        /// </summary>
        public const ToolColumnIndex DEFAULT_COLUMNBEINGSORTED = ToolColumnIndex.COL_NAME;
        /// <summary>
        /// Fallback index list in the registry's comma-separated format. The trailing comma leaves
        /// an empty piece that RemoveEmptyEntries drops. GetSelectedToolColumns discards every
        /// number of 100 or more, so the values 101 to 129 have no effect there and the list it
        /// uses is 20, 0, then 30 to 51.
        /// </summary>
        public const string DEFAULT_INDEXES = "20,0,101,102,103,104,105,106,107,108,109,110,111,112,113,114,115,116,117,118,119,121,122,123,124,125,126,127,128,129,30,31,32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,";

        #region Actions

        /// <summary>
        /// Looks up a descriptor by its DataTable column name. A null or empty name, or one that
        /// matches nothing, returns the whole catalogue array itself rather than a copy. A match
        /// returns a new one-element array that holds the shared descriptor.
        /// </summary>
        public static ToolColumn[] GetToolColumns(string ColumnDatabaseName)
        {
            ToolColumn[] Columns = _AllAvailableToolColumns;
            if (!string.IsNullOrEmpty(ColumnDatabaseName))
            {
                // Both sides are trimmed and lowercased, so " mnt_tool_offset" finds the
                // COL_OFFSET_REG entry. FirstOrDefault takes the first match in catalogue order.
                ToolColumn wanted = Columns.Where(item => item.DatabaseColumn.Trim().ToLower() == ColumnDatabaseName.Trim().ToLower()).FirstOrDefault();
                if (wanted != null)
                    Columns = new ToolColumn[] { wanted };
            }
            return Columns;
        }

        /// <summary>
        /// Translates one stored value using the lookup table of the column named
        /// DatabaseColumnName. GetToolColumns falls back to the full catalogue for unknown names,
        /// so Columns[0] is then the COL_NAME entry, which has no lookups, and the value comes back
        /// unchanged.
        /// </summary>
        public static object GetTranslatedValueForToolColumn(string DatabaseColumnName, object value)
        {
            ToolColumn[] Columns = GetToolColumns(DatabaseColumnName);
            if (Columns == null || Columns.Length == 0)
                return "";
            return GetHandledValueFromToolColumn(Columns[0], value);
        }
        
        /// <summary>
        /// Walks the lookup pairs in order and returns the Write text of the first match; otherwise
        /// it returns the value as given. For COL_THREAD_HAND a stored 1 returns the LEFT resource
        /// text, while a stored 7 matches nothing and comes back as 7. Every catalogue pair uses an
        /// integer IfEqualValue, so DBNull falls through and is returned as DBNull.
        /// </summary>
        public static object GetHandledValueFromToolColumn(ToolColumn toolColumn, object DatabaseValue)
        {
            if (toolColumn.HandledValues != null)
            {
                foreach (ToolColumnHandledValue handledValue in toolColumn.HandledValues)
                {
                    // DBNull is tested first because Convert.ToInt64 throws on DBNull. Other
                    // values are compared as Int64, so an int code matches a long, short or byte
                    // field value alike, and a double such as 1.0 matches 1. A null reference
                    // converts to 0 and so matches a code of 0. Text that is not a number makes
                    // the conversion throw.
                    if ((DatabaseValue == DBNull.Value && handledValue.IfEqualValue == DBNull.Value) ||
                        (DatabaseValue != DBNull.Value && Convert.ToInt64(handledValue.IfEqualValue) == Convert.ToInt64(DatabaseValue)))
                        return handledValue.Write;
                }
            }
            return DatabaseValue;
        }

        /// <summary>
        /// Decides which catalogue columns appear in the report and prepares the DataTable for
        /// them. Each remaining number picks the catalogue entry at that position, and the entry is
        /// kept only when its column exists in dtTools and holds data. Kept entries come back in
        /// list order. If the table has no rows, or no entry survives, only the COL_NAME entry is
        /// returned. For lookup columns the table's schema is changed in place.
        /// </summary>
        public static ToolColumn[] GetSelectedToolColumns(ref DataTable dtTools, string[] Indexes = null)
        {
            // With no rows no column can show data, so the result is just the COL_NAME descriptor
            // and the DataTable is left untouched.
            if (dtTools.Rows.Count == 0)
                return GetToolColumns("COL_NAME");
            if (_AllAvailableToolColumns == null || _AllAvailableToolColumns.Length == 0) return null;
            List<ToolColumn> Columns = new List<ToolColumn>();
            
            string[] arrIndexes = null;
            // Caller-supplied indexes win when non-empty. Otherwise the registry string, for
            // example "20,0,1,2,", is split on commas with empty pieces dropped; the registry
            // reader already substitutes DEFAULT_INDEXES when nothing is stored.
            if (Indexes != null && Indexes.Length > 0)
                arrIndexes = Indexes;
            else
                arrIndexes = GetColumnsIndexesFromRegistry().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // A stored value made only of commas splits into nothing, so the defaults are used
            // instead.
            if (arrIndexes != null && arrIndexes.Length == 0)
                arrIndexes = (DEFAULT_INDEXES).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            
            // remove tools working area columns
            List<string> list = new List<string>();
            // Keeps only numbers below 100. Convert.ToInt16 accepts surrounding spaces but throws
            // on anything that is not an integer, so every piece must be numeric.
            foreach (string ind in arrIndexes)
            {
                if (Convert.ToInt16(ind) < 100)
                    list.Add(ind);
            }
            foreach (string index in list.ToArray())
            {
                // The stored number is used as an array position, so it must lie inside the
                // catalogue; for example 20 selects the COL_TURRET_POS entry, whose DatabaseColumn
                // is COL_TURRET_POS.
                string columnName = _AllAvailableToolColumns[Convert.ToInt16(index)].DatabaseColumn;
                
                // if column exist in database, save it in list of selected columns
                if (dtTools.Columns.IndexOf(columnName) > -1)
                {
                    // check if at least one value was set in this column
                    bool ToAdd = false;
                    // Classifies the DataTable column into one of three kinds. String is its own
                    // kind. Numeric covers any type whose name contains Int (such as Int32, Int64
                    // or UInt16) plus double, float, decimal and bool. Everything else, such as
                    // DateTime, is another. The kind decides both the emptiness test and the
                    // alignment written to the descriptor.
                    string type = "another";
                    
                    if (dtTools.Columns[columnName].DataType == typeof(string))
                        type = "string";
                    if (type != "string" &&
                        (dtTools.Columns[columnName].DataType.ToString().IndexOf("Int") > -1 ||
                        dtTools.Columns[columnName].DataType == typeof(double) ||
                        dtTools.Columns[columnName].DataType == typeof(float) ||
                        dtTools.Columns[columnName].DataType == typeof(decimal) ||
                        dtTools.Columns[columnName].DataType == typeof(bool)))
                            type = "numeric";

                    // if it is a string or something unconvertible, it will be added if at least one value is not null
                    if (type == "string" || type == "another")
                    {
                        // For string and other types the column is kept when at least one row is
                        // not DBNull, and an empty string counts as a value. Example: 4 rows that
                        // are all DBNull give a null count of 4, equal to the row count, so the
                        // column is dropped.
                        if (dtTools.AsEnumerable().Count(row => row[columnName] == DBNull.Value) != dtTools.Rows.Count)
                            ToAdd = true;
                    }
                    // or, if integer has at least one value, it will be added
                    if (type == "numeric")
                    {
                        // A column with lookup values is kept when at least one row is not null.
                        // There a stored 0 counts as data, because 0 is a code that has its own
                        // translation. Any other numeric column needs one value that is not 0.
                        if (_AllAvailableToolColumns[Convert.ToInt16(index)].HandledValues.Length > 0)
                        {
                            // Example with lookups: COL_FIXED holding 0, 0 and DBNull has 1 null
                            // row out of 3, so it is kept and shows NO, NO and an empty cell.
                            // Without lookups, DBNull counts as 0: COL_PITCH holding 0, DBNull and
                            // 1.5 has 2 zero rows out of 3 and is kept. A bool column converts
                            // true to 1, so a single true keeps it.
                            if (dtTools.AsEnumerable().Count(row => row[columnName] == DBNull.Value) != dtTools.Rows.Count)
                                ToAdd = true;
                        }
                        else if (_AllAvailableToolColumns[Convert.ToInt16(index)].HandledValues.Length == 0 &&
                            dtTools.AsEnumerable().Count(row => Convert.ToDouble(row[columnName] == DBNull.Value ? 0 : row[columnName]) == 0) != dtTools.Rows.Count)
                            ToAdd = true;
                        // Only a column with lookup values is rebuilt as a string column of
                        // translated values.
                        if (ToAdd && _AllAvailableToolColumns[Convert.ToInt16(index)].HandledValues.Length > 0)
                        {
                            // The codes cannot be overwritten with text in a numeric column. So
                            // the source column is renamed to <name>_Changed and a new string
                            // column with the old name is appended at the end of the table. The
                            // rename has to come first so that the name is free for Add. Clausule
                            // ends up naming the renamed source column.
                            string Clausule = columnName;
                            
                            // If is a column that is numeric, but its values needs to be handled
                            // Change column name to COL_SYMBOL_Changed, as HandledValue says its values must be different of the database's
                            dtTools.Columns[columnName].ColumnName = columnName + "_Changed";
                            
                            // Create a new COL_SYMBOL to store all new handled values
                            dtTools.Columns.Add(columnName, typeof(string));
                            
                            // The recent changed column will be worked out
                            Clausule = columnName + "_Changed";
                            
                            // Inside this coluumn let's change all COL_SYMBOL_Changed to look-ups values
                            foreach (DataRow row in dtTools.Rows)
                            {
                                // Each row's code is translated. A code with no lookup entry is
                                // stored in the string column as its text, so a COL_SYMBOL of 17
                                // becomes "17", and DBNull stays DBNull.
                                object value = GetHandledValueFromToolColumn(_AllAvailableToolColumns[Convert.ToInt16(index)], row[Clausule]);
                                row[columnName] = value;
                                // Accepting each row right away leaves its RowState unchanged, so
                                // the rewrite does not appear as a pending edit.
                                row.AcceptChanges();
                            }
                            // Dropping the renamed source column leaves a single column under the
                            // old name that now holds text; it sits at the end of the column list
                            // rather than in its former position.
                            if (type == "numeric")
                                dtTools.Columns.Remove(columnName + "_Changed");
                            dtTools.AcceptChanges();
                        }
                    }
                    if (ToAdd)
                    {
                        // Writes the table's real column type into the shared descriptor, which
                        // for a rebuilt lookup column is now string. Alignment follows the kind
                        // decided before any rebuild, so lookup columns such as COL_SYMBOL are set
                        // to Right even though they now hold text.
                        _AllAvailableToolColumns[Convert.ToInt16(index)].DataType = dtTools.Columns[columnName].DataType;
                        _AllAvailableToolColumns[Convert.ToInt16(index)].HorizontalAlignment = type == "numeric" ? "Right" : "Left";
                        Columns.Add(_AllAvailableToolColumns[Convert.ToInt16(index)]);
                    }
                }
            }
            // If every candidate was absent from the table or empty, the report still gets the
            // COL_NAME column.
            if (Columns.Count == 0)
                return GetToolColumns("COL_NAME");
            return Columns.ToArray();
        }

        #endregion

        #region HandleRDL

        /// <summary>
        /// Returns qtd copies of three spaces to indent the generated XML: tab(2) gives six spaces,
        /// and zero or a negative count gives an empty string. The indentation has no effect on the
        /// report.
        /// </summary>
        private static string tab(int qtd)
        {
            StringBuilder strb = new StringBuilder();
            for (int i = 0; i < qtd; i++)
                strb.Append("   ");
            return strb.ToString();
        }

        /// <summary>
        /// Replaces the &lt;!--Columns_Definition --&gt; placeholder with a TablixColumns block
        /// holding one width per column, in the order given. Two columns, COL_NAME with 6cm and
        /// COL_NOSE_RAD with no width, produce widths of 6cm and 3cm. The count of TablixColumn
        /// elements must equal the number of cells that the header and item row builders emit per
        /// row. Replace swaps every occurrence, and a template without the placeholder is left as
        /// it was.
        /// </summary>
        public static void HandleRDLForColumns(ref string Template, ToolColumn[] Columns)
        {
            string Colums_Def = @"<!--Columns_Definition -->";
            StringBuilder columns_Def = new StringBuilder();
            columns_Def.Append("<TablixColumns>" + Environment.NewLine);
            foreach (ToolColumn toolColumn in Columns)
            {
                columns_Def.Append(tab(1) + "<TablixColumn>" +Environment.NewLine +
                   tab(2) + "<Width>" + (string.IsNullOrEmpty(toolColumn.Width) ? "3cm" : toolColumn.Width) + "</Width>" + Environment.NewLine +
               tab(1) + "</TablixColumn>" + Environment.NewLine);
            }
            columns_Def.Append("</TablixColumns>" + Environment.NewLine);
            Template = Template.Replace(Colums_Def, columns_Def.ToString());
        }

        /// <summary>
        /// Fills three placeholders. The ColSpan placeholder becomes Columns.Length, and the
        /// virtual-cells placeholder receives Columns.Length - 1 empty cells, which is how RDL
        /// lists the positions covered by a cell spanning the full width. With 4 columns that gives
        /// ColSpan 4 and 3 empty cells. The header definition placeholder receives one bold header
        /// cell per column.
        /// </summary>
        public static void HandleRDLForHeaderRowCells(ref string Template, ToolColumn[] Columns)
        {
            string Header_Def = @"<!--HeaderRow_Definition -->";
            string Header_Span1 = @"<!--HeaderRow_ColSpan -->";
            string Header_Span2 = @"<!--HeaderRow_VirtualCells -->";

            Template = Template.Replace(Header_Span1, "<ColSpan>" + Columns.Length.ToString() + "</ColSpan>");

            StringBuilder virtualCells = new StringBuilder();
            // Starts at 1 because the spanning cell itself takes one position. Newlines go only
            // between cells, so a single column yields an empty string.
            for (int i = 1; i < Columns.Length; i++)
            {
                virtualCells.Append("<TablixCell />");
                if (i < Columns.Length - 1)
                    virtualCells.Append(Environment.NewLine);
            }
            Template = Template.Replace(Header_Span2, virtualCells.ToString());

            StringBuilder headerRow = new StringBuilder();
            headerRow.Append("<TablixCells>" + Environment.NewLine);
            // Textbox names embed the enum name, for example TextboxHeaderRowCOL_NAME, so each
            // column gets its own name. The header goes through Util.XmlEscape because it comes
            // from resource strings, and characters such as & or < would otherwise break the XML.
            foreach (ToolColumn toolColumn in Columns)
            {
                headerRow.Append(
                    tab(1) + "<TablixCell>" + Environment.NewLine +
                    tab(2) + "<CellContents>" + Environment.NewLine +
                    tab(3) + "<Textbox Name=\"TextboxHeaderRow" + toolColumn.Index + "\">" + Environment.NewLine +
                    tab(4) + "<CanGrow>true</CanGrow>" + Environment.NewLine +
                    tab(4) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                    tab(4) + "<Paragraphs>" + Environment.NewLine +
                    tab(5) + "<Paragraph>" + Environment.NewLine +
                    tab(6) + "<TextRuns>" + Environment.NewLine +
                    tab(7) + "<TextRun>" + Environment.NewLine +
                    tab(8) + "<Value>" + Util.XmlEscape(toolColumn.Header) + "</Value>" + Environment.NewLine +
                    tab(8) + "<Style>" + Environment.NewLine +
                    tab(9) + "<FontWeight>Bold</FontWeight>" + Environment.NewLine +
                    tab(8) + "</Style>" + Environment.NewLine +
                    tab(7) + "</TextRun>" + Environment.NewLine +
                    tab(6) + "</TextRuns>" + Environment.NewLine +
                    tab(6) + "<Style>" + Environment.NewLine +
                    tab(7) + "<TextAlign>" + toolColumn.HorizontalAlignment + "</TextAlign>" + Environment.NewLine +
                    tab(6) + "</Style>" + Environment.NewLine +
                    tab(5) + "</Paragraph>" + Environment.NewLine +
                    tab(4) + "</Paragraphs>" + Environment.NewLine +
                    tab(4) + "<rd:DefaultName>TextboxHeaderRow" + toolColumn.Index + "</rd:DefaultName>" + Environment.NewLine +
                    tab(4) + "<Style>" + Environment.NewLine +
                    tab(5) + "<Border>" + Environment.NewLine +
                    tab(6) + "<Color>White</Color>" + Environment.NewLine +
                    tab(6) + "<Style>Solid</Style>" + Environment.NewLine +
                    tab(5) + "</Border>" + Environment.NewLine +
                    tab(5) + "<VerticalAlign>Middle</VerticalAlign>" + Environment.NewLine +
                    tab(5) + "<BackgroundColor>Silver</BackgroundColor>" + Environment.NewLine +
                    tab(5) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                    tab(5) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                    tab(5) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                    tab(5) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                    tab(4) + "</Style>" + Environment.NewLine +
                    tab(3) + "</Textbox>" + Environment.NewLine +
                    tab(2) + "</CellContents>" + Environment.NewLine +
                    tab(1) + "</TablixCell>" + Environment.NewLine);
            }
            headerRow.Append("</TablixCells>");
            Template = Template.Replace(Header_Def, headerRow.ToString());
        }

        #region Report for Jobs

        /// <summary>
        /// Fills the item row of the grid layout. It writes one &lt;TablixMember /&gt; per column
        /// into the member placeholder and one cell per column, in the same order as
        /// HandleRDLForColumns and the header row, so all three line up. COL_NAME gets a tool image
        /// next to the name; every other column gets a single textbox bound to its DataTable field.
        /// </summary>
        public static void HandleRDLForItemRowCells(ref string Template, ToolColumn[] Columns)
        {
            string ItemRow_Def = @"<!-- ItemRow_Definition -->";
            string ItemRow_Members = "<!-- ItemRow_TablixMembers -->";

            StringBuilder tablixMembers = new StringBuilder();
            for (int i = 0; i < Columns.Length; i++)
            {
                tablixMembers.Append(tab(1) + "<TablixMember />" + Environment.NewLine);
            }
            Template = Template.Replace(ItemRow_Members, tablixMembers.ToString());

            StringBuilder itemRow = new StringBuilder();
            itemRow.Append("<TablixCells>" + Environment.NewLine);
            foreach (ToolColumn toolColumn in Columns)
            {
                if (toolColumn.Index != ToolColumnIndex.COL_NAME)
                {
                    itemRow.Append(
                        tab(1) + "<TablixCell>" + Environment.NewLine +
                        tab(2) + "<CellContents>" + Environment.NewLine +
                        tab(3) + "<Textbox Name=\"TextboxItemRow" + toolColumn.Index + "\">" + Environment.NewLine +
                        tab(4) + "<CanGrow>true</CanGrow>" + Environment.NewLine +
                        tab(4) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                        tab(4) + "<Paragraphs>" + Environment.NewLine +
                        tab(5) + "<Paragraph>" + Environment.NewLine +
                        tab(6) + "<TextRuns>" + Environment.NewLine +
                        tab(7) + "<TextRun>" + Environment.NewLine);

                    // Plain text columns are passed through
                    // JobReports.Util.Util.HandleDatabaseChar inside the report expression. Lookup
                    // columns, whose DataType became string during selection but which still have
                    // HandledValues, bind the raw field, as do all non-string columns. An empty
                    // DatabaseColumn yields empty Value content.
                    if (toolColumn.DataType.FullName == typeof(String).FullName && toolColumn.HandledValues.Length == 0)
                        itemRow.Append(tab(8) + "<Value>=JobReports.Util.Util.HandleDatabaseChar(Fields!" + toolColumn.DatabaseColumn + ".Value)</Value>" + Environment.NewLine);
                    else
                        itemRow.Append(tab(8) + "<Value>"+ (string.IsNullOrEmpty(toolColumn.DatabaseColumn)?"":"=Fields!" + toolColumn.DatabaseColumn + ".Value")+"</Value>" + Environment.NewLine);

                    // Double and float columns get the f2 format, which shows two decimals, so
                    // 3.14159 prints as 3.14; integer, decimal, date and text columns get no
                    // Format element.
                    bool isFloat = (toolColumn.DataType.FullName == typeof(Double).FullName || toolColumn.DataType.FullName == typeof(float).FullName);
                    string format = (isFloat ? tab(9) + "<Format>f2</Format>" + Environment.NewLine : "");
                    itemRow.Append(
                        tab(8) + "<Style>" + Environment.NewLine +
                        tab(9) + "<FontWeight>Normal</FontWeight>" + Environment.NewLine +
                        format +
                        tab(8) + "</Style>" + Environment.NewLine +
                        tab(7) + "</TextRun>" + Environment.NewLine +
                        tab(6) + "</TextRuns>" + Environment.NewLine +
                        tab(6) + "<Style>" + Environment.NewLine +
                        tab(7) + "<TextAlign>" + toolColumn.HorizontalAlignment + "</TextAlign>" + Environment.NewLine +
                        tab(6) + "</Style>" + Environment.NewLine +
                        tab(5) + "</Paragraph>" + Environment.NewLine +
                        tab(4) + "</Paragraphs>" + Environment.NewLine +
                        tab(4) + "<rd:DefaultName>TextboxItemRow" + toolColumn.Index + "</rd:DefaultName>" + Environment.NewLine +
                        tab(4) + "<Style>" + Environment.NewLine + tab(5) + "<Border>" + Environment.NewLine +
                        tab(6) + "<Color>White</Color>" + Environment.NewLine +
                        tab(6) + "<Style>Solid</Style>" + Environment.NewLine +
                        tab(5) + "</Border>" + Environment.NewLine +
                        tab(5) + "<BackgroundColor>#eeeeee</BackgroundColor>" + Environment.NewLine +
                        tab(5) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                        tab(5) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                        tab(5) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                        tab(5) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                        tab(4) + "</Style>" + Environment.NewLine +
                        tab(3) + "</Textbox>" + Environment.NewLine +
                        tab(2) + "</CellContents>" + Environment.NewLine +
                        tab(1) + "</TablixCell>" + Environment.NewLine);
                }
                else
                {
                    // The COL_NAME cell is a rectangle holding a 0.635cm square image at 0.1cm
                    // from the left and a textbox starting at 0.835cm, which leaves a 0.1cm gap
                    // after the image. The textbox is 5.165cm wide, so 0.835 + 5.165 = 6cm, the
                    // width of the COL_NAME catalogue entry. The image path joins the ImagesFolder
                    // parameter, /Tools/, the TL_TOOL_IMAGE_NAME field and .png; the & operators
                    // are written as &amp; because the expression sits inside XML.
                    itemRow.Append(
                        tab(1) + "<TablixCell>" + Environment.NewLine +
                        tab(2) + "<CellContents>" + Environment.NewLine +
                        tab(3) + "<Rectangle Name=\"rectImage" + toolColumn.Index + "\">" + Environment.NewLine +
                        tab(4) + "<ReportItems>" + Environment.NewLine +
                        tab(5) + "<Image Name=\"imgItemRow" + toolColumn.Index + "\">" + Environment.NewLine +
                        tab(6) + "<Source>External</Source>" + Environment.NewLine +
                        tab(6) + "<Value>=\"file:///\" &amp; Parameters!ImagesFolder.Value &amp; \"/Tools/\" &amp; Fields!TL_TOOL_IMAGE_NAME.Value &amp; \".png\"</Value>" + Environment.NewLine +
                        tab(6) + "<Sizing>FitProportional</Sizing>" + Environment.NewLine +
                        tab(6) + "<Left>0.1cm</Left>" + Environment.NewLine +
                        tab(6) + "<Height>0.635cm</Height>" + Environment.NewLine +
                        tab(6) + "<Width>0.635cm</Width>" + Environment.NewLine +
                        tab(6) + "<Style>" + Environment.NewLine +
                        tab(7) + "<Border>" + Environment.NewLine +
                        tab(8) + "<Style>None</Style>" + Environment.NewLine +
                        tab(7) + "</Border>" + Environment.NewLine +
                        tab(7) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                        tab(7) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                        tab(7) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                        tab(7) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                        tab(6) + "</Style>" + Environment.NewLine +
                        tab(5) + "</Image>" + Environment.NewLine +
                        tab(5) + "<Textbox Name=\"TextboxItemRow" + toolColumn.Index + "\">" + Environment.NewLine +
                        tab(6) + "<CanGrow>true</CanGrow>" + Environment.NewLine +
                        tab(6) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                        tab(6) + "<Paragraphs>" + Environment.NewLine +
                        tab(7) + "<Paragraph>" + Environment.NewLine +
                        tab(8) + "<TextRuns>" + Environment.NewLine +
                        tab(9) + "<TextRun>" + Environment.NewLine +
                        tab(10) + "<Value>=JobReports.Util.Util.HandleDatabaseChar(Fields!COL_NAME.Value)</Value>" + Environment.NewLine +
                        tab(10) + "<Style />" + Environment.NewLine +
                        tab(9) + "</TextRun>" + Environment.NewLine +
                        tab(8) + "</TextRuns>" + Environment.NewLine +
                        tab(8) + "<Style />" + Environment.NewLine +
                        tab(7) + "</Paragraph>" + Environment.NewLine +
                        tab(6) + "</Paragraphs>" + Environment.NewLine +
                        tab(6) + "<rd:DefaultName>COL_NAME</rd:DefaultName>" + Environment.NewLine +
                        tab(6) + "<Top>0cm</Top>" + Environment.NewLine +
                        tab(6) + "<Left>0.835cm</Left>" + Environment.NewLine +
                        tab(6) + "<Height>0.6cm</Height>" + Environment.NewLine +
                        tab(6) + "<Width>5.165cm</Width>" + Environment.NewLine +
                        tab(6) + "<ZIndex>1</ZIndex>" + Environment.NewLine +
                        tab(6) + "<Style>" + Environment.NewLine +
                        tab(7) + "<Border>" + Environment.NewLine +
                        tab(8) + "<Style>None</Style>" + Environment.NewLine +
                        tab(7) + "</Border>" + Environment.NewLine +
                        tab(7) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                        tab(7) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                        tab(7) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                        tab(7) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                        tab(6) + "</Style>" + Environment.NewLine +
                        tab(5) + "</Textbox>" + Environment.NewLine +
                        tab(4) + "</ReportItems>" + Environment.NewLine +
                        tab(4) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                        tab(4) + "<Style>" + Environment.NewLine +
                        tab(5) + "<Border>" + Environment.NewLine +
                        tab(6) + "<Color>White</Color>" + Environment.NewLine +
                        tab(6) + "<Style>Solid</Style>" + Environment.NewLine +
                        tab(5) + "</Border>" + Environment.NewLine +
                        tab(5) + "<BackgroundColor>#eeeeee</BackgroundColor>" + Environment.NewLine +
                        tab(4) + "</Style>" + Environment.NewLine +
                        tab(3) + "</Rectangle>" + Environment.NewLine +
                        tab(2) + "</CellContents>" + Environment.NewLine +
                        tab(1) + "</TablixCell>" + Environment.NewLine);
                }

            }
            itemRow.Append("</TablixCells>");
            Template = Template.Replace(ItemRow_Def, itemRow.ToString());
        }

        #endregion

        #region Report for Tools

        /// <summary>
        /// Builds the transposed layout used for single-tool reports. Each selected column becomes
        /// one row with its header cell on the left and its value on the right, and one blank
        /// separator row follows. The member placeholder therefore gets Columns.Length + 1 entries:
        /// 5 columns give 5 field rows plus the separator, or 6 members. Header cells are always
        /// right aligned and value cells left aligned, whatever HorizontalAlignment says.
        /// </summary>
        public static void HandleRDLForRowCellsForSingleToolReport(ref string Template, ToolColumn[] Columns)
        {
            string Members = @"<!-- ItemRow_TablixMembers -->";
            string Rows = @"<!-- ItemRow_Definition -->";

            StringBuilder tablixMembers = new StringBuilder();
            for (int i = 0; i < Columns.Length + 1; i++)
            {
                tablixMembers.Append(tab(1) + "<TablixMember />" + Environment.NewLine);
            }
            Template = Template.Replace(Members, tablixMembers.ToString());

            StringBuilder tablixRows = new StringBuilder();
            foreach (ToolColumn toolColumn in Columns)
            {
                tablixRows.Append(
                    tab(1) + "<TablixRow>" + Environment.NewLine +
                    tab(2) + "<Height>0.6cm</Height>" + Environment.NewLine +
                    tab(2) + "<TablixCells>" + Environment.NewLine +
                    // HEADER
                    tab(3) + "<TablixCell>" + Environment.NewLine +
                    tab(4) + "<CellContents>" + Environment.NewLine +
                    tab(5) + "<Textbox Name=\"txtColHeader" + toolColumn.Index + "\">" + Environment.NewLine +
                    tab(6) + "<CanGrow>true</CanGrow>" + Environment.NewLine +
                    tab(6) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                    tab(6) + "<Paragraphs>" + Environment.NewLine +
                    tab(7) + "<Paragraph>" + Environment.NewLine +
                    tab(8) + "<TextRuns>" + Environment.NewLine +
                    tab(9) + "<TextRun>" + Environment.NewLine +
                    tab(10) + "<Value>" + Util.XmlEscape(toolColumn.Header) + "</Value>" + Environment.NewLine +
                    tab(10) + "<Style>" + Environment.NewLine +
                    tab(11) + "<FontSize>8pt</FontSize>" + Environment.NewLine +
                    tab(11) + "<FontWeight>Bold</FontWeight>" + Environment.NewLine +
                    tab(10) + "</Style>" + Environment.NewLine +
                    tab(9) + "</TextRun>" + Environment.NewLine +
                    tab(8) + "</TextRuns>" + Environment.NewLine +
                    tab(8) + "<Style>" + Environment.NewLine +
                    tab(9) + "<TextAlign>Right</TextAlign>" + Environment.NewLine +
                    tab(8) + "</Style>" + Environment.NewLine +
                    tab(7) + "</Paragraph>" + Environment.NewLine +
                    tab(6) + "</Paragraphs>" + Environment.NewLine +
                    tab(6) + "<rd:DefaultName>txtColHeader" + toolColumn.Index + "</rd:DefaultName>" + Environment.NewLine +
                    tab(6) + "<Style>" + Environment.NewLine +
                    tab(7) + "<Border>" + Environment.NewLine +
                    tab(8) + "<Color>White</Color>" + Environment.NewLine +
                    tab(8) + "<Style>Solid</Style>" + Environment.NewLine +
                    tab(7) + "</Border>" + Environment.NewLine +
                    tab(7) + "<BackgroundColor>Silver</BackgroundColor>" + Environment.NewLine +
                    tab(7) + "<VerticalAlign>Middle</VerticalAlign>" + Environment.NewLine +
                    tab(7) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                    tab(7) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                    tab(7) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                    tab(7) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                    tab(6) + "</Style>" + Environment.NewLine +
                    tab(5) + "</Textbox>" + Environment.NewLine +
                    tab(4) + "</CellContents>" + Environment.NewLine +
                    tab(3) + "</TablixCell>" + Environment.NewLine +
                    // CONTENT
                    tab(3) + "<TablixCell>" + Environment.NewLine +
                    tab(4) + "<CellContents>" + Environment.NewLine +
                    tab(5) + "<Textbox Name=\"txtColData" + toolColumn.Index + "\">" + Environment.NewLine +
                    tab(6) + "<CanGrow>true</CanGrow>" + Environment.NewLine +
                    tab(6) + "<KeepTogether>true</KeepTogether>" + Environment.NewLine +
                    tab(6) + "<Paragraphs>" + Environment.NewLine +
                    tab(7) + "<Paragraph>" + Environment.NewLine +
                    tab(8) + "<TextRuns>" + Environment.NewLine +
                    tab(9) + "<TextRun>" + Environment.NewLine);

                    // Same value rules as the grid layout: plain text goes through
                    // HandleDatabaseChar, lookup and non-text columns bind the raw field, and an
                    // empty DatabaseColumn gives empty content.
                    if (toolColumn.DataType.FullName == typeof(String).FullName && toolColumn.HandledValues.Length == 0)
                        tablixRows.Append(tab(10) + "<Value>=JobReports.Util.Util.HandleDatabaseChar(Fields!" + toolColumn.DatabaseColumn + ".Value)</Value>" + Environment.NewLine);
                    else
                        tablixRows.Append(tab(10) + "<Value>" + (string.IsNullOrEmpty(toolColumn.DatabaseColumn) ? "" : "=Fields!" + toolColumn.DatabaseColumn + ".Value") + "</Value>" + Environment.NewLine);


                    // Double and float get two decimals through f2, placed in the TextRun style
                    // next to the 8pt font size.
                    bool isFloat = (toolColumn.DataType.FullName == typeof(Double).FullName || toolColumn.DataType.FullName == typeof(float).FullName);
                    string format = (isFloat ? tab(11) + "<Format>f2</Format>" + Environment.NewLine : "");
                    tablixRows.Append(
                    tab(10) + "<Style>" + Environment.NewLine +
                    tab(11) + "<FontSize>8pt</FontSize>" + Environment.NewLine +
                    format +
                    tab(10) + "</Style>" + Environment.NewLine +
                    tab(9) + "</TextRun>" + Environment.NewLine +
                    tab(8) + "</TextRuns>" + Environment.NewLine +
                    tab(8) + "<Style>" + Environment.NewLine +
                    tab(9) + "<TextAlign>Left</TextAlign>" + Environment.NewLine +
                    tab(8) + "</Style>" + Environment.NewLine +
                    tab(7) + "</Paragraph>" + Environment.NewLine +
                    tab(6) + "</Paragraphs>" + Environment.NewLine +
                    tab(6) + "<Style>" + Environment.NewLine +
                    tab(7) + "<Border>" + Environment.NewLine +
                    tab(8) + "<Color>White</Color>" + Environment.NewLine +
                    tab(8) + "<Style>Solid</Style>" + Environment.NewLine +
                    tab(7) + "</Border>" + Environment.NewLine +
                    tab(7) + "<BackgroundColor>#eeeeee</BackgroundColor>" + Environment.NewLine +
                    tab(7) + "<VerticalAlign>Middle</VerticalAlign>" + Environment.NewLine +
                    tab(7) + "<PaddingLeft>2pt</PaddingLeft>" + Environment.NewLine +
                    tab(7) + "<PaddingRight>2pt</PaddingRight>" + Environment.NewLine +
                    tab(7) + "<PaddingTop>2pt</PaddingTop>" + Environment.NewLine +
                    tab(7) + "<PaddingBottom>2pt</PaddingBottom>" + Environment.NewLine +
                    tab(6) + "</Style>" + Environment.NewLine +
                    tab(5) + "</Textbox>" + Environment.NewLine +
                    tab(4) + "</CellContents>" + Environment.NewLine +
                    tab(3) + "</TablixCell>" + Environment.NewLine +
                    tab(2) + "</TablixCells>" + Environment.NewLine +
                    tab(1) + "</TablixRow>" + Environment.NewLine);
            }

            // The separator row is 0.23622in high, which is 0.6cm (0.23622 × 2.54), the same
            // height as the field rows. Its first cell spans both columns with ColSpan 2, so the
            // empty <TablixCell /> after it fills the covered position and the row keeps two cells
            // like the others.
            tablixRows.Append(
                // BLANK LINE BETWEEN TOOLS
                tab(1) + "<TablixRow>" + Environment.NewLine +
                tab(1) + "<Height>0.23622in</Height>" + Environment.NewLine +
                tab(1) + "<TablixCells>" + Environment.NewLine +
                tab(1) + "<TablixCell>" + Environment.NewLine +
                tab(1) + "<CellContents>" + Environment.NewLine +
                tab(1) + "<ColSpan>2</ColSpan>" + Environment.NewLine +
                tab(1) + "<rd:Selected>true</rd:Selected>" + Environment.NewLine +
                tab(1) + "</CellContents>" + Environment.NewLine +
                tab(1) + "</TablixCell>" + Environment.NewLine +
                tab(1) + "<TablixCell />" + Environment.NewLine +
                tab(1) + "</TablixCells>" + Environment.NewLine +
                tab(1) + "</TablixRow>" + Environment.NewLine);
            Template = Template.Replace(Rows, tablixRows.ToString());
        }

        #endregion

        #endregion

        #region RegEdit

        /// <summary>
        /// Returns the per-user column selection string, for example "20,0,1,2,", or
        /// DEFAULT_INDEXES when the stored value is empty or absent. An empty UserSID means the
        /// Windows account running the process, identified by its security identifier. Path.Combine
        /// joins the key parts with a backslash on Windows, the separator that registry paths use.
        /// </summary>
        public static string GetColumnsIndexesFromRegistry(string UserSID = "")
        {
            string indexes = "";
            if (string.IsNullOrEmpty(UserSID))
                UserSID = WindowsIdentity.GetCurrent().User.Value;
            // The value is read from the user's MidaNia\Settings key for the current major
            // version. The empty string passed in is the default when the value is missing.
            indexes = (Registry.GetRegistryValue(Path.Combine(Registry.GetCompanyKey(UserSID).Name, Registry.ProductObtavex,
                Registry.GetMajorVersionString(), "MidaNia", "Settings"), "Column Configuration Je", "")).ToString();
            if (!string.IsNullOrEmpty(indexes))
                return indexes;
            return DEFAULT_INDEXES;
        }
        
        #endregion

        #region Orderer

        /// <summary>
        /// Sorts the tools table by the DataTable column behind ColumnBeingSorted; for example
        /// COL_OFFSET_REG sorted descending becomes the expression "MNT_TOOL_OFFSET desc".
        /// DataView.ToTable builds a new table with the rows in sorted order, and ref points the
        /// caller's variable at it; without ref the caller would keep the unsorted table. The sort
        /// column must exist in dtTools, otherwise setting Sort throws.
        /// </summary>
        public static void OrderToolsDataTable(ref DataTable dtTools, ToolColumnIndex ColumnBeingSorted, bool AscendingSorted)
        {
            // The catalogue entry with the requested Index supplies the column name; First throws
            // if no entry has that Index.
            string sortColumn = _AllAvailableToolColumns.Where(column => column.Index == ColumnBeingSorted).Select(column => column.DatabaseColumn).First();
            DataView dv = dtTools.DefaultView;
            dv.Sort = sortColumn + (AscendingSorted ? " asc" : " desc");
            // The sort stays set on the old table's DefaultView; only the new copy replaces
            // dtTools.
            dtTools = dv.ToTable();
        }

        /// <summary>
        /// Turns the signed sort setting into a column by taking the absolute value minus one, so
        /// "21" and "-21" both give 20, COL_TURRET_POS. An empty setting gives COL_NAME. Text that
        /// is not an integer makes Convert.ToInt32 throw.
        /// </summary>
        public static ToolColumnIndex GetColumnBeingSortedFromRegistry(string UserSID = "")
        {
            string columnBeingSorted = GetSortColumnSetting(UserSID);
            if (!string.IsNullOrEmpty(columnBeingSorted))
                return (ToolColumnIndex)(Math.Abs(Convert.ToInt32(columnBeingSorted)) - 1);
            return DEFAULT_COLUMNBEINGSORTED;
        }

        /// <summary>
        /// Shared by the column and direction readers so that both decode the same "Sort Col Je"
        /// value, read from the same Settings key as the column selection.
        /// </summary>
        private static string GetSortColumnSetting(string UserSID)
        {
            if (string.IsNullOrEmpty(UserSID))
                UserSID = WindowsIdentity.GetCurrent().User.Value;
            return (Registry.GetRegistryValue(Path.Combine(Registry.GetCompanyKey(UserSID).Name, Registry.ProductObtavex,
                Registry.GetMajorVersionString(), "MidaNia", "Settings"), "Sort Col Je", "")).ToString();
        }

        public static bool GetSortDirectionFromRegistry(string UserSID = "")
        {
            // The stored value is +(index+1) for ascending and -(index+1) for descending, so a
            // stored "-3" sorts COL_NOSE_RAD descending. With nothing stored the result is false.
            string columnBeingSorted = GetSortColumnSetting(UserSID);
            // A stored 0 or any negative number yields false, the descending direction.
            return (!string.IsNullOrEmpty(columnBeingSorted) && Convert.ToInt32(columnBeingSorted) > 0);
        }

        #endregion

        #region Create New Rdl

        /// <summary>
        /// Produces an RDL file for a job. It reads the whole template, sorts Tools, selects and
        /// prepares the columns, fills the placeholders and writes the result. Tools is passed by
        /// ref because sorting replaces the table, so the caller ends with the sorted, rebuilt
        /// table whose columns match the generated field expressions. GenerateRDLForToolColumns
        /// chooses between the grid layout (columns, header row and item row) and the transposed
        /// field/value layout.
        /// </summary>
        public static void CreateNewRDLReportForSingleJobReport(string PathTemplate, string PathOutput, ref DataTable Tools, string[] Indexes, ToolColumnIndex ColumnBeingSorted, bool AscendingSorted, bool GenerateRDLForToolColumns)
        {
            string RdlFileContent = "";

            // Get Template
            using (StreamReader sr = new StreamReader(PathTemplate))
            {
                RdlFileContent = sr.ReadToEnd();
                sr.Close();
            }

            #region Get Order and Columns from sent option
            // Sorting has to come before selection: selection turns lookup columns into text, and
            // a sort after that would follow the translated words instead of the stored codes.
            OrderToolsDataTable(ref Tools, ColumnBeingSorted, AscendingSorted);
            ToolColumn[] SelectedColumns = GetSelectedToolColumns(ref Tools, Indexes);
            #endregion

            #region Create RDL
            // All three grid builders receive the same SelectedColumns array, so widths, headers
            // and cells match one to one.
            if (GenerateRDLForToolColumns)
            {
                // create columns
                HandleRDLForColumns(ref RdlFileContent, SelectedColumns);

                // create header cells
                HandleRDLForHeaderRowCells(ref RdlFileContent, SelectedColumns);

                // create rows
                HandleRDLForItemRowCells(ref RdlFileContent, SelectedColumns);
            }
            else
            {
                HandleRDLForRowCellsForSingleToolReport(ref RdlFileContent, SelectedColumns);
            }
            #endregion

            #region Write all temp files here
            // FileMode.Create replaces any existing file at PathOutput. A StreamWriter built with
            // Encoding.UTF8 writes a byte order mark first, and disposing the writer also closes
            // fs.
            using (FileStream fs = new FileStream(PathOutput, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(RdlFileContent);
                    sw.Flush();
                }
                fs.Close();
            }
            #endregion
        }

        /// <summary>
        /// Single-tool variant: it does no sorting and always uses the transposed field/value
        /// layout. Indexes may be null, in which case the registry selection or the defaults apply.
        /// Tools is passed by ref as in the job variant, and selection rewrites its lookup columns
        /// in place.
        /// </summary>
        public static void CreateNewRDLReportForSingleToolReport(string PathTemplate, string PathOutput, ref DataTable Tools, string[] Indexes = null)
        {
            string RdlFileContent = "";

            // Get Template
            using (StreamReader sr = new StreamReader(PathTemplate))
            {
                RdlFileContent = sr.ReadToEnd();
                sr.Close();
            }

            #region Get Order and Columns from sent option
            // Columns with no data in Tools are dropped here, so the report lists only the fields
            // that are set in the table's rows.
            ToolColumn[] SelectedColumns = GetSelectedToolColumns(ref Tools, Indexes);
            #endregion

            #region Create RDL
            HandleRDLForRowCellsForSingleToolReport(ref RdlFileContent, SelectedColumns);
            #endregion

            #region Write all temp files here
            using (FileStream fs = new FileStream(PathOutput, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(RdlFileContent);
                    sw.Flush();
                }
                fs.Close();
            }
            #endregion
        }

        #endregion
    }
}
