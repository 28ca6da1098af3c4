CREATE DATABASE FireStat
GO
USE FireStat
GO
CREATE TABLE [dbo].[system_PARAMETERS] (
	[ParamKey] [varchar] (50) NOT NULL,
	[ParamValue] [nvarchar] (255) NULL,
	CONSTRAINT [PK_system_PARAMETERS] PRIMARY KEY CLUSTERED ([ParamKey])
)
GO
CREATE TABLE [dbo].[master_company] (
	[CompanyID] [int] IDENTITY (1, 1) NOT NULL,
	[CompanyName] [nvarchar] (100) NOT NULL,
	CONSTRAINT [PK_master_company] PRIMARY KEY CLUSTERED ([CompanyID])
)
GO
CREATE TABLE [dbo].[master_company_parameters] (
	[CompanyID] [int] NOT NULL,
	[ParamKey] [varchar] (50) NOT NULL,
	[ParamValue] [nvarchar] (1000) NULL,
	CONSTRAINT [PK_master_company_parameters] PRIMARY KEY CLUSTERED ([CompanyID], [ParamKey]),
	CONSTRAINT [FK_master_company_parameters_company] FOREIGN KEY ([CompanyID]) REFERENCES [dbo].[master_company] ([CompanyID])
)
GO
CREATE TABLE [dbo].[Groups] (
	[GroupID] [int] IDENTITY (1, 1) NOT NULL,
	[GroupName] [nvarchar] (50) NOT NULL,
	[Description] [nvarchar] (255) NULL,
	CONSTRAINT [PK_Groups] PRIMARY KEY CLUSTERED ([GroupID])
)
GO
CREATE TABLE [dbo].[Keys] (
	[KeyID] [int] IDENTITY (1, 1) NOT NULL,
	[Name] [varchar] (50) NOT NULL,
	[Description] [nvarchar] (255) NULL,
	CONSTRAINT [PK_Keys] PRIMARY KEY CLUSTERED ([KeyID]),
	CONSTRAINT [UQ_Keys_Name] UNIQUE ([Name])
)
GO
CREATE TABLE [dbo].[Users] (
	[UserID] [int] IDENTITY (1, 1) NOT NULL,
	[Login] [nvarchar] (50) NOT NULL,
	[Ime] [nvarchar] (100) NULL,
	[Password] [nvarchar] (50) NULL,
	[Credits] [int] NULL,
	[Cookie] [nvarchar] (100) NULL,
	[PrimaryGroupID] [int] NULL,
	CONSTRAINT [PK_Users] PRIMARY KEY CLUSTERED ([UserID]),
	CONSTRAINT [UQ_Users_Login] UNIQUE ([Login]),
	CONSTRAINT [FK_Users_Groups] FOREIGN KEY ([PrimaryGroupID]) REFERENCES [dbo].[Groups] ([GroupID])
)
GO
CREATE TABLE [dbo].[UserGroups] (
	[UserID] [int] NOT NULL,
	[GroupID] [int] NOT NULL,
	CONSTRAINT [PK_UserGroups] PRIMARY KEY CLUSTERED ([UserID], [GroupID]),
	CONSTRAINT [FK_UserGroups_Users] FOREIGN KEY ([UserID]) REFERENCES [dbo].[Users] ([UserID]) ON DELETE CASCADE,
	CONSTRAINT [FK_UserGroups_Groups] FOREIGN KEY ([GroupID]) REFERENCES [dbo].[Groups] ([GroupID]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[KeyRing] (
	[UserID] [int] NOT NULL,
	[KeyID] [int] NOT NULL,
	CONSTRAINT [PK_KeyRing] PRIMARY KEY CLUSTERED ([UserID], [KeyID]),
	CONSTRAINT [FK_KeyRing_Users] FOREIGN KEY ([UserID]) REFERENCES [dbo].[Users] ([UserID]) ON DELETE CASCADE,
	CONSTRAINT [FK_KeyRing_Keys] FOREIGN KEY ([KeyID]) REFERENCES [dbo].[Keys] ([KeyID]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[DenyKeyring] (
	[UserID] [int] NOT NULL,
	[KeyID] [int] NOT NULL,
	CONSTRAINT [PK_DenyKeyring] PRIMARY KEY CLUSTERED ([UserID], [KeyID]),
	CONSTRAINT [FK_DenyKeyring_Users] FOREIGN KEY ([UserID]) REFERENCES [dbo].[Users] ([UserID]) ON DELETE CASCADE,
	CONSTRAINT [FK_DenyKeyring_Keys] FOREIGN KEY ([KeyID]) REFERENCES [dbo].[Keys] ([KeyID]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[GroupKeys] (
	[GroupID] [int] NOT NULL,
	[KeyID] [int] NOT NULL,
	CONSTRAINT [PK_GroupKeys] PRIMARY KEY CLUSTERED ([GroupID], [KeyID]),
	CONSTRAINT [FK_GroupKeys_Groups] FOREIGN KEY ([GroupID]) REFERENCES [dbo].[Groups] ([GroupID]) ON DELETE CASCADE,
	CONSTRAINT [FK_GroupKeys_Keys] FOREIGN KEY ([KeyID]) REFERENCES [dbo].[Keys] ([KeyID]) ON DELETE CASCADE
)
GO
CREATE TABLE [dbo].[UserAttrib] (
	[ID] [int] IDENTITY (1, 1) NOT NULL,
	[IDUser] [int] NOT NULL,
	[IDAttrib] [int] NULL,
	[AttribValue] [nvarchar] (255) NULL,
	CONSTRAINT [PK_UserAttrib] PRIMARY KEY CLUSTERED ([ID]),
	CONSTRAINT [FK_UserAttrib_Users] FOREIGN KEY ([IDUser]) REFERENCES [dbo].[Users] ([UserID]) ON DELETE CASCADE
)
GO
EXEC sp_addapprole 'FireStat', '<db-app-role-password>'
GO
INSERT INTO [dbo].[system_PARAMETERS] ([ParamKey], [ParamValue]) VALUES ('smtp_server', 'localhost')
INSERT INTO [dbo].[master_company] ([CompanyName]) VALUES ('Radio stanica')
INSERT INTO [dbo].[master_company_parameters] ([CompanyID], [ParamKey], [ParamValue]) VALUES (1, 'quadero_mail_from', 'radio@localhost')
INSERT INTO [dbo].[Groups] ([GroupName], [Description]) VALUES ('Administratori', 'Sva prava')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('key_admin', 'Administracija prava')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('admin_modulekey', 'Modul Administracija')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_emisije_new', 'Emisije: nova')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_emisije_edit', 'Emisije: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_emisije_delete', 'Emisije: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_emisije_fromlog_new', 'Emisije: nova od logova')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_emisije_fromlog_new2', 'Emisije: nova od logova (2)')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_subjekti_new', 'Baza pjesama, osobe: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_subjekti_edit', 'Baza pjesama, osobe: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_subjekti_del', 'Baza pjesama, osobe: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_album_new', 'Baza pjesama, albumi: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_album_edit', 'Baza pjesama, albumi: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_album_del', 'Baza pjesama, albumi: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_djelo_new', 'Baza pjesama, djela: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_djelo_edit', 'Baza pjesama, djela: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_djelo_del', 'Baza pjesama, djela: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_izdavac_new', 'Baza pjesama, izdavači: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_izdavac_edit', 'Baza pjesama, izdavači: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_bazapjesama_izdavac_del', 'Baza pjesama, izdavači: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_svojstva_edit', 'Baza pjesama: uređivanje uloga')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_klijent_new', 'Reklame, klijenti: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_klijent_edit', 'Reklame, klijenti: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_klijent_del', 'Reklame, klijenti: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_spot_new', 'Reklame, spotovi: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_spot_edit', 'Reklame, spotovi: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_spot_del', 'Reklame, spotovi: brisanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_agencija_new', 'Reklame, agencije: novi')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_agencija_edit', 'Reklame, agencije: uređivanje')
INSERT INTO [dbo].[Keys] ([Name], [Description]) VALUES ('stat_reklame_agencija_del', 'Reklame, agencije: brisanje')
INSERT INTO [dbo].[GroupKeys] ([GroupID], [KeyID]) SELECT 1, [KeyID] FROM [dbo].[Keys]
INSERT INTO [dbo].[Users] ([Login], [Ime], [PrimaryGroupID]) VALUES ('admin', 'Administrator', 1)
INSERT INTO [dbo].[system_PARAMETERS] ([ParamKey], [ParamValue]) VALUES ('db_version', '1')
GO
