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
UPDATE [dbo].[system_PARAMETERS] SET [ParamValue] = '4' WHERE [ParamKey] = 'db_version'
GO
