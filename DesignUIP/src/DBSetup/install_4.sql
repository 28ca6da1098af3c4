USE FireStat
GO
CREATE TABLE [dbo].[test_KLASE] (
	[KlasaID] [int] IDENTITY (1, 1) NOT NULL,
	[Klasa] [varchar] (50) NOT NULL,
	CONSTRAINT [PK_test_KLASE] PRIMARY KEY CLUSTERED ([KlasaID])
)
GO
CREATE TABLE [dbo].[test_KATEGORIJE] (
	[KategorijaID] [int] IDENTITY (1, 1) NOT NULL,
	[Kategorija] [varchar] (50) NOT NULL,
	[KlasaID] [int] NULL,
	CONSTRAINT [PK_test_KATEGORIJE] PRIMARY KEY CLUSTERED ([KategorijaID]),
	CONSTRAINT [FK_test_KATEGORIJE_KLASE] FOREIGN KEY ([KlasaID]) REFERENCES [dbo].[test_KLASE] ([KlasaID])
)
GO
CREATE TABLE [dbo].[test_PROIZVODI] (
	[ProizvodID] [int] IDENTITY (1, 1) NOT NULL,
	[Proizvod] [varchar] (50) NOT NULL,
	[KategorijaID] [int] NULL,
	CONSTRAINT [PK_test_PROIZVODI] PRIMARY KEY CLUSTERED ([ProizvodID]),
	CONSTRAINT [FK_test_PROIZVODI_KATEGORIJE] FOREIGN KEY ([KategorijaID]) REFERENCES [dbo].[test_KATEGORIJE] ([KategorijaID])
)
GO
-- EmisijeModule
CREATE TABLE [dbo].[quadero_EMISIJE] (
	[EmisijaID] [int] IDENTITY (1, 1) NOT NULL,
	[Naziv] [nvarchar] (100) NOT NULL,
	[Domaca] [bit] NOT NULL DEFAULT (1),
	[Pocetak] [datetime] NOT NULL,
	[Zavrsetak] [datetime] NOT NULL,
	[UrednikID] [int] NULL,
	[GlavniUrednikID] [int] NULL,
	[CompanyID] [int] NOT NULL,
	CONSTRAINT [PK_quadero_EMISIJE] PRIMARY KEY CLUSTERED ([EmisijaID]),
	CONSTRAINT [FK_quadero_EMISIJE_UREDNIK] FOREIGN KEY ([UrednikID]) REFERENCES [dbo].[quadero_SUBJEKTI] ([SubjektID]),
	CONSTRAINT [FK_quadero_EMISIJE_GLAVNIUREDNIK] FOREIGN KEY ([GlavniUrednikID]) REFERENCES [dbo].[quadero_SUBJEKTI] ([SubjektID]),
	CONSTRAINT [FK_quadero_EMISIJE_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE INDEX [IX_quadero_EMISIJE_Pocetak] ON [dbo].[quadero_EMISIJE] ([CompanyID], [Pocetak])
GO
CREATE TABLE [dbo].[quadero_DJELA_EMISIJE] (
	[RBR] [int] NOT NULL,
	[EmisijaID] [int] NOT NULL,
	[DjeloID] [int] NOT NULL,
	[Pocetak] [datetime] NOT NULL,
	[Trajanje] [int] NOT NULL,
	CONSTRAINT [PK_quadero_DJELA_EMISIJE] PRIMARY KEY CLUSTERED ([EmisijaID], [RBR]),
	CONSTRAINT [FK_quadero_DJELA_EMISIJE_EMISIJE] FOREIGN KEY ([EmisijaID]) REFERENCES [dbo].[quadero_EMISIJE] ([EmisijaID]) ON DELETE CASCADE,
	CONSTRAINT [FK_quadero_DJELA_EMISIJE_DJELA] FOREIGN KEY ([DjeloID]) REFERENCES [dbo].[quadero_DJELA] ([DjeloID])
)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Svojstva]
AS
	SELECT SvojstvoID, Kod, NazivSvojstva FROM quadero_SVOJSTVA
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Subjekti]
	@EmisijaID int
AS
	SELECT SubjektID, Prezime, Ime, ImeInicijal, UmjetnickoIme, Svojstvo FROM quadero_SUBJEKTI
	WHERE SubjektID IN (SELECT sd.SubjektID FROM quadero_SUBJEKTI_DJELA sd
			INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = sd.DjeloID WHERE de.EmisijaID = @EmisijaID)
		OR SubjektID IN (SELECT UrednikID FROM quadero_EMISIJE WHERE EmisijaID = @EmisijaID)
		OR SubjektID IN (SELECT GlavniUrednikID FROM quadero_EMISIJE WHERE EmisijaID = @EmisijaID)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Izdavaci]
	@EmisijaID int
AS
	SELECT IzdavacID, Naziv, Adresa FROM quadero_IZDAVACI
	WHERE IzdavacID IN (SELECT i.IzdavacID FROM quadero_IZDANJA i
		INNER JOIN quadero_DJELA d ON d.IzdanjeID = i.IzdanjeID
		INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = d.DjeloID WHERE de.EmisijaID = @EmisijaID)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Izdanja]
	@EmisijaID int
AS
	SELECT IzdanjeID, Naziv, KataloskiBroj, ISRC, GodinaIzdanja, IzdavacID FROM quadero_IZDANJA
	WHERE IzdanjeID IN (SELECT d.IzdanjeID FROM quadero_DJELA d
		INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = d.DjeloID WHERE de.EmisijaID = @EmisijaID)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Djela]
	@EmisijaID int
AS
	SELECT DjeloID, NazivDjela, Trajanje, Zanr, ISWC, IzdanjeID, Izvodjac, RBRDjela FROM quadero_DJELA
	WHERE DjeloID IN (SELECT DjeloID FROM quadero_DJELA_EMISIJE WHERE EmisijaID = @EmisijaID)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_SubjektiDjela]
	@EmisijaID int
AS
	SELECT SubjektID, SvojstvoID, DjeloID FROM quadero_SUBJEKTI_DJELA
	WHERE DjeloID IN (SELECT DjeloID FROM quadero_DJELA_EMISIJE WHERE EmisijaID = @EmisijaID)
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_Emisija]
	@EmisijaID int
AS
	SELECT EmisijaID, Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID, CompanyID FROM quadero_EMISIJE
	WHERE EmisijaID = @EmisijaID
GO
CREATE PROCEDURE [dbo].[quadero_GetByEmisijaID_DjelaEmisija]
	@EmisijaID int
AS
	SELECT RBR, EmisijaID, DjeloID, Pocetak, Trajanje FROM quadero_DJELA_EMISIJE
	WHERE EmisijaID = @EmisijaID
	ORDER BY RBR
GO
CREATE PROCEDURE [dbo].[quadero_GetBrowseEmisije]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	SELECT e.EmisijaID, e.Pocetak, e.Zavrsetak,
		CASE WHEN u.SubjektID IS NULL THEN e.Naziv
			ELSE e.Naziv + ' - ' + LTRIM(ISNULL(u.Ime, '') + ' ' + ISNULL(u.Prezime, '')) END AS FormatiraniNaziv
	FROM quadero_EMISIJE e
		LEFT JOIN quadero_SUBJEKTI u ON u.SubjektID = e.UrednikID
	WHERE e.CompanyID = @CompanyID AND e.Pocetak < @EndDateTime AND e.Zavrsetak > @StartDateTime
	ORDER BY e.Pocetak
GO
CREATE PROCEDURE [dbo].[quadero_DeleteEmisijeRange]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	DELETE FROM quadero_EMISIJE
	WHERE CompanyID = @CompanyID AND Pocetak >= @StartDateTime AND Pocetak < @EndDateTime
GO
CREATE PROCEDURE [dbo].[quadero_FindOrCreateUrednik]
	@Ime nvarchar(100),
	@Prezime nvarchar(100),
	@SubjektID int OUTPUT
AS
	SELECT @SubjektID = MIN(SubjektID) FROM quadero_SUBJEKTI WHERE Ime = @Ime AND Prezime = @Prezime
	IF @SubjektID IS NULL
	BEGIN
		INSERT INTO quadero_SUBJEKTI (Ime, Prezime) VALUES (@Ime, @Prezime)
		SET @SubjektID = SCOPE_IDENTITY()
	END
GO
-- the ODBC connection string of the FireOps database that the show import reads, {0} its file
INSERT INTO [dbo].[system_PARAMETERS] ([ParamKey], [ParamValue]) VALUES ('fireops_odbc', 'Driver={MDBTools};DBQ={0}')
GO
CREATE PROCEDURE [dbo].[log_GetLogHoursTypeCount]
	@StartDateTime datetime,
	@EndDateTime datetime,
	@CompanyID int
AS
	SELECT DATEADD(hour, DATEDIFF(hour, '19000101', l.PlaybackTime), '19000101') AS StartDateTime,
		ISNULL(p.OverrideType, p.Type) AS Type, COUNT(*) AS PlaybackCount
	FROM log_NormalizedLog l
		INNER JOIN log_Paths p ON p.PathID = l.PathID
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @StartDateTime AND l.PlaybackTime < @EndDateTime
	GROUP BY DATEADD(hour, DATEDIFF(hour, '19000101', l.PlaybackTime), '19000101'), ISNULL(p.OverrideType, p.Type)
GO
-- IxnoDex
CREATE TABLE [dbo].[quadero_REPORTI] (
	[ReportID] [int] IDENTITY (1, 1) NOT NULL,
	[CompanyID] [int] NOT NULL,
	[ReportMonth] [varchar] (7) NOT NULL,
	[TotalSongs] [int] NULL,
	[EditedSongs] [int] NULL,
	[CreatorID] [int] NULL,
	[Created] [datetime] NULL,
	[SenderID] [int] NULL,
	[Send] [datetime] NULL,
	[Report] [image] NULL,
	[CreatorHUZIPID] [int] NULL,
	[CreatedHUZIP] [datetime] NULL,
	[SenderHUZIPID] [int] NULL,
	[SendHUZIP] [datetime] NULL,
	[ReportHUZIP] [image] NULL,
	CONSTRAINT [PK_quadero_REPORTI] PRIMARY KEY CLUSTERED ([ReportID]),
	CONSTRAINT [UQ_quadero_REPORTI_ReportMonth] UNIQUE ([CompanyID], [ReportMonth]),
	CONSTRAINT [FK_quadero_REPORTI_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE PROCEDURE [dbo].[quadero_GetReporti]
	@CompanyID int
AS
	SELECT r.ReportID, r.CompanyID, r.ReportMonth, r.TotalSongs, r.EditedSongs,
		r.CreatorID, ISNULL(uc.Ime, uc.Login) AS CreatorName, r.Created, r.SenderID, ISNULL(us.Ime, us.Login) AS SenderName, r.Send,
		r.CreatorHUZIPID, ISNULL(uch.Ime, uch.Login) AS CreatorHUZIPName, r.CreatedHUZIP,
		r.SenderHUZIPID, ISNULL(ush.Ime, ush.Login) AS SenderHUZIPName, r.SendHUZIP
	FROM quadero_REPORTI r
		LEFT JOIN Users uc ON uc.UserID = r.CreatorID
		LEFT JOIN Users us ON us.UserID = r.SenderID
		LEFT JOIN Users uch ON uch.UserID = r.CreatorHUZIPID
		LEFT JOIN Users ush ON ush.UserID = r.SenderHUZIPID
	WHERE r.CompanyID = @CompanyID
	UNION ALL
	SELECT NULL, @CompanyID, m.ReportMonth,
		(SELECT COUNT(*) FROM quadero_DJELA_EMISIJE de INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
			WHERE e.CompanyID = @CompanyID AND CONVERT(varchar(7), e.Pocetak, 111) = m.ReportMonth),
		(SELECT COUNT(*) FROM quadero_DJELA_EMISIJE de INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
			WHERE e.CompanyID = @CompanyID AND CONVERT(varchar(7), e.Pocetak, 111) = m.ReportMonth
				AND de.DjeloID IN (SELECT DjeloID FROM quadero_SUBJEKTI_DJELA)),
		NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
	FROM (SELECT DISTINCT CONVERT(varchar(7), Pocetak, 111) AS ReportMonth FROM quadero_EMISIJE WHERE CompanyID = @CompanyID) m
GO
CREATE PROCEDURE [dbo].[quadero_GetReport]
	@ReportID int
AS
	SELECT Report FROM quadero_REPORTI WHERE ReportID = @ReportID
GO
CREATE PROCEDURE [dbo].[quadero_GetReportHUZIP]
	@ReportID int
AS
	SELECT ReportHUZIP FROM quadero_REPORTI WHERE ReportID = @ReportID
GO
CREATE PROCEDURE [dbo].[quadero_UpdateReportiRow]
	@CompanyID int,
	@ReportMonth varchar(7),
	@TotalSongs int = NULL,
	@EditedSongs int = NULL,
	@CreatorID int = NULL,
	@Created datetime = NULL,
	@SenderID int = NULL,
	@Send datetime = NULL,
	@Report image = NULL,
	@CreatorHUZIPID int = NULL,
	@CreatedHUZIP datetime = NULL,
	@SenderHUZIPID int = NULL,
	@SendHUZIP datetime = NULL,
	@ReportHUZIP image = NULL
AS
	UPDATE quadero_REPORTI SET TotalSongs = @TotalSongs, EditedSongs = @EditedSongs, CreatorID = @CreatorID, Created = @Created,
		SenderID = @SenderID, Send = @Send, Report = @Report, CreatorHUZIPID = @CreatorHUZIPID, CreatedHUZIP = @CreatedHUZIP,
		SenderHUZIPID = @SenderHUZIPID, SendHUZIP = @SendHUZIP, ReportHUZIP = @ReportHUZIP
	WHERE CompanyID = @CompanyID AND ReportMonth = @ReportMonth
	IF @@ROWCOUNT = 0
		INSERT INTO quadero_REPORTI (CompanyID, ReportMonth, TotalSongs, EditedSongs, CreatorID, Created, SenderID, Send, Report,
			CreatorHUZIPID, CreatedHUZIP, SenderHUZIPID, SendHUZIP, ReportHUZIP)
		VALUES (@CompanyID, @ReportMonth, @TotalSongs, @EditedSongs, @CreatorID, @Created, @SenderID, @Send, @Report,
			@CreatorHUZIPID, @CreatedHUZIP, @SenderHUZIPID, @SendHUZIP, @ReportHUZIP)
GO
CREATE PROCEDURE [dbo].[quadero_GetHUZIPReportData]
	@CompanyID int,
	@Mjesec int,
	@Godina int
AS
	SELECT de.Pocetak, de.DjeloID, ISNULL(d.NazivDjela, '') AS NazivDjela, ISNULL(d.Izvodjac, '') AS Izvodjac
	FROM quadero_DJELA_EMISIJE de
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
		INNER JOIN quadero_DJELA d ON d.DjeloID = de.DjeloID
	WHERE e.CompanyID = @CompanyID AND MONTH(e.Pocetak) = @Mjesec AND YEAR(e.Pocetak) = @Godina
	ORDER BY de.Pocetak
GO
CREATE PROCEDURE [dbo].[quadero_Export_Svojstva]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT SvojstvoID, Kod, NazivSvojstva FROM quadero_SVOJSTVA
GO
CREATE PROCEDURE [dbo].[quadero_Export_Subjekti]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT SubjektID, QuaderoID, Prezime, Ime, ImeInicijal, PrezimeIncijal, UmjetnickoIme FROM quadero_SUBJEKTI
	WHERE SubjektID IN (SELECT sd.SubjektID FROM quadero_SUBJEKTI_DJELA sd
			INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = sd.DjeloID
			INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
			WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak)
		OR SubjektID IN (SELECT UrednikID FROM quadero_EMISIJE WHERE CompanyID = @CompanyID AND Pocetak BETWEEN @Pocetak AND @Zavrsetak)
		OR SubjektID IN (SELECT GlavniUrednikID FROM quadero_EMISIJE WHERE CompanyID = @CompanyID AND Pocetak BETWEEN @Pocetak AND @Zavrsetak)
GO
CREATE PROCEDURE [dbo].[quadero_Export_Izdavaci]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT IzdavacID, Naziv FROM quadero_IZDAVACI
	WHERE IzdavacID IN (SELECT i.IzdavacID FROM quadero_IZDANJA i
		INNER JOIN quadero_DJELA d ON d.IzdanjeID = i.IzdanjeID
		INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = d.DjeloID
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
		WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak)
GO
CREATE PROCEDURE [dbo].[quadero_Export_Izdanja]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT IzdanjeID, Naziv, KataloskiBroj, IzdavacID, ISRC FROM quadero_IZDANJA
	WHERE IzdanjeID IN (SELECT d.IzdanjeID FROM quadero_DJELA d
		INNER JOIN quadero_DJELA_EMISIJE de ON de.DjeloID = d.DjeloID
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
		WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak)
GO
CREATE PROCEDURE [dbo].[quadero_Export_Djela]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT DjeloID, QuaderoID, NazivDjela, Trajanje, Zanr, ISWC, IzdanjeID FROM quadero_DJELA
	WHERE DjeloID IN (SELECT de.DjeloID FROM quadero_DJELA_EMISIJE de
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
		WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak)
GO
CREATE PROCEDURE [dbo].[quadero_Export_SubjektiDjela]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT SubjektID, SvojstvoID, DjeloID FROM quadero_SUBJEKTI_DJELA
	WHERE DjeloID IN (SELECT de.DjeloID FROM quadero_DJELA_EMISIJE de
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
		WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak)
GO
CREATE PROCEDURE [dbo].[quadero_Export_Emisije]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT EmisijaID, Naziv, Domaca, Pocetak, Zavrsetak, UrednikID, GlavniUrednikID FROM quadero_EMISIJE
	WHERE CompanyID = @CompanyID AND Pocetak BETWEEN @Pocetak AND @Zavrsetak
	ORDER BY Pocetak
GO
CREATE PROCEDURE [dbo].[quadero_Export_DjelaEmisije]
	@CompanyID int,
	@Pocetak datetime,
	@Zavrsetak datetime
AS
	SELECT de.EmisijaID, de.DjeloID, de.Pocetak, de.Trajanje FROM quadero_DJELA_EMISIJE de
		INNER JOIN quadero_EMISIJE e ON e.EmisijaID = de.EmisijaID
	WHERE e.CompanyID = @CompanyID AND e.Pocetak BETWEEN @Pocetak AND @Zavrsetak
	ORDER BY de.EmisijaID, de.RBR
GO
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_adresa', 'Ulica 1, Zagreb')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_pravna_osoba', 'Radio stanica d.o.o.')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_prijavitelj', 'Urednik programa')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_to', 'quadero@localhost')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_subject', 'Izvjestaj QUADERO %RADIO% %MJESEC%')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_message', 'U privitku je izvjestaj postaje %RADIO% za mjesec %MJESEC%. Prijavitelj: %KORISNIK%')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_display', 'Radio stanica')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_reply', 'radio@localhost')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_to', 'huzip@localhost')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_subject', 'Izvjestaj HUZIP %RADIO% %MJESEC%')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_message', 'U privitku je izvjestaj postaje %RADIO% za mjesec %MJESEC%. Prijavitelj: %KORISNIK%')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_from', 'radio@localhost')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_display', 'Radio stanica')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'huzip_mail_reply', 'radio@localhost')
GO
-- IzvjestajiModule
-- Airplay is a played log line (EventType 200) of a song in the catalogue (same title and performer).
CREATE VIEW [dbo].[report_IZVODJENJA] AS
	SELECT l.CompanyID, l.PlaybackTime, d.DjeloID
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
		INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
	WHERE l.EventType = 200
GO
-- The reports count the airplay from the first day of the period to the end of its last day;
-- @Granulacija 0 month, 1 week (from Monday), 2 day.
CREATE PROCEDURE [dbo].[report_GetTopListaPoNaslovu]
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Top int
AS
	SELECT TOP (@Top) ROW_NUMBER() OVER (ORDER BY COUNT(*) DESC, d.NazivDjela) AS Rbr, d.NazivDjela, d.Izvodjac,
		COUNT(*) AS BrojIzvodjenja, d.DjeloID
	FROM report_IZVODJENJA l
		INNER JOIN quadero_DJELA d ON d.DjeloID = l.DjeloID
	WHERE l.CompanyID = @CompanyID AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
	GROUP BY d.DjeloID, d.NazivDjela, d.Izvodjac
	ORDER BY Rbr
GO
CREATE PROCEDURE [dbo].[report_GetTopListaPoAutoru]
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Top int,
	@TipAutoraID int
AS
	SELECT TOP (@Top) ROW_NUMBER() OVER (ORDER BY COUNT(*) DESC, s.Prezime, s.Ime) AS Rbr,
		LTRIM(RTRIM(ISNULL(s.Prezime, '') + ' ' + ISNULL(s.Ime, '')) + ISNULL(' (' + s.UmjetnickoIme + ')', '')) AS Naziv, COUNT(*) AS BrojIzvodjenja, s.SubjektID
	FROM report_IZVODJENJA l
		INNER JOIN quadero_DJELA d ON d.DjeloID = l.DjeloID
		INNER JOIN quadero_SUBJEKTI_DJELA sd ON sd.DjeloID = d.DjeloID AND sd.SvojstvoID = @TipAutoraID
		INNER JOIN quadero_SUBJEKTI s ON s.SubjektID = sd.SubjektID
	WHERE l.CompanyID = @CompanyID AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
	GROUP BY s.SubjektID, s.Prezime, s.Ime, s.UmjetnickoIme
	ORDER BY Rbr
GO
CREATE PROCEDURE [dbo].[report_GetEmitiranjaSinglePoNaslovu]
	@DjeloID int,
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Granulacija int
AS
	SELECT x.Datum, COUNT(*) AS BrojIzvodjenja
	FROM (
		SELECT CASE @Granulacija
			WHEN 0 THEN DATEADD(month, DATEDIFF(month, '19000101', l.PlaybackTime), '19000101')
			WHEN 1 THEN DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime) / 7 * 7, '19000101')
			ELSE DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime), '19000101') END AS Datum
		FROM report_IZVODJENJA l
		WHERE l.CompanyID = @CompanyID AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo) AND l.DjeloID = @DjeloID) x
	GROUP BY x.Datum
	ORDER BY x.Datum
GO
CREATE PROCEDURE [dbo].[report_GetEmitiranjaSinglePoAutoru]
	@AutorID int,
	@TipAutoraID int,
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Granulacija int
AS
	SELECT x.Datum, COUNT(*) AS BrojIzvodjenja
	FROM (
		SELECT CASE @Granulacija
			WHEN 0 THEN DATEADD(month, DATEDIFF(month, '19000101', l.PlaybackTime), '19000101')
			WHEN 1 THEN DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime) / 7 * 7, '19000101')
			ELSE DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime), '19000101') END AS Datum
		FROM report_IZVODJENJA l
			INNER JOIN quadero_SUBJEKTI_DJELA sd ON sd.DjeloID = l.DjeloID AND sd.SubjektID = @AutorID AND sd.SvojstvoID = @TipAutoraID
		WHERE l.CompanyID = @CompanyID AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)) x
	GROUP BY x.Datum
	ORDER BY x.Datum
GO
-- the songs played during the company's shows of the editor; @TipUrednika 0 editor, 1 chief editor, 2 both
CREATE PROCEDURE [dbo].[report_GetEmitiranjaSinglePoUredniku]
	@TipUrednika int,
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Granulacija int,
	@UrednikID int
AS
	SELECT x.Datum, COUNT(*) AS BrojIzvodjenja,
		(SELECT LTRIM(RTRIM(ISNULL(s.Prezime, '') + ' ' + ISNULL(s.Ime, '')) + ISNULL(' (' + s.UmjetnickoIme + ')', '')) FROM quadero_SUBJEKTI s WHERE s.SubjektID = @UrednikID) AS Urednik
	FROM (
		SELECT CASE @Granulacija
			WHEN 0 THEN DATEADD(month, DATEDIFF(month, '19000101', l.PlaybackTime), '19000101')
			WHEN 1 THEN DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime) / 7 * 7, '19000101')
			ELSE DATEADD(day, DATEDIFF(day, '19000101', l.PlaybackTime), '19000101') END AS Datum
		FROM report_IZVODJENJA l
		WHERE l.CompanyID = @CompanyID AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
			AND EXISTS (SELECT * FROM quadero_EMISIJE e WHERE e.CompanyID = @CompanyID
				AND l.PlaybackTime >= e.Pocetak AND l.PlaybackTime < e.Zavrsetak
				AND ((@TipUrednika <> 1 AND e.UrednikID = @UrednikID) OR (@TipUrednika <> 0 AND e.GlavniUrednikID = @UrednikID)))) x
	GROUP BY x.Datum
	ORDER BY x.Datum
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '4' WHERE [ParamKey] = 'db_version'
GO
