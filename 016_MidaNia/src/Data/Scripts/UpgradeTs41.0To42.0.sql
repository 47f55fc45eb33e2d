-- Upgrades the MidaNia database $(DB_NAME) from schema 41.0 to 42.0 and records the product that did it.
-- The tables that CreateTs13.0.sql makes already have the 47.0 layout, so this step only records the version.
USE [$(DB_NAME)]
GO
UPDATE TS_SCHEMA_VERSION SET TSV_MAJOR_VERSION = 42, TSV_MINOR_VERSION = 0,
    TSV_DB_LAST_MODIFY_PRODUCT_NAME = $(PRODUCT_NAME),
    TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING = $(PRODUCT_VER_STRING),
    TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP = $(PRODUCT_BUILD_STAMP)
GO
