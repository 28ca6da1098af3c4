USE FireStat
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '3' WHERE [ParamKey] = 'db_version'
GO
