USE FireStat
GO
CREATE TABLE [dbo].[log_PlayItemTypes] (
	[PlayItemTypeID] [int] IDENTITY (1, 1) NOT NULL,
	[Code] [nvarchar] (10) NOT NULL,
	[Naziv] [nvarchar] (50) NOT NULL,
	[Ikona] [image] NULL,
	[Boja] [int] NULL,
	CONSTRAINT [PK_log_PlayItemTypes] PRIMARY KEY CLUSTERED ([PlayItemTypeID]),
	CONSTRAINT [UQ_log_PlayItemTypes_Code] UNIQUE ([Code]),
	CONSTRAINT [UQ_log_PlayItemTypes_Naziv] UNIQUE ([Naziv])
)
GO
CREATE TABLE [dbo].[log_Titles] (
	[TitleID] [int] IDENTITY (1, 1) NOT NULL,
	[Title] [nvarchar] (255) NOT NULL,
	CONSTRAINT [PK_log_Titles] PRIMARY KEY CLUSTERED ([TitleID])
)
GO
CREATE TABLE [dbo].[log_Performers] (
	[PerformerID] [int] IDENTITY (1, 1) NOT NULL,
	[Performer] [nvarchar] (255) NOT NULL,
	CONSTRAINT [PK_log_Performers] PRIMARY KEY CLUSTERED ([PerformerID])
)
GO
CREATE TABLE [dbo].[log_Paths] (
	[PathID] [int] IDENTITY (1, 1) NOT NULL,
	[CompanyID] [int] NOT NULL,
	[Path] [nvarchar] (260) NOT NULL,
	[Type] [nvarchar] (10) NOT NULL DEFAULT (' '),
	[OverrideType] [nvarchar] (10) NULL,
	CONSTRAINT [PK_log_Paths] PRIMARY KEY CLUSTERED ([PathID]),
	CONSTRAINT [FK_log_Paths_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE TABLE [dbo].[log_TypePaths] (
	[CompanyID] [int] NOT NULL,
	[Path] [nvarchar] (260) NOT NULL,
	[Type] [nvarchar] (10) NOT NULL,
	CONSTRAINT [PK_log_TypePaths] PRIMARY KEY CLUSTERED ([CompanyID], [Path]),
	CONSTRAINT [FK_log_TypePaths_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE TABLE [dbo].[log_ImportedFiles] (
	[CompanyID] [int] NOT NULL,
	[FileName] [nvarchar] (260) NOT NULL,
	[Lines] [int] NOT NULL,
	[ImportTime] [datetime] NOT NULL,
	CONSTRAINT [PK_log_ImportedFiles] PRIMARY KEY CLUSTERED ([CompanyID], [FileName]),
	CONSTRAINT [FK_log_ImportedFiles_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE TABLE [dbo].[log_NormalizedLog] (
	[NormalizedLogID] [int] IDENTITY (1, 1) NOT NULL,
	[CompanyID] [int] NOT NULL,
	[TitleID] [int] NOT NULL,
	[PerformerID] [int] NULL,
	[PathID] [int] NOT NULL,
	[PlaybackTime] [datetime] NOT NULL,
	[Length] [int] NOT NULL,
	[EventType] [int] NOT NULL,
	[ErrorType] [int] NULL,
	CONSTRAINT [PK_log_NormalizedLog] PRIMARY KEY CLUSTERED ([NormalizedLogID]),
	CONSTRAINT [FK_log_NormalizedLog_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID]),
	CONSTRAINT [FK_log_NormalizedLog_Titles] FOREIGN KEY ([TitleID]) REFERENCES [dbo].[log_Titles] ([TitleID]),
	CONSTRAINT [FK_log_NormalizedLog_Performers] FOREIGN KEY ([PerformerID]) REFERENCES [dbo].[log_Performers] ([PerformerID]),
	CONSTRAINT [FK_log_NormalizedLog_Paths] FOREIGN KEY ([PathID]) REFERENCES [dbo].[log_Paths] ([PathID])
)
GO
CREATE INDEX [IX_log_NormalizedLog_PlaybackTime] ON [dbo].[log_NormalizedLog] ([CompanyID], [PlaybackTime])
GO
CREATE PROCEDURE [dbo].[log_ImportItem]
	@CompanyID int,
	@PlaybackTime datetime,
	@EventType int,
	@ErrorType int = NULL,
	@Length int,
	@Path nvarchar(260),
	@Performer nvarchar(255) = NULL,
	@Title nvarchar(255)
AS
	DECLARE @TitleID int, @PerformerID int, @PathID int
	SELECT @TitleID = TitleID FROM log_Titles WHERE Title = @Title
	IF @TitleID IS NULL
	BEGIN
		INSERT INTO log_Titles (Title) VALUES (@Title)
		SET @TitleID = SCOPE_IDENTITY()
	END
	IF @Performer IS NOT NULL
	BEGIN
		SELECT @PerformerID = PerformerID FROM log_Performers WHERE Performer = @Performer
		IF @PerformerID IS NULL
		BEGIN
			INSERT INTO log_Performers (Performer) VALUES (@Performer)
			SET @PerformerID = SCOPE_IDENTITY()
		END
	END
	SELECT @PathID = PathID FROM log_Paths WHERE CompanyID = @CompanyID AND Path = @Path
	IF @PathID IS NULL
	BEGIN
		INSERT INTO log_Paths (CompanyID, Path) VALUES (@CompanyID, @Path)
		SET @PathID = SCOPE_IDENTITY()
	END
	INSERT INTO log_NormalizedLog (CompanyID, TitleID, PerformerID, PathID, PlaybackTime, Length, EventType, ErrorType)
		VALUES (@CompanyID, @TitleID, @PerformerID, @PathID, @PlaybackTime, @Length, @EventType, @ErrorType)
GO
CREATE PROCEDURE [dbo].[log_UpdatePathTypes]
	@CompanyID int
AS
	UPDATE log_Paths SET Type = ISNULL((SELECT TOP 1 tp.Type FROM log_TypePaths tp
		WHERE tp.CompanyID = log_Paths.CompanyID AND LEFT(log_Paths.Path, LEN(tp.Path)) = tp.Path
		ORDER BY LEN(tp.Path) DESC), ' ')
	WHERE CompanyID = @CompanyID
GO
CREATE PROCEDURE [dbo].[log_GetBrowsePlayLog]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int,
	@Type nvarchar(10) = NULL
AS
	SELECT l.NormalizedLogID, l.CompanyID, l.TitleID, l.PerformerID, l.PathID, l.PlaybackTime, l.Length,
		p.Path, pf.Performer, t.Title, ISNULL(p.OverrideType, p.Type) AS Type, pit.Naziv AS TypeText
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
		LEFT JOIN log_PlayItemTypes pit ON pit.Code = ISNULL(p.OverrideType, p.Type)
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
		AND (@Type IS NULL OR ISNULL(p.OverrideType, p.Type) = @Type)
	ORDER BY l.PlaybackTime
GO
CREATE PROCEDURE [dbo].[log_GetFolderPlayList]
	@CompanyID int,
	@Folder nvarchar(260)
AS
	SELECT p.Path AS Putanja, t.Title AS Naslov, pf.Performer AS [Izvođač], ISNULL(p.OverrideType, p.Type) AS Tip,
		COUNT(*) AS Emitiranja, MAX(l.PlaybackTime) AS [Zadnje emitiranje]
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND LEFT(p.Path, LEN(@Folder)) = @Folder
	GROUP BY p.Path, t.Title, pf.Performer, p.OverrideType, p.Type
	ORDER BY p.Path
GO
CREATE PROCEDURE [dbo].[log_GetLogHours]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	SELECT DATEADD(hour, DATEDIFF(hour, '19000101', PlaybackTime), '19000101') AS StartDateTime, COUNT(*) AS PlaybackCount
	FROM log_NormalizedLog
	WHERE CompanyID = @CompanyID AND EventType = 200 AND PlaybackTime >= @StartDateTime AND PlaybackTime < @EndDateTime
	GROUP BY DATEADD(hour, DATEDIFF(hour, '19000101', PlaybackTime), '19000101')
	ORDER BY StartDateTime
GO
CREATE PROCEDURE [dbo].[log_CreateDjelaFromLog]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	INSERT INTO quadero_DJELA (NazivDjela, Izvodjac, Trajanje)
	SELECT t.Title, pf.Performer, MAX(l.Length)
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
		AND ISNULL(p.OverrideType, p.Type) = 'P'
		AND NOT EXISTS (SELECT * FROM quadero_DJELA d WHERE d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, ''))
	GROUP BY t.Title, pf.Performer
GO
CREATE PROCEDURE [dbo].[log_CreateEmisijaFromLog]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int,
	@Name nvarchar(100),
	@UrednikID int = NULL,
	@GlavniUrednikID int = NULL,
	@EmisijaID int OUTPUT
AS
	INSERT INTO quadero_EMISIJE (Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID)
		VALUES (@Name, 0, @StartDateTime, @EndDateTime, @UrednikID, @GlavniUrednikID, @CompanyID)
	SET @EmisijaID = SCOPE_IDENTITY()
	INSERT INTO quadero_DJELA_EMISIJE (RBR, EmisijaID, DjeloID, Pocetak, Trajanje)
	SELECT ROW_NUMBER() OVER (ORDER BY l.PlaybackTime, l.NormalizedLogID), @EmisijaID,
		(SELECT MIN(d.DjeloID) FROM quadero_DJELA d WHERE d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')),
		l.PlaybackTime, l.Length
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
		AND ISNULL(p.OverrideType, p.Type) = 'P'
		AND EXISTS (SELECT * FROM quadero_DJELA d WHERE d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, ''))
GO
CREATE PROCEDURE [dbo].[quadero_GetDjelaForCleaning]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	SELECT DISTINCT d.DjeloID, d.NazivDjela, d.Izvodjac, d.Trajanje
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
		INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
	ORDER BY d.NazivDjela
GO
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES ('P', 'Pjesma', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF00578B2E0000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -13726889)
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES ('R', 'Reklama', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF003C14DC0000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -2354116)
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES ('J', 'Jingl', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF00008CFF0000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -29696)
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES ('V', 'Vijesti', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF00E169410000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -12490271)
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES ('O', 'Ostalo', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF008080800000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -8355712)
INSERT INTO [dbo].[log_PlayItemTypes] ([Code], [Naziv], [Ikona], [Boja]) VALUES (' ', 'Bez tipa', 0x424D7E000000000000003E000000280000001000000010000000010001000000000040000000130B0000130B00000200000000000000FFFFFF00C0C0C00000000000000000003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00003FFC00000000000000000000, -4144960)
INSERT INTO [dbo].[system_PARAMETERS] ([ParamKey], [ParamValue]) VALUES ('log_auto_import', '0')
INSERT INTO [dbo].[system_PARAMETERS] ([ParamKey], [ParamValue]) VALUES ('log_last_auto_import', '2000-01-01')
GO
-- ReklameModule
CREATE TABLE [dbo].[reklame_AGENCIJE] (
	[AgencyID] [int] IDENTITY (1, 1) NOT NULL,
	[Agency] [nvarchar] (100) NOT NULL,
	CONSTRAINT [PK_reklame_AGENCIJE] PRIMARY KEY CLUSTERED ([AgencyID])
)
GO
CREATE TABLE [dbo].[reklame_KLIJENTI] (
	[ClientID] [int] IDENTITY (1, 1) NOT NULL,
	[ClientName] [nvarchar] (100) NOT NULL,
	CONSTRAINT [PK_reklame_KLIJENTI] PRIMARY KEY CLUSTERED ([ClientID])
)
GO
CREATE TABLE [dbo].[reklame_SPOTOVI] (
	[SpotID] [int] IDENTITY (1, 1) NOT NULL,
	[SpotTitle] [nvarchar] (255) NOT NULL,
	[SpotDuration] [int] NOT NULL DEFAULT (0),
	[ClientID] [int] NULL,
	[AgencyID] [int] NULL,
	CONSTRAINT [PK_reklame_SPOTOVI] PRIMARY KEY CLUSTERED ([SpotID]),
	CONSTRAINT [FK_reklame_SPOTOVI_KLIJENTI] FOREIGN KEY ([ClientID]) REFERENCES [dbo].[reklame_KLIJENTI] ([ClientID]),
	CONSTRAINT [FK_reklame_SPOTOVI_AGENCIJE] FOREIGN KEY ([AgencyID]) REFERENCES [dbo].[reklame_AGENCIJE] ([AgencyID])
)
GO
CREATE PROCEDURE [dbo].[reklame_GetBrowseSpotovi]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int,
	@SpotID int,
	@AgencyID int,
	@ClientID int
AS
	SELECT l.CompanyID, l.PlaybackTime, l.Length, s.SpotID, s.SpotTitle, s.SpotDuration, s.ClientID, s.AgencyID,
		k.ClientName, a.Agency
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
		INNER JOIN reklame_SPOTOVI s ON s.SpotTitle = t.Title
		LEFT JOIN reklame_KLIJENTI k ON k.ClientID = s.ClientID
		LEFT JOIN reklame_AGENCIJE a ON a.AgencyID = s.AgencyID
	WHERE l.EventType = 200 AND ISNULL(p.OverrideType, p.Type) = 'R'
		AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
		AND (@CompanyID = -1 OR l.CompanyID = @CompanyID)
		AND (@SpotID = -1 OR s.SpotID = @SpotID)
		AND (@AgencyID = -1 OR s.AgencyID = @AgencyID)
		AND (@ClientID = -1 OR s.ClientID = @ClientID)
	ORDER BY l.PlaybackTime
GO
CREATE PROCEDURE [dbo].[reklame_GetSpotoviIzLogova]
AS
	SELECT t.Title AS SpotTitle, MAX(l.Length) AS SpotDuration
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		INNER JOIN log_Paths p ON p.PathID = l.PathID
	WHERE l.EventType = 200 AND ISNULL(p.OverrideType, p.Type) = 'R'
		AND NOT EXISTS (SELECT * FROM reklame_SPOTOVI s WHERE s.SpotTitle = t.Title)
	GROUP BY t.Title
	ORDER BY t.Title
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '3' WHERE [ParamKey] = 'db_version'
GO
