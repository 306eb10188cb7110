-- The empty Comp database at version 17 (ClassDB.Version): the tables and columns that the SQL of
-- ClassDB and ClassDBUpdate uses, as SQLite opens it through the OleDb stand-in (stubs/OleDb.cs).
-- Types are Jet's: int (Long), single, logical (Yes/No), datetime, text(n), oleobject.
-- Text widths are those ClassDBUpdate sets; the others are Jet's default, 255.
-- Create the file:  sqlite3 Comp.mdb < Comp.sql

CREATE TABLE [Info] ([Version] int, [Login] logical, [Mode] logical);
INSERT INTO [Info] ([Version], [Login], [Mode]) VALUES (17, 0, 0);

CREATE TABLE [Users] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(20) NOT NULL UNIQUE, [Password] text(10), [Grants] int);
INSERT INTO [Users] ([Name], [Password], [Grants]) VALUES ('Admin', '123456', 255);

CREATE TABLE [Body] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(255) NOT NULL, [Description] text(255),
  [Pins] int, [SMT] int, [Photo] oleobject);

CREATE TABLE [Manufact] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(25) NOT NULL, [FullName] text(255),
  [Site] text(255), [Note] text(255));

CREATE TABLE [Providers] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(255) NOT NULL, [FullName] text(255),
  [City] text(255), [Address] text(255), [Site] text(255), [Login] text(255), [Password] text(255), [Summa] int);

CREATE TABLE [ManPro] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [ManID] int, [ProID] int,
  CONSTRAINT [FK_ManPro_Man] FOREIGN KEY (ManID) REFERENCES [Manufact] (ID),
  CONSTRAINT [FK_ManPro_Pro] FOREIGN KEY (ProID) REFERENCES [Providers] (ID));

CREATE TABLE [Store] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(255) NOT NULL,
  [Description] text(255), [Block] logical, [Volume] int, [Full] logical);

CREATE TABLE [Groups] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(255) NOT NULL,
  [Description] text(255));

CREATE TABLE [Component] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Group] int, [Name] text(40) NOT NULL,
  [Body] int, [Manufact] int, [Store] int, [Description] text(60),
  [PriceMethod] int, [PriceValue] single, [Photo] oleobject, [PartNumber] text(22), [Code] text(15),
  [OrderCode] text(8), [MinQty] int, [Multiple] int);

CREATE TABLE [Product] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Parent] int, [Name] text(40) NOT NULL,
  [Description] text(255), [PlateX] int, [PlateY] int, [Photo] oleobject);

CREATE TABLE [Kit] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Name] text(20) NOT NULL UNIQUE, [Description] text(50));

CREATE TABLE [Kits] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Kit] int, [Product] int, [Num] int,
  CONSTRAINT [FK_Kits_Kit] FOREIGN KEY (Kit) REFERENCES [Kit] (ID),
  CONSTRAINT [FK_Kits_Product] FOREIGN KEY (Product) REFERENCES [Product] (ID));

CREATE TABLE [Complect] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Product] int, [Component] int,
  [Position] text(40), [Num] int, [Note] text(20));

CREATE TABLE [Doc] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Kind] int, [Data] datetime, [DocN] text(255),
  [Provider] int, [Product] int, [Note] text(30));

CREATE TABLE [Rec] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Doc] int, [Comp] int, [Num] int, [Price] single,
  [Store] int, [DT] datetime, [Event] int, [UserID] int,
  CONSTRAINT [FK_Rec_Store] FOREIGN KEY (Store) REFERENCES [Store] (ID),
  CONSTRAINT [FK_Rec_Users] FOREIGN KEY (UserID) REFERENCES [Users] (ID));

CREATE TABLE [Stock] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Store] int, [Comp] int, [Num] int, [Price] single);
