USE FireStat
GO
CREATE TABLE [dbo].[quadero_SVOJSTVA] (
	[SvojstvoID] [int] IDENTITY (1, 1) NOT NULL,
	[Kod] [varchar] (10) NOT NULL,
	[NazivSvojstva] [nvarchar] (100) NOT NULL,
	CONSTRAINT [PK_quadero_SVOJSTVA] PRIMARY KEY CLUSTERED ([SvojstvoID])
)
GO
CREATE TABLE [dbo].[quadero_SUBJEKTI] (
	[SubjektID] [int] IDENTITY (1, 1) NOT NULL,
	[QuaderoID] [int] NULL,
	[Prezime] [nvarchar] (100) NULL,
	[Ime] [nvarchar] (100) NULL,
	[ImeInicijal] [nvarchar] (10) NULL,
	[PrezimeIncijal] [nvarchar] (10) NULL,
	[UmjetnickoIme] [nvarchar] (100) NULL,
	[Svojstvo] [int] NULL,
	CONSTRAINT [PK_quadero_SUBJEKTI] PRIMARY KEY CLUSTERED ([SubjektID]),
	CONSTRAINT [FK_quadero_SUBJEKTI_SVOJSTVA] FOREIGN KEY ([Svojstvo]) REFERENCES [dbo].[quadero_SVOJSTVA] ([SvojstvoID])
)
GO
CREATE TABLE [dbo].[quadero_IZDAVACI] (
	[IzdavacID] [int] IDENTITY (1, 1) NOT NULL,
	[Naziv] [nvarchar] (255) NULL,
	[Adresa] [nvarchar] (255) NULL,
	CONSTRAINT [PK_quadero_IZDAVACI] PRIMARY KEY CLUSTERED ([IzdavacID])
)
GO
CREATE TABLE [dbo].[quadero_IZDANJA] (
	[IzdanjeID] [int] IDENTITY (1, 1) NOT NULL,
	[Naziv] [nvarchar] (255) NULL,
	[KataloskiBroj] [nvarchar] (50) NULL,
	[ISRC] [nvarchar] (50) NULL,
	[GodinaIzdanja] [nvarchar] (10) NULL,
	[IzdavacID] [int] NULL,
	CONSTRAINT [PK_quadero_IZDANJA] PRIMARY KEY CLUSTERED ([IzdanjeID]),
	CONSTRAINT [FK_quadero_IZDANJA_IZDAVACI] FOREIGN KEY ([IzdavacID]) REFERENCES [dbo].[quadero_IZDAVACI] ([IzdavacID])
)
GO
CREATE TABLE [dbo].[quadero_DJELA] (
	[DjeloID] [int] IDENTITY (1, 1) NOT NULL,
	[QuaderoID] [int] NULL,
	[NazivDjela] [nvarchar] (255) NULL,
	[Trajanje] [int] NOT NULL DEFAULT (0),
	[Zanr] [nvarchar] (50) NULL,
	[ISWC] [nvarchar] (50) NULL,
	[IzdanjeID] [int] NULL,
	[Izvodjac] [nvarchar] (255) NULL,
	[RBRDjela] [int] NULL,
	CONSTRAINT [PK_quadero_DJELA] PRIMARY KEY CLUSTERED ([DjeloID]),
	CONSTRAINT [FK_quadero_DJELA_IZDANJA] FOREIGN KEY ([IzdanjeID]) REFERENCES [dbo].[quadero_IZDANJA] ([IzdanjeID])
)
GO
CREATE TABLE [dbo].[quadero_SUBJEKTI_DJELA] (
	[SubjektID] [int] NOT NULL,
	[SvojstvoID] [int] NOT NULL,
	[DjeloID] [int] NOT NULL,
	CONSTRAINT [PK_quadero_SUBJEKTI_DJELA] PRIMARY KEY CLUSTERED ([SubjektID], [SvojstvoID], [DjeloID]),
	CONSTRAINT [FK_quadero_SUBJEKTI_DJELA_SUBJEKTI] FOREIGN KEY ([SubjektID]) REFERENCES [dbo].[quadero_SUBJEKTI] ([SubjektID]),
	CONSTRAINT [FK_quadero_SUBJEKTI_DJELA_SVOJSTVA] FOREIGN KEY ([SvojstvoID]) REFERENCES [dbo].[quadero_SVOJSTVA] ([SvojstvoID]),
	CONSTRAINT [FK_quadero_SUBJEKTI_DJELA_DJELA] FOREIGN KEY ([DjeloID]) REFERENCES [dbo].[quadero_DJELA] ([DjeloID]) ON DELETE CASCADE
)
GO
CREATE VIEW [dbo].[quadero_SVOJSTVA_USAGE] AS
	SELECT v.SvojstvoID, v.Kod, v.NazivSvojstva,
		(SELECT COUNT(*) FROM quadero_SUBJEKTI_DJELA sd WHERE sd.SvojstvoID = v.SvojstvoID) +
		(SELECT COUNT(*) FROM quadero_SUBJEKTI s WHERE s.Svojstvo = v.SvojstvoID) AS UsageCount
	FROM quadero_SVOJSTVA v
GO
CREATE PROCEDURE [dbo].[quadero_MergeSubjekti]
	@SubjektID int,
	@DuplikatID int
AS
	DELETE FROM quadero_SUBJEKTI_DJELA WHERE SubjektID = @DuplikatID AND EXISTS (SELECT * FROM quadero_SUBJEKTI_DJELA sd
		WHERE sd.SubjektID = @SubjektID AND sd.SvojstvoID = quadero_SUBJEKTI_DJELA.SvojstvoID AND sd.DjeloID = quadero_SUBJEKTI_DJELA.DjeloID)
	UPDATE quadero_SUBJEKTI_DJELA SET SubjektID = @SubjektID WHERE SubjektID = @DuplikatID
	UPDATE quadero_EMISIJE SET UrednikID = @SubjektID WHERE UrednikID = @DuplikatID
	UPDATE quadero_EMISIJE SET GlavniUrednikID = @SubjektID WHERE GlavniUrednikID = @DuplikatID
	DELETE FROM quadero_SUBJEKTI WHERE SubjektID = @DuplikatID
GO
INSERT INTO [dbo].[quadero_SVOJSTVA] ([Kod], [NazivSvojstva]) VALUES ('C', 'Skladatelj')
INSERT INTO [dbo].[quadero_SVOJSTVA] ([Kod], [NazivSvojstva]) VALUES ('A', 'Autor teksta')
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '2' WHERE [ParamKey] = 'db_version'
GO
