USE FireStat
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '2' WHERE [ParamKey] = 'db_version'
GO
