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
-- 009_IzvjestajiModule
-- Airplay is a played log line (EventType 200) of a song in the catalogue (same title and performer),
-- from the first day of the period to the end of its last day; @Granulacija 0 month, 1 week (from
-- Monday), 2 day.
CREATE PROCEDURE [dbo].[report_GetTopListaPoNaslovu]
	@CompanyID int,
	@DatumOd datetime,
	@DatumDo datetime,
	@Top int
AS
	SELECT TOP (@Top) ROW_NUMBER() OVER (ORDER BY COUNT(*) DESC, d.NazivDjela) AS Rbr, d.NazivDjela, d.Izvodjac,
		COUNT(*) AS BrojIzvodjenja, d.DjeloID
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
		INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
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
	FROM log_NormalizedLog l
		INNER JOIN log_Titles t ON t.TitleID = l.TitleID
		LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
		INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
		INNER JOIN quadero_SUBJEKTI_DJELA sd ON sd.DjeloID = d.DjeloID AND sd.SvojstvoID = @TipAutoraID
		INNER JOIN quadero_SUBJEKTI s ON s.SubjektID = sd.SubjektID
	WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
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
		FROM log_NormalizedLog l
			INNER JOIN log_Titles t ON t.TitleID = l.TitleID
			LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
			INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
		WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo) AND d.DjeloID = @DjeloID) x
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
		FROM log_NormalizedLog l
			INNER JOIN log_Titles t ON t.TitleID = l.TitleID
			LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
			INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
			INNER JOIN quadero_SUBJEKTI_DJELA sd ON sd.DjeloID = d.DjeloID AND sd.SubjektID = @AutorID AND sd.SvojstvoID = @TipAutoraID
		WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)) x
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
		FROM log_NormalizedLog l
			INNER JOIN log_Titles t ON t.TitleID = l.TitleID
			LEFT JOIN log_Performers pf ON pf.PerformerID = l.PerformerID
			INNER JOIN quadero_DJELA d ON d.NazivDjela = t.Title AND ISNULL(d.Izvodjac, '') = ISNULL(pf.Performer, '')
		WHERE l.CompanyID = @CompanyID AND l.EventType = 200 AND l.PlaybackTime >= @DatumOd AND l.PlaybackTime < DATEADD(day, 1, @DatumDo)
			AND EXISTS (SELECT * FROM quadero_EMISIJE e WHERE e.CompanyID = @CompanyID
				AND l.PlaybackTime >= e.Pocetak AND l.PlaybackTime < e.Zavrsetak
				AND ((@TipUrednika <> 1 AND e.UrednikID = @UrednikID) OR (@TipUrednika <> 0 AND e.GlavniUrednikID = @UrednikID)))) x
	GROUP BY x.Datum
	ORDER BY x.Datum
GO
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '4' WHERE [ParamKey] = 'db_version'
GO
