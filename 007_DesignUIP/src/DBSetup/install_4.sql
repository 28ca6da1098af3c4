USE FireStat
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '4' WHERE [ParamKey] = 'db_version'
GO
