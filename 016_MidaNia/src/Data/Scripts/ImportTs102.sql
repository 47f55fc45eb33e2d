-- Copies a MidaNia Access store of layout 102, already escaped by MdbPreprocessor, into the new
-- database $(DB_NAME). SQL Server reads the file $(MDB_PATH) itself through the Jet 4.0 OLE DB
-- provider, so the server must be a 32-bit one on the machine that holds the file, with
-- 'Ad Hoc Distributed Queries' enabled. The Access fields carried over are those that the
-- migration code names.
USE [$(DB_NAME)]
GO
INSERT INTO TS_MATERIAL (MAT_MATERIAL_DESCRIPTION, MAT_COMMENT, MAT_SUPPLIER, MAT_CODE, MAT_REVISION, MAT_FAMILY, MAT_SPEC_SHEET, MAT_NOTES_SUBJECT, MAT_NOTES, MAT_NOTES_FILE, MAT_DENSITY, MAT_K_FACTOR, MAT_HARDNESS_MIN, MAT_HARDNESS_MAX)
SELECT M.[Description], M.[Comment], M.[Supplier], M.[Code], M.[Revision], M.[Family], M.[Spec Sheet], M.[Notes Subject], M.[Notes], M.[Notes File], M.[Density], M.[K Factor], M.[Hardness Minimum], M.[Hardness Maximum]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Material]') AS M
GO
INSERT INTO TS_INSERT (INS_INSERT_DESCRIPTION, INS_COMMENT, INS_SUPPLIER, INS_GRADE, INS_FAMILY, INS_NOTES_SUBJECT, INS_NOTES, INS_NOTES_FILE)
SELECT M.[Description], M.[Comment], M.[Supplier], M.[Grade], M.[Family], M.[Notes Subject], M.[Notes], M.[Notes File]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Insert]') AS M
GO
INSERT INTO TS_INSERT_CUT_DATA (ICD_MATERIAL_DESC, ICD_INSERT_DESC, ICD_DIAMETER_RANGE_MIN, ICD_DIAMETER_RANGE_MAX, ICD_CUT_DEPTH, ICD_FEED, ICD_PLUNGE_FEED, ICD_SPEED)
SELECT M.[Material Description], M.[Insert Description], M.[Diameter Range Min], M.[Diameter Range Max], M.[Cut Depth], M.[Feed], M.[Plunge Feed], M.[Speed]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Cut Data Base]') AS M
GO
INSERT INTO TS_TOOL (TL_TOOL_DESCRIPTION, TL_MACHINE, TL_STANDARD_CODE, TL_TOOL_GRAPHIC_FILE, TL_DIAMETER, TL_SMALL_DIAMETER, TL_CORNER_RADIUS, TL_FLUTE_LENGTH, TL_THREAD, TL_TIP_ANGLE, TL_INCLUDED_ANGLE, TL_ANGLE, TL_CLEARANCE_ANGLE, TL_INSERT_SIZE, TL_WIDTH, TL_REACH, TL_EDGE_ANGLE, TL_SHANK_LENGTH, TL_SHANK_WIDTH, TL_SHANK_DEPTH, TL_INSERT_THICKNESS, TL_MAX_PLUNGE_DEPTH, TL_RAMP_ANGLE, TL_USER3, TL_USER4, TL_UNDERCUT_DISTANCE, TL_END_CLEARANCE_ANGLE)
SELECT M.[Description], M.[Machine], M.[Standard Code], M.[Tool Graphic File], M.[Diameter], M.[Small Diameter], M.[Corner Radius], M.[Flute Length], M.[Thread], M.[Tip Angle], M.[Included Angle], M.[Angle], M.[Clearance Angle], M.[Insert Size], M.[Width], M.[Reach], M.[Edge Angle], M.[Shank Length], M.[Shank Width], M.[Shank Depth], M.[Insert Thickness], M.[Max Plunge Depth], M.[Ramp Angle], M.[User3], M.[User4], M.[Undercut Distance], M.[End Clearance Angle]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Tool]') AS M
GO
INSERT INTO TS_TOOL_CUT_DATA (TCD_JOB_DESC, TCD_TOOL_DESC, TCD_MATERIAL_DESC, TCD_APPLICATION_TYPE_ID, TCD_FEEDRATE, TCD_PLUNGE_FEED, TCD_SPEED, TCD_DEPTH, TCD_MAX_DEPTH, TCD_STEPOVER)
SELECT M.[Kit Description], M.[Tool Description], M.[Material Description], M.[List Application Type], M.[Feedrate], M.[Plunge Feed], M.[Speed], M.[Depth], M.[Max Depth], M.[Stepover]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Cut Data Tool]') AS M
GO
INSERT INTO TS_JOB (JOB_JOB_DESCRIPTION, JOB_COMMENT, JOB_FAMILY, JOB_SEQUENCE, JOB_LOCATION, JOB_CUSTOMER, JOB_PROGRAMMER, JOB_CAM_FILE, JOB_CAD_FILE, JOB_NC_FILE, JOB_REVISION, JOB_CYCLE_TIME, JOB_NOTES_SUBJECT, JOB_FIXTURE_NOTES_SUBJECT, JOB_STOCK_NOTES_SUBJECT, JOB_NOTES, JOB_FIXTURE_NOTES, JOB_STOCK_NOTES, JOB_NOTES_FILE, JOB_FIXTURE_NOTES_FILE, JOB_STOCK_NOTES_FILE)
SELECT M.[Description], M.[Comment], M.[Family], M.[Sequence], M.[Location], M.[Customer], M.[Programmer], M.[CAM File], M.[CAD File], M.[NC File], M.[Revision], M.[Cycle Time], M.[Job Notes Subject], M.[Fixture Notes Subject], M.[Stock Notes Subject], M.[Job Notes], M.[Fixture Notes], M.[Stock Notes], M.[Job Notes File], M.[Fixture Notes File], M.[Stock Notes File]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Job]') AS M
GO
INSERT INTO TS_MOUNTING (MNT_JOB_DESC, MNT_TOOL_ID, MNT_GAUGE_X, MNT_GAUGE_Y, MNT_GAUGE_Z, MNT_CUT_DEPTH, MNT_X_OFFSET, MNT_Y_OFFSET, MNT_Z_OFFSET, MNT_REACH, MNT_ANGLE_B, MNT_ANGLE_C, MNT_TURRET_POSITION, MNT_SPEC_SHEET, MNT_COMMENT, MNT_TOOL_GRAPHIC_FILE, MNT_NOTES, MNT_NOTES_SUBJECT, MNT_NOTES_FILE)
SELECT M.[Kit Description], T.TL_TOOL_ID, M.[Gauge X], M.[Gauge Y], M.[Gauge Z], M.[Cut Depth], M.[Xoffset], M.[Yoffset], M.[Zoffset], M.[Reach], M.[AngleB], M.[AngleC], M.[Turret Position], M.[Spec Sheet], M.[Comment], M.[Tool Graphic File], M.[Notes], M.[Notes Subject], M.[Notes File]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_PATH); 'Admin'; '', 'SELECT * FROM [Mounting]') AS M
LEFT JOIN TS_TOOL AS T ON T.TL_TOOL_DESCRIPTION = M.[Tool Description]
GO
