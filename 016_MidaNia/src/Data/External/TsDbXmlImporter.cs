/*
 * Copies tool and mounting records from an XML stream into a SQL Server database. The constructor
 * reads the whole stream into a DataSet shaped by an embedded schema. Import then works on that
 * DataSet's Tool table in a fixed order: string cleanup, renaming of clashing tool descriptions,
 * insertion of the tools into TS_TOOL, creation of a TS_JOB row, and two passes that insert
 * mounting rows into TS_MOUNTING. Each Tool row carries both the TL_ tool columns and the MNT_
 * mounting columns, so the same rows feed both inserts, and MissingSchemaAction.Ignore drops any
 * column a destination table lacks. Mounting rows find their tool by description after the tools
 * are saved, so renaming and tool insertion must come before them. Each database step opens its
 * own connection from the destination server's connection string, and most steps wrap a failure in
 * a DataException that names the table.
 */
namespace MidaNia.Data.External {
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;        // for System.IO.Stream 
    using System.Reflection;
    using MidaNia.Properties;            // for Resources
    using MidaNia.Common;
    using MidaNia.Data.External.Xml;
    using C5;

    /// <summary>
    /// Import MidaNia XML file into MidaNia DB.
    /// </summary>
    public class TsDbXmlImporter {

        /// <summary>
        /// Holds the schema-typed tables read in the constructor. Every later step reads and edits
        /// its Tool table in place, so changes made by one step are seen by the next.
        /// </summary>
        DataSet XmlData = new DataSet();            // data read from the Stream
        /// <summary>
        /// Used only by the constructor; nothing below reads the stream again.
        /// </summary>
        Stream XmlStream;                           // Stream given to us for import 
        /// <summary>
        /// Supplies both the server connection string and the catalog name for every connection
        /// opened below.
        /// </summary>
        MidaNiaDb DestDb;                         // Destination DB we are importing into

        #region Import
        /// <summary>
        /// Import from a given stream to a given MidaNia DB
        /// </summary>
        /// <param name="xmlStream">The stream to import from</param>
        /// <param name="destDb">the MidaNia DB to import into</param>
        public TsDbXmlImporter(Stream xmlStream, MidaNiaDb destDb) {
            XmlStream = xmlStream;
            DestDb = destDb;

            // The embedded schema is looked up in the assembly that defines TsToolXmlDataMgr, so
            // the resource name in XmlConstants must match a resource compiled into that assembly.
            Assembly asm = Assembly.GetAssembly(new TsToolXmlDataMgr().GetType());
            Stream schemaStream = asm.GetManifestResourceStream(XmlConstants.TX_EMBEDDED_SCHEMA_NAME);
            // Rewinds the caller's stream so the whole document is read even if the stream was
            // used before. The stream must therefore support seeking, or Seek throws
            // NotSupportedException.
            XmlStream.Seek(0, SeekOrigin.Begin);
            // The schema is loaded before the data so the tables and column types come from it
            // rather than being inferred from the XML. This gives cells typed values, such as
            // Boolean and String, which FixInvalidData and ImportMountingData test for.
            this.XmlData.ReadXmlSchema(schemaStream);
            // The whole document is read into memory here, so a malformed stream fails in the
            // constructor before any database work starts.
            this.XmlData.ReadXml(XmlStream);
        }

        /// <summary>
        /// Import the MidaNia data from the XML stream passed into the constructor
        /// </summary>
        /// <param name="jobName">Destination Job to import tool mounting data into</param>
        /// <param name="bSkipAllKitMountData">skip mounting data into the "All Kit" job</param>
        public void Import(string jobName, bool bSkipAllKitMountData) {

            // enforce certain DB constraints on the data
            FixInvalidData();

            // make any duplicate tool description unique
            FixToolDuplicates();

            // Tools must be saved before the mounting passes, because those passes look up each
            // new TL_TOOL_ID by description.
            ImportToolData();

            // The job row is inserted once, under the same name that the first mounting pass
            // writes into MNT_JOB_DESC.
            CreateJob(jobName);

            // import mounting data into the destination job and the "All Kit" job
            ImportMountingData(jobName, false);
            // This pass must stay last. When bSkipAllKitMountData is true it blanks the nullable
            // source values in place, and running it first would empty the mounting data written
            // for jobName.
            ImportMountingData("<All Kit>", bSkipAllKitMountData);
        }

        /// <summary>
        /// Import the MidaNia data from the XML stream passed into the constructor
        /// </summary>
        /// <param name="jobName">Destination Job to import tool mounting data into</param>
        public void Import(string jobName) {
            // Same as passing false, so the "<All Kit>" pass keeps the full mounting data.
            Import(jobName, false);
        }

        #endregion

        #region ImportToolTable
        /// <summary>
        /// Import the midania DB into the MidaNia DB.
        /// </summary>
        void ImportToolData() {

            // Any failure is rethrown as a DataException that carries only the table name and the
            // original message. Work done by earlier steps is not undone here.
            try {

                // Get connection to destination DB
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(DestDb.Server.ConnectionString);
                // Keeps the server's connection settings but points the catalog at the destination
                // database.
                csb.InitialCatalog = DestDb.Name;
                SqlConnection conn = new SqlConnection(csb.ConnectionString);
                conn.Open();

                // SELECT * loads the existing tools and also gives the in-memory table the
                // database's column names and types, which Merge later matches by name.
                SqlDataAdapter cmd = new SqlDataAdapter("SELECT * FROM TS_TOOL", conn);

                // Only an InsertCommand is set, so Update can write only rows it treats as added.
                // TL_TOOL_ID is not among the inserted columns.
                cmd.InsertCommand = new SqlCommand(
                    "INSERT INTO TS_TOOL (" +
                    "TL_TOOL_DESCRIPTION, " +
                    "TL_INSERT_DESC, " +
                    "TL_TOOL_CATEGORY_ID, " +
                    "TL_TOOL_TYPE_MILL_ID, " +
                    "TL_TOOL_TYPE_TURN_ID, " +
                    "TL_TOOL_TYPE_HOLE_ID, " +
                    "TL_STANDARD_CODE, " +
                    "TL_TEETH, " +
                    "TL_UNITS_ID, " +
                    "TL_HAND_OF_TOOL_ID, " +
                    "TL_DIAMETER, " +
                    "TL_SMALL_DIAMETER, " +
                    "TL_TAPER_PARAM_DERIVED_ID, " +
                    "TL_CORNER_RADIUS, " +
                    "TL_FLUTE_LENGTH, " +
                    "TL_THREAD, " +
                    "TL_THREAD_STORED_ID, " +
                    "TL_HAND_OF_THREAD_ID, " +
                    "TL_TIP_ANGLE, " +
                    "TL_SYMBOL_ID, " +
                    "TL_INCLUDED_ANGLE, " +
                    "TL_ANGLE, " +
                    "TL_ANGLE_STORED_ID, " +
                    "TL_CLEARANCE_ANGLE, " +
                    "TL_INSERT_SIZE, " +
                    "TL_INSERT_SIZE_STORED_ID, " +
                    "TL_STYLE_ID, " +
                    "TL_WIDTH, " +
                    "TL_REACH, " +
                    "TL_EDGE_ANGLE, " +
                    "TL_SHANK_LENGTH, " +
                    "TL_SHANK_WIDTH, " +
                    "TL_SHANK_DEPTH, " +
                    "TL_VISIBILITY, " +
                    "TL_TOOL_LOCATION_ID, " +
                    "TL_MACHINE, " +
                    "TL_INSERT_THICKNESS, " +
                    "TL_TOOL_GRAPHIC_FILE, " +
                    "TL_CENTRE_CUTTING, " +
                    "TL_MAX_PLUNGE_DEPTH, " +
                    "TL_RAMP_ANGLE, " +
                    "TL_TOOL_SORT_PRIORITY, " +
                    "TL_THROUGH_COOLANT, " +
                    "TL_USER1, " +
                    "TL_USER2, " +
                    "TL_USER3, " +
                    "TL_USER4, " +
                    "TL_UNDERCUT_DISTANCE, " +
                    "TL_END_CLEARANCE_ANGLE, " +
                    "TL_PRC_FEED_NON_WIPER, " +
                    "TL_WIPER_STYLE_ID," + 
                    "TL_INSERT_GEOMETRY_TYPE, " + 
                    "TL_BACK_BORING_RETRACTABLE_INSERT, " +
                    "TL_MIN_HOLE_DIAMETER, " +
                    "TL_SHANK_INSERT_OFFSET, " +
                    "TL_SHANK_F_PARAM, " +
                    "TL_DEPTH_OF_THREAD, " +
                    "TL_NUMBER_OF_THREAD_TEETH, " +
                    "TL_THREAD_STANDARDS, " +
                    "TL_TAP_TYPE) " +            
                    "VALUES (" +
                    "@Description, " +
                    "@Insert, " +
                    "@ListToolCategory, " +
                    "@ListToolTypeMill, " +
                    "@ListToolTypeTurn, " +
                    "@ListToolTypeHole, " +
                    "@StandardCode, " +
                    "@Teeth, " +
                    "@ListUnits, " +
                    "@ListHandOfTool, " +
                    "@Diameter, " +
                    "@SmallDiameter, " +
                    "@ListTaperParamDerived, " +
                    "@CornerRadius, " +
                    "@FluteLength, " +
                    "@Thread, " +
                    "@ListThreadStored, " +
                    "@ListHandOfThread, " +
                    "@TipAngle, " +
                    "@ListSymbol, " +
                    "@IncludedAngle, " +
                    "@Angle, " +
                    "@ListAngleStored, " +
                    "@ClearanceAngle, " +
                    "@InsertSize, " +
                    "@ListInsertSizeStored, " +
                    "@ListStyle, " +
                    "@Width, " +
                    "@Reach, " +
                    "@EdgeAngle, " +
                    "@ShankLength, " +
                    "@ShankWidth, " +
                    "@ShankDepth, " +
                    "@Visibility, " +
                    "@ListToolLocation, " +
                    "@Machine, " +
                    "@InsertThickness, " +
                    "@ToolGraphicFile, " +
                    "@CentreCutting, " +
                    "@MaxPlungeDepth, " +
                    "@RampAngle, " +
                    "@ToolSortPriority, " +
                    "@ThroughCoolant, " +
                    "@User1, " +
                    "@User2, " +
                    "@User3, " +
                    "@User4, " +
                    "@UndercutDistance, " +
                    "@EndClearanceAngle, " +
                    "@PercentFeedNonWiper, " +
                    "@ListWiperStyle," + 
                    "@TL_INSERT_GEOMETRY_TYPE," + 
                    "@TL_BACK_BORING_RETRACTABLE_INSERT, " +
                    "@TL_MIN_HOLE_DIAMETER, " +
                    "@TL_SHANK_INSERT_OFFSET, " +
                    "@TL_SHANK_F_PARAM, " +
                    "@TL_DEPTH_OF_THREAD, " +
                    "@TL_NUMBER_OF_THREAD_TEETH, " +
                    "@TL_THREAD_STANDARDS, " +
                    "@TL_TAP_TYPE)", conn);

                // Each parameter takes its per-row value from the DataRow column named in its last
                // argument, so these names must match TS_TOOL columns present in the merged table.
                cmd.InsertCommand.Parameters.Add("@Description", SqlDbType.NVarChar, 255, "TL_TOOL_DESCRIPTION");
                cmd.InsertCommand.Parameters.Add("@Insert", SqlDbType.NVarChar, 255, "TL_INSERT_DESC");
                cmd.InsertCommand.Parameters.Add("@ListToolCategory", SqlDbType.SmallInt, 2, "TL_TOOL_CATEGORY_ID");
                cmd.InsertCommand.Parameters.Add("@ListToolTypeMill", SqlDbType.SmallInt, 2, "TL_TOOL_TYPE_MILL_ID");
                cmd.InsertCommand.Parameters.Add("@ListToolTypeTurn", SqlDbType.SmallInt, 2, "TL_TOOL_TYPE_TURN_ID");
                cmd.InsertCommand.Parameters.Add("@ListToolTypeHole", SqlDbType.SmallInt, 2, "TL_TOOL_TYPE_HOLE_ID");
                cmd.InsertCommand.Parameters.Add("@StandardCode", SqlDbType.NVarChar, 4000, "TL_STANDARD_CODE");
                cmd.InsertCommand.Parameters.Add("@Teeth", SqlDbType.SmallInt, 2, "TL_TEETH");
                cmd.InsertCommand.Parameters.Add("@ListUnits", SqlDbType.SmallInt, 2, "TL_UNITS_ID");
                cmd.InsertCommand.Parameters.Add("@ListHandOfTool", SqlDbType.SmallInt, 2, "TL_HAND_OF_TOOL_ID");
                cmd.InsertCommand.Parameters.Add("@Diameter", SqlDbType.Float, 8, "TL_DIAMETER");
                cmd.InsertCommand.Parameters.Add("@SmallDiameter", SqlDbType.Float, 8, "TL_SMALL_DIAMETER");
                cmd.InsertCommand.Parameters.Add("@ListTaperParamDerived", SqlDbType.SmallInt, 2, "TL_TAPER_PARAM_DERIVED_ID");
                cmd.InsertCommand.Parameters.Add("@CornerRadius", SqlDbType.Float, 8, "TL_CORNER_RADIUS");
                cmd.InsertCommand.Parameters.Add("@FluteLength", SqlDbType.Float, 8, "TL_FLUTE_LENGTH");
                cmd.InsertCommand.Parameters.Add("@Thread", SqlDbType.Float, 8, "TL_THREAD");
                cmd.InsertCommand.Parameters.Add("@ListThreadStored", SqlDbType.SmallInt, 2, "TL_THREAD_STORED_ID");
                cmd.InsertCommand.Parameters.Add("@ListHandOfThread", SqlDbType.SmallInt, 2, "TL_HAND_OF_THREAD_ID");
                cmd.InsertCommand.Parameters.Add("@TipAngle", SqlDbType.Float, 8, "TL_TIP_ANGLE");
                cmd.InsertCommand.Parameters.Add("@ListSymbol", SqlDbType.SmallInt, 2, "TL_SYMBOL_ID");
                cmd.InsertCommand.Parameters.Add("@IncludedAngle", SqlDbType.Float, 8, "TL_INCLUDED_ANGLE");
                cmd.InsertCommand.Parameters.Add("@Angle", SqlDbType.Float, 8, "TL_ANGLE");
                cmd.InsertCommand.Parameters.Add("@ListAngleStored", SqlDbType.SmallInt, 2, "TL_ANGLE_STORED_ID");
                cmd.InsertCommand.Parameters.Add("@ClearanceAngle", SqlDbType.Float, 8, "TL_CLEARANCE_ANGLE");
                cmd.InsertCommand.Parameters.Add("@InsertSize", SqlDbType.Float, 8, "TL_INSERT_SIZE");
                cmd.InsertCommand.Parameters.Add("@ListInsertSizeStored", SqlDbType.SmallInt, 2, "TL_INSERT_SIZE_STORED_ID");
                cmd.InsertCommand.Parameters.Add("@ListStyle", SqlDbType.SmallInt, 2, "TL_STYLE_ID");
                cmd.InsertCommand.Parameters.Add("@Width", SqlDbType.Float, 8, "TL_WIDTH");
                cmd.InsertCommand.Parameters.Add("@Reach", SqlDbType.Float, 8, "TL_REACH");
                cmd.InsertCommand.Parameters.Add("@EdgeAngle", SqlDbType.Float, 8, "TL_EDGE_ANGLE");
                cmd.InsertCommand.Parameters.Add("@ShankLength", SqlDbType.Float, 8, "TL_SHANK_LENGTH");
                cmd.InsertCommand.Parameters.Add("@ShankWidth", SqlDbType.Float, 8, "TL_SHANK_WIDTH");
                cmd.InsertCommand.Parameters.Add("@ShankDepth", SqlDbType.Float, 8, "TL_SHANK_DEPTH");
                cmd.InsertCommand.Parameters.Add("@Visibility", SqlDbType.Bit, 1, "TL_VISIBILITY");
                cmd.InsertCommand.Parameters.Add("@ListToolLocation", SqlDbType.SmallInt, 2, "TL_TOOL_LOCATION_ID");
                cmd.InsertCommand.Parameters.Add("@Machine", SqlDbType.NVarChar, 4000, "TL_MACHINE");
                cmd.InsertCommand.Parameters.Add("@InsertThickness", SqlDbType.Float, 8, "TL_INSERT_THICKNESS");
                cmd.InsertCommand.Parameters.Add("@ToolGraphicFile", SqlDbType.NVarChar, 0x3FFFFFFD, "TL_TOOL_GRAPHIC_FILE");
                cmd.InsertCommand.Parameters.Add("@CentreCutting", SqlDbType.Bit, 1, "TL_CENTRE_CUTTING");
                cmd.InsertCommand.Parameters.Add("@MaxPlungeDepth", SqlDbType.Float, 8, "TL_MAX_PLUNGE_DEPTH");
                cmd.InsertCommand.Parameters.Add("@RampAngle", SqlDbType.Float, 8, "TL_RAMP_ANGLE");
                cmd.InsertCommand.Parameters.Add("@ToolSortPriority", SqlDbType.SmallInt, 2, "TL_TOOL_SORT_PRIORITY");
                cmd.InsertCommand.Parameters.Add("@ThroughCoolant", SqlDbType.Bit, 1, "TL_THROUGH_COOLANT");
                cmd.InsertCommand.Parameters.Add("@User1", SqlDbType.NVarChar, 255, "TL_USER1");
                cmd.InsertCommand.Parameters.Add("@User2", SqlDbType.NVarChar, 255, "TL_USER2");
                cmd.InsertCommand.Parameters.Add("@User3", SqlDbType.Float, 8, "TL_USER3");
                cmd.InsertCommand.Parameters.Add("@User4", SqlDbType.Float, 8, "TL_USER4");
                cmd.InsertCommand.Parameters.Add("@UndercutDistance", SqlDbType.Float, 8, "TL_UNDERCUT_DISTANCE");
                cmd.InsertCommand.Parameters.Add("@EndClearanceAngle", SqlDbType.Float, 8, "TL_END_CLEARANCE_ANGLE");
                cmd.InsertCommand.Parameters.Add("@PercentFeedNonWiper", SqlDbType.SmallInt, 2, "TL_PRC_FEED_NON_WIPER");
                cmd.InsertCommand.Parameters.Add("@ListWiperStyle", SqlDbType.SmallInt, 2, "TL_WIPER_STYLE_ID");
                cmd.InsertCommand.Parameters.Add("@TL_INSERT_GEOMETRY_TYPE", SqlDbType.SmallInt, 2, "TL_INSERT_GEOMETRY_TYPE");
                cmd.InsertCommand.Parameters.Add("@TL_BACK_BORING_RETRACTABLE_INSERT", SqlDbType.Bit, 1, "TL_BACK_BORING_RETRACTABLE_INSERT");
                cmd.InsertCommand.Parameters.Add("@TL_MIN_HOLE_DIAMETER", SqlDbType.Float, 8, "TL_MIN_HOLE_DIAMETER");
                cmd.InsertCommand.Parameters.Add("@TL_SHANK_INSERT_OFFSET", SqlDbType.Float, 8, "TL_SHANK_INSERT_OFFSET");
                cmd.InsertCommand.Parameters.Add("@TL_SHANK_F_PARAM", SqlDbType.Float, 8, "TL_SHANK_F_PARAM");
                cmd.InsertCommand.Parameters.Add("@TL_DEPTH_OF_THREAD", SqlDbType.Float, 8, "TL_DEPTH_OF_THREAD");
                cmd.InsertCommand.Parameters.Add("@TL_NUMBER_OF_THREAD_TEETH", SqlDbType.Int, 4, "TL_NUMBER_OF_THREAD_TEETH");
                cmd.InsertCommand.Parameters.Add("@TL_THREAD_STANDARDS", SqlDbType.NVarChar, 0x3FFFFFFD, "TL_THREAD_STANDARDS");
                cmd.InsertCommand.Parameters.Add("@TL_TAP_TYPE", SqlDbType.SmallInt, 2, "TL_TAP_TYPE");

                // Fill below adds this table's columns from the SELECT result and loads the
                // current TS_TOOL rows.
                DataTable toolTable = new DataTable("TS_TOOL");

                // fill the table with destination db
                cmd.Fill(toolTable);

                // Merge with preserveChanges true appends these rows to toolTable. Fill sets no
                // primary key, so no existing row is matched and replaced, and MNT_ columns absent
                // from TS_TOOL are dropped. Update then inserts the rows it sees as new, while
                // rows loaded by Fill are unchanged and are skipped.
                DataTable srcDataTable = XmlData.Tables["Tool"];

                // add the data from the source Data table into the destination Data table:
                toolTable.Merge(srcDataTable, true, MissingSchemaAction.Ignore);

                // update the database with the updated destination table
                cmd.Update(toolTable);
                conn.Close();
            }
            catch (Exception ex) {
                                                              // "Import of {0} data failed with: {1}"
                throw new DataException(String.Format(global::MidaNia.Properties.Resources.TSD_IMPORT_OF_XML_DATA_FAILED, "TS_TOOL", ex.Message));
            }
        }
        #endregion

        #region ImportMountingTable
        /// <summary>
        /// Inserts one TS_MOUNTING row per Tool row under the job named KitDescription. When
        /// bNoData is true, nullable non-Boolean source values are cleared first, so the inserted
        /// rows keep only the tool link, non-nullable values and Boolean flags. The Tool rows are
        /// edited in place, and those edits remain for any later call on the same instance.
        /// </summary>
        void ImportMountingData(string KitDescription, bool bNoData) {

            // As in ImportToolData, a failure is rethrown as a DataException that carries only the
            // table name and the original message.
            try {

                // Get connection to destination DB
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(DestDb.Server.ConnectionString);
                csb.InitialCatalog = DestDb.Name;
                SqlConnection conn = new SqlConnection(csb.ConnectionString);
                conn.Open();

                // The SELECT lists the mounting columns but not MNT_JOB_DESC. The job name reaches
                // the insert only through the @KitDescription parameter.
                SqlDataAdapter cmd = new SqlDataAdapter(
                    "SELECT MNT_MOUNTING_ID, MNT_TOOL_ID, MNT_COMMENT, MNT_LOADING_ANGLE, MNT_REVERSE, " +
                    "MNT_GAUGE_X, MNT_GAUGE_Y, MNT_GAUGE_Z, MNT_GAUGE_POINT_ID, MNT_SPINDLE_DIR_ID, " +
                    "MNT_TURRET_POSITION, MNT_TOOL_OFFSET, MNT_MACHINING_MODE_ID, MNT_TOOL_LIFE, " +
                    "MNT_COLOUR, MNT_LAYER, MNT_NOTES_SUBJECT, MNT_NOTES, MNT_NOTES_FILE, MNT_SPEC_SHEET, " +
                    "MNT_LAST_MATERIAL, MNT_CUT_DEPTH, MNT_FIXED, MNT_TOOL_GRAPHIC_FILE, " +
                    "MNT_HOLDER_TYPE, MNT_X_OFFSET, MNT_Y_OFFSET, MNT_Z_OFFSET, MNT_REACH, MNT_TOOL_SORT_PRIORITY, " +
                    "MNT_RADIUS_OFFSET, MNT_TURRET_ID, MNT_ANGLE_B, MNT_ANGLE_C, MNT_ROUGHING_TOOL, MNT_FINISHING_TOOL, " +
                    "MNT_GROUP_CODE, MNT_ID_CODE, MNT_IMPORTED, MNT_IMPORTED_DATA_STATE " +
                    "FROM TS_MOUNTING", conn);

                // Only an InsertCommand is set, so Update writes only rows it treats as new.
                // MNT_MOUNTING_ID is selected but is not an inserted column.
                cmd.InsertCommand = new SqlCommand(
                    "INSERT INTO TS_MOUNTING " +
                    "(MNT_JOB_DESC, MNT_TOOL_ID, MNT_COMMENT, MNT_LOADING_ANGLE, MNT_REVERSE, MNT_GAUGE_X, " +
                    "MNT_GAUGE_Y, MNT_GAUGE_Z, MNT_GAUGE_POINT_ID, MNT_SPINDLE_DIR_ID, MNT_TURRET_POSITION, " +
                    "MNT_TOOL_OFFSET, MNT_MACHINING_MODE_ID, MNT_TOOL_LIFE, MNT_COLOUR, MNT_LAYER, " +
                    "MNT_NOTES_SUBJECT, MNT_NOTES, MNT_NOTES_FILE, MNT_SPEC_SHEET, MNT_LAST_MATERIAL, " +
                    "MNT_CUT_DEPTH, MNT_FIXED, MNT_TOOL_GRAPHIC_FILE, MNT_HOLDER_TYPE, MNT_X_OFFSET, " +
                    "MNT_Y_OFFSET, MNT_Z_OFFSET, MNT_REACH, MNT_TOOL_SORT_PRIORITY, MNT_RADIUS_OFFSET, MNT_TURRET_ID, " +
                    "MNT_ANGLE_B, MNT_ANGLE_C, MNT_ROUGHING_TOOL, MNT_FINISHING_TOOL, " +
                    "MNT_GROUP_CODE, MNT_ID_CODE, MNT_IMPORTED, MNT_IMPORTED_DATA_STATE) " +
                    "VALUES(@KitDescription, @ToolId, @Comment, @LoadingAngle, @Reverse, " +
                    "@GaugeX, @GaugeY, @GaugeZ, @ListGaugePoint, @ListSpindleDir, @TurretPosition, @ToolOffset, " +
                    "@ListMachiningMode, @ToolLife, @Colour, @Layer, @NotesSubject, @Notes, @NotesFile, @SpecSheet, " +
                    "@LastMaterial, @CutDepth, @Fixed, @MNT_TOOL_GRAPHIC_FILE, @MNT_HOLDER_TYPE, " +
                    "@Xoffset, @Yoffset, @Zoffset, @MNT_REACH, @MNT_TOOL_SORT_PRIORITY, @RadiusOffset, " +
                    "@TurretId, @AngleB, @AngleC, @RoughingTool, @FinishingTool, @MNT_GROUP_CODE, @MNT_ID_CODE," +
                    "@MNT_IMPORTED, @MNT_IMPORTED_DATA_STATE)", conn);

                // AddWithValue gives a fixed value with no source column, so every row inserted by
                // this call gets the same job description.
                cmd.InsertCommand.Parameters.AddWithValue("@KitDescription", KitDescription);
                // MNT_TOOL_ID is set in the loop below from the tool just saved. A row whose
                // description finds no tool keeps whatever MNT_TOOL_ID value it already had.
                cmd.InsertCommand.Parameters.Add("@ToolId", SqlDbType.Int, 4, "MNT_TOOL_ID");
                cmd.InsertCommand.Parameters.Add("@Comment", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_COMMENT");
                cmd.InsertCommand.Parameters.Add("@LoadingAngle", SqlDbType.Float, 8, "MNT_LOADING_ANGLE");
                cmd.InsertCommand.Parameters.Add("@Reverse", SqlDbType.Bit, 1, "MNT_REVERSE");
                cmd.InsertCommand.Parameters.Add("@GaugeX", SqlDbType.Float, 8, "MNT_GAUGE_X");
                cmd.InsertCommand.Parameters.Add("@GaugeY", SqlDbType.Float, 8, "MNT_GAUGE_Y");
                cmd.InsertCommand.Parameters.Add("@GaugeZ", SqlDbType.Float, 8, "MNT_GAUGE_Z");
                cmd.InsertCommand.Parameters.Add("@ListGaugePoint", SqlDbType.SmallInt, 2, "MNT_GAUGE_POINT_ID");
                cmd.InsertCommand.Parameters.Add("@ListSpindleDir", SqlDbType.SmallInt, 2, "MNT_SPINDLE_DIR_ID");
                cmd.InsertCommand.Parameters.Add("@TurretPosition", SqlDbType.NVarChar, 4000, "MNT_TURRET_POSITION");
                cmd.InsertCommand.Parameters.Add("@ToolOffset", SqlDbType.NVarChar, 5, "MNT_TOOL_OFFSET");
                cmd.InsertCommand.Parameters.Add("@ListMachiningMode", SqlDbType.SmallInt, 2, "MNT_MACHINING_MODE_ID");
                cmd.InsertCommand.Parameters.Add("@ToolLife", SqlDbType.SmallInt, 2, "MNT_TOOL_LIFE");
                cmd.InsertCommand.Parameters.Add("@Colour", SqlDbType.SmallInt, 2, "MNT_COLOUR");
                cmd.InsertCommand.Parameters.Add("@Layer", SqlDbType.SmallInt, 2, "MNT_LAYER");
                cmd.InsertCommand.Parameters.Add("@NotesSubject", SqlDbType.NVarChar, 4000, "MNT_NOTES_SUBJECT");
                cmd.InsertCommand.Parameters.Add("@Notes", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_NOTES");
                cmd.InsertCommand.Parameters.Add("@NotesFile", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_NOTES_FILE");
                cmd.InsertCommand.Parameters.Add("@SpecSheet", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_SPEC_SHEET");
                cmd.InsertCommand.Parameters.Add("@LastMaterial", SqlDbType.NVarChar, 40, "MNT_LAST_MATERIAL");
                cmd.InsertCommand.Parameters.Add("@CutDepth", SqlDbType.Float, 8, "MNT_CUT_DEPTH");
                cmd.InsertCommand.Parameters.Add("@Fixed", SqlDbType.Bit, 1, "MNT_FIXED");
                cmd.InsertCommand.Parameters.Add("@MNT_TOOL_GRAPHIC_FILE", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_TOOL_GRAPHIC_FILE");
                cmd.InsertCommand.Parameters.Add("@MNT_HOLDER_TYPE", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_HOLDER_TYPE");
                cmd.InsertCommand.Parameters.Add("@Xoffset", SqlDbType.Float, 8, "MNT_X_OFFSET");
                cmd.InsertCommand.Parameters.Add("@Yoffset", SqlDbType.Float, 8, "MNT_Y_OFFSET");
                cmd.InsertCommand.Parameters.Add("@Zoffset", SqlDbType.Float, 8, "MNT_Z_OFFSET");
                cmd.InsertCommand.Parameters.Add("@MNT_REACH", SqlDbType.Float, 8, "MNT_REACH");
                cmd.InsertCommand.Parameters.Add("@MNT_TOOL_SORT_PRIORITY", SqlDbType.SmallInt, 2, "MNT_TOOL_SORT_PRIORITY");
                cmd.InsertCommand.Parameters.Add("@RadiusOffset", SqlDbType.NVarChar, 40, "MNT_RADIUS_OFFSET");
                cmd.InsertCommand.Parameters.Add("@TurretId", SqlDbType.SmallInt, 2, "MNT_TURRET_ID");
                cmd.InsertCommand.Parameters.Add("@AngleB", SqlDbType.Float, 8, "MNT_ANGLE_B");
                cmd.InsertCommand.Parameters.Add("@AngleC", SqlDbType.Float, 8, "MNT_ANGLE_C");
                cmd.InsertCommand.Parameters.Add("@RoughingTool", SqlDbType.Bit, 1, "MNT_ROUGHING_TOOL");
                cmd.InsertCommand.Parameters.Add("@FinishingTool", SqlDbType.Bit, 1, "MNT_FINISHING_TOOL");
                cmd.InsertCommand.Parameters.Add("@MNT_GROUP_CODE", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_GROUP_CODE");
                cmd.InsertCommand.Parameters.Add("@MNT_ID_CODE", SqlDbType.NVarChar, 0x3FFFFFFD, "MNT_ID_CODE");                
                // MNT_IMPORTED and MNT_IMPORTED_DATA_STATE are also set in the loop below, and
                // only for rows whose tool was found.
                cmd.InsertCommand.Parameters.Add("@MNT_IMPORTED", SqlDbType.DateTime, 8, "MNT_IMPORTED");
                cmd.InsertCommand.Parameters.Add("@MNT_IMPORTED_DATA_STATE", SqlDbType.SmallInt, 0x3FFFFFFD, "MNT_IMPORTED_DATA_STATE");

                // Fill gives this table the selected TS_MOUNTING columns and loads the existing
                // mounting rows, which Update leaves alone.
                DataTable mountingTable = new DataTable("TS_MOUNTING");

                // fill the table with destination db
                cmd.Fill(mountingTable);

                // The mounting source is the same Tool table already merged into TS_TOOL. Its MNT_
                // columns supply the mounting values, and the merge below appends its rows to
                // mountingTable while dropping the TL_ columns that were not selected.
                DataTable srcMountingTable = XmlData.Tables["Tool"];

                // empty mounting data's fields that are empty in the tool sore DB
                if (bNoData) {
                    // Columns are visited in the outer loop and rows in the inner one, so every
                    // cell of the Tool table is checked once.
                    foreach (DataColumn col in srcMountingTable.Columns) {
                        // only NULL out fields that can be NULL, that are String fields and are non-required.
                        foreach (DataRow row in srcMountingTable.Rows) {
                            // The description is kept because the lookup below matches tools by
                            // it.
                            if (col.Caption == "TL_TOOL_DESCRIPTION") {
                                // Skip - this field can't be NULL 
                            }
                            else if (row[col.Caption].GetType().Name == "Boolean") {
                                // Skip - passing DBNull results in an error for Bool 
                            }
                            else if (col.AllowDBNull) {
                                // The Boolean test above checks each cell's current value, not the
                                // column type, so a cell that is already DBNull also reaches here
                                // and is set to DBNull again. Only columns that allow DBNull are
                                // cleared.
                                row[col.Caption] = DBNull.Value;
                            }
                        }
                    }
                }

                // Taken once, so every row imported in one call shares one MNT_IMPORTED time. The
                // two passes from Import each get their own time.
                DateTime importTime = DateTime.Now;
                // This loop runs after the tools are inserted, so the lookup finds the newly saved
                // TL_TOOL_ID. FixToolDuplicates renamed any description that clashed within the
                // source or with TS_TOOL, so the description picks out the tool saved by this
                // import.
                foreach (DataRow row in srcMountingTable.Rows) {

                    string sql = "SELECT TL_TOOL_ID FROM TS_TOOL WHERE TL_TOOL_DESCRIPTION=@Description";

                    SqlCommand c = new SqlCommand(sql, conn);
                    // The value comes from the row, so any renamed or escaped description set
                    // earlier is what is matched.
                    c.Parameters.AddWithValue("@Description", row["TL_TOOL_DESCRIPTION"]);
                    SqlDataReader dbReader = c.ExecuteReader();

                    // Only the first matching row is read. A row with no match gets no tool id,
                    // time or state here, but the merge below still inserts it.
                    if (dbReader.HasRows == true) {
                        dbReader.Read();
                        row["MNT_TOOL_ID"] = dbReader["TL_TOOL_ID"];
                        row["MNT_IMPORTED"] = importTime;                   // when tool data was imported
                        // Marks the row as imported; the enum is stored as its int value.
                        row["MNT_IMPORTED_DATA_STATE"] = (int)TsMountingDataQuality.Imported;
                    }
                    // The reader is closed on each pass because the next query runs on the same
                    // connection, which cannot start a new command while a reader is open.
                    dbReader.Close();
                }

                // add the data from the source Data table into the destination Data table:
                mountingTable.Merge(srcMountingTable, true, MissingSchemaAction.Ignore);

                // update the database with the updated destination table
                cmd.Update(mountingTable);
                conn.Close();
            }
            catch (Exception ex) {
                         // "Import of {0} data failed with {1}"
                throw new DataException(String.Format(global::MidaNia.Properties.Resources.TSD_IMPORT_OF_XML_DATA_FAILED, "TS_MOUNTING", ex.Message));
            }
        }
        #endregion

        #region CreateMidaNiaJob
        /// <summary>
        /// Adds one TS_JOB row named jobName with predefined tooling 0, visibility 1 and turret
        /// warning 1. Import runs it after the tools are saved and before the mounting passes.
        /// </summary>
        void CreateJob(string jobName) {

            // create Job data in table
            try {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(DestDb.Server.ConnectionString);
                csb.InitialCatalog = DestDb.Name;

                SqlConnection conn = new SqlConnection(csb.ConnectionString);
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "INSERT INTO TS_JOB (JOB_JOB_DESCRIPTION, JOB_PREDEFINED_TOOLING, JOB_VISIBILITY, JOB_TURRET_WARNING) " +
                                    "VALUES (@JobName, 0, 1, 1)";
                // A null jobName is sent as DBNull, because a parameter whose Value is null is not
                // sent to the server at all.
                cmd.Parameters.AddWithValue("@JobName", (object)jobName ?? DBNull.Value);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                // A failure in the insert is rethrown as a DataException naming TS_JOB, like the
                // other import steps.
                conn.Close();
            }
            catch (Exception ex) {
                                                                    // "Import of {0} data failed with {1}"
                throw new DataException(String.Format(global::MidaNia.Properties.Resources.TSD_IMPORT_OF_XML_DATA_FAILED, "TS_JOB", ex.Message));
            }
        }
        #endregion

        #region FixInvalidData
        /// <summary>
        /// Fix invalid DB data before we import it.
        /// </summary>
        void FixInvalidData() {
            // Cleans string cells of the Tool table before duplicates are checked, so the
            // duplicate test compares trimmed and escaped descriptions.
            DataTable srcDataTable = XmlData.Tables["Tool"];

            foreach (DataRow row in srcDataTable.Rows) {
                foreach (DataColumn col in srcDataTable.Columns) {
                    // The type test skips DBNull cells, which would fail the string cast below.
                    // Only the columns named in the switch are changed, and a listed column that
                    // the table lacks is never visited.
                    if (row[col].GetType().ToString() == "System.String") {
                        switch (col.ColumnName) {
                            case "MNT_COMMENT":
                            case "MNT_GROUP_CODE":
                            case "MNT_HOLDER_TYPE":
                            case "MNT_ID_CODE":
                            case "MNT_TOOL_GRAPHIC_FILE":
                            case "TL_MACHINE":
                            case "TL_TOOL_DESCRIPTION":
                            case "TL_TOOL_GRAPHIC_FILE":
                            case "MNT_TURRET_POSITION":
                            case "MNT_TOOL_OFFSET":
                            case "MNT_NOTES_SUBJECT":
                            case "MNT_NOTES_FILE":
                            case "MNT_NOTES":
                            case "MNT_SPEC_SHEET":
                            case "MNT_RADIUS_OFFSET":
                                string instr = (string)row[col];

                                // trim any whitespace around the tool desc
                                if (col.ColumnName == "TL_TOOL_DESCRIPTION") {
                                    // Only the description is trimmed, so two names that differ
                                    // only by outer spaces become equal, and FixToolDuplicates
                                    // will then rename one of them.
                                    string strTrimmed = instr.Trim();
                                    instr = strTrimmed;
                                    row[col] = instr;
                                }

                                // Each listed column is passed through DataUtils.TsEscapeString
                                // with the character set shown. The cell is replaced by X2 only
                                // when X1 is true; otherwise it keeps the value set above.
                                Rec<bool, string> convertResult = DataUtils.TsEscapeString(instr, "*?#[]'|_%{}");

                                if (convertResult.X1) {
                                   row[col] = convertResult.X2;
                                }
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region FixToolDuplicates
        /// <summary>
        /// Renames each source tool whose description occurs more than once in the source or
        /// already exists in TS_TOOL. The database names are read into destDataTable once at the
        /// start, so later checks compare against the database as it was then.
        /// </summary>
        void FixToolDuplicates() {
            DataTable srcDataTable = XmlData.Tables["Tool"];
            DataView srcDataView = new DataView(srcDataTable);
            string strFilter = "";

            // Get DB connection
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(DestDb.Server.ConnectionString);
            csb.InitialCatalog = DestDb.Name;
            SqlConnection conn = new SqlConnection(csb.ConnectionString);
            // The connection is opened outside any try, so a failure here or in Fill reaches the
            // caller as the original exception, not as a DataException.
            conn.Open();

            // select just the tool desc
            SqlDataAdapter cmd = new SqlDataAdapter("SELECT TL_TOOL_DESCRIPTION FROM TS_TOOL", conn);

            // and table it
            DataTable destDataTable = new DataTable("TL_TOOL_DESCRIPTION");

            // fill the table with destination db
            cmd.Fill(destDataTable);

            // now create a view on this data
            DataView destDataView = new DataView(destDataTable);

            // Rows are handled in table order. Renames are written into the table straight away,
            // so each later row is checked against names already changed.
            foreach (DataRow importRow in srcDataTable.Rows) {

                // create the filter on the desc
                string curToolName = (string)importRow["TL_TOOL_DESCRIPTION"];
                // The cast requires every source row to have a description; a DBNull description
                // throws InvalidCastException.
                strFilter = "TL_TOOL_DESCRIPTION = '" + curToolName + "'";

                srcDataView.RowFilter = strFilter;
                // Both views use the same exact-match filter. The source view counts the table's
                // current rows, so it already reflects renames made earlier in this loop.
                destDataView.RowFilter = strFilter;

                // check if we have a tool name conflict
                if (srcDataView.Count > 1 || (destDataView.Count > 0)) {
                    // Example: with two source rows named "Drill" and none in the database, the
                    // first row counts 2 in the source and becomes "Drill" + prefix + "2". The
                    // second row then counts 1 and keeps "Drill". If the database already holds
                    // "Drill", both rows are renamed, and the second gets suffix 3 because suffix
                    // 2 is then taken in the source.
                    string NewToolName = GenerateUniqueToolName(curToolName, srcDataTable, destDataTable);

                    // update the data table with the new unique tool name
                    importRow["TL_TOOL_DESCRIPTION"] = NewToolName;
                }
            }

            // Closed only on this path; the connection was used only to fill destDataTable.
            conn.Close();
        }

        // find a unique tool name
        string GenerateUniqueToolName(string curToolName, DataTable srcToolData, DataTable destToolData) {
            // Builds candidates of the form base + TSEXT_DUP_NUMBER_PREFIX + n for n = 2, 3, and
            // so on, and returns the first one found in neither the source table nor the
            // destination table.
            string newName = "";
            bool foundUnique = false;
            DataView srcDataView = new DataView(srcToolData);
            DataView destDataView = new DataView(destToolData);
            int newCount = 2;
            string strFilter = "";
            
            // If the tool name already has a duplicate name extension, strip off the - n
            // to improve the readability of a duplicate name i.e. prevent getting Previous - 1 - 2 - 3 ...
            if (curToolName.Length > (ExternalConstants.TSEXT_DUP_NUMBER_PREFIX.Length + 2) &&
                curToolName.Substring(curToolName.Length - (ExternalConstants.TSEXT_DUP_NUMBER_PREFIX.Length + 2), ExternalConstants.TSEXT_DUP_NUMBER_PREFIX.Length) == ExternalConstants.TSEXT_DUP_NUMBER_PREFIX &&
                Char.IsDigit(curToolName[curToolName.Length - 1])) {
                // Strips the last prefix-length + 2 characters when they are the prefix followed
                // by two characters ending in a digit. Example with a 3-character prefix P: "Mill"
                // + P + "12" has length 9, the substring at 9 - 5 = 4 of length 3 is P and the
                // last character is '2', so the base becomes "Mill". A single-digit suffix such as
                // P + "2" is one character short of this pattern and is kept.
                curToolName = curToolName.Substring(0, curToolName.Length - (ExternalConstants.TSEXT_DUP_NUMBER_PREFIX.Length + 2));
            }
            
            do {
                // Counting starts at 2, so this method never produces suffix 1.
                newName = curToolName + ExternalConstants.TSEXT_DUP_NUMBER_PREFIX + newCount.ToString();
                strFilter = "TL_TOOL_DESCRIPTION = '" + newName + "'";
                srcDataView.RowFilter = strFilter;
                // The source view includes the row being renamed, which still holds its old name,
                // so that row cannot clash with its own candidate.
                destDataView.RowFilter = strFilter;

                // check for conflict with this new name
                if (srcDataView.Count == 0 && destDataView.Count == 0) {
                    // The loop ends because each pass tries a larger number and the two tables
                    // hold only a finite set of names.
                    foundUnique = true;
                }
                else {
                    // A clash in either table moves on to the next number.
                    newCount++;
                }
            } while (foundUnique == false);

            // The caller writes this name into the row, so later candidates for other rows are
            // checked against it.
            return newName;
        }
        #endregion
    }
}
