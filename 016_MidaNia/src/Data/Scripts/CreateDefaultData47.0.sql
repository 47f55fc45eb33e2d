-- Loads the built-in default data into the MidaNia database $(DB_NAME) at schema 47.0: the
-- "<All Kit>" job that holds every mounting, which TsDbXmlImporter also fills.
USE [$(DB_NAME)]
GO
INSERT INTO TS_JOB (JOB_JOB_DESCRIPTION, JOB_PREDEFINED_TOOLING, JOB_VISIBILITY, JOB_TURRET_WARNING)
VALUES ('<All Kit>', 0, 1, 1)
GO
