-- Copies the job descriptions and job instructions of a MidaNia job-image Access file (Jbi_<name>.mdb,
-- layout 102, already escaped by MdbPreprocessor) into the database $(DB_NAME). As with ImportTs102.sql,
-- SQL Server reads $(MDB_JBI_PATH) itself through the Jet 4.0 OLE DB provider.
USE [$(DB_NAME)]
GO
INSERT INTO TS_JOB_DESC (JBD_JOB_DESC)
SELECT M.[Description]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_JBI_PATH); 'Admin'; '', 'SELECT * FROM [Job Description]') AS M
GO
INSERT INTO TS_JOB_INSTRUCTION (JBI_JOB_DESC, JBI_INSTRUCTION, JBI_TURRET, JBI_SPEED, JBI_FEED, JBI_PLUNGE, JBI_GAUGE_X, JBI_GAUGE_Y, JBI_GAUGE_Z, JBI_TURRET_POSITION, JBI_INSTRUCTION_DESC, JBI_COMMENT, JBI_TIME)
SELECT M.[Job], M.[Instruction], M.[Turret], M.[Speed], M.[Feed], M.[Plunge], M.[Gauge X], M.[Gauge Y], M.[Gauge Z], M.[Turret Position], M.[Description], M.[Comment], M.[Time]
FROM OPENROWSET('Microsoft.Jet.OLEDB.4.0', $(MDB_JBI_PATH); 'Admin'; '', 'SELECT * FROM [Job Instructions]') AS M
GO
