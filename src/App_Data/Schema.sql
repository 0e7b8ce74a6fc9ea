-- The tables that WindApi's jobs read and write, on SQL Server.
CREATE DATABASE [WindFramSystem]
GO
USE [WindFramSystem]
GO
CREATE TABLE [dbo].[DataOrigin] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] varchar(50) NOT NULL,
    [Type] int NOT NULL,
    [HostAddress] varchar(50) NOT NULL,
    [Port] int NOT NULL,
    [DataBaseName] varchar(50) NOT NULL,
    [UserName] varchar(50) NOT NULL,
    [Password] varchar(50) NOT NULL,
    [CreatDate] date NOT NULL,
    [Creator] int NOT NULL
);
CREATE TABLE [dbo].[Data_Query] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [QueryName] varchar(50) NULL,
    [DataOriginId] int NOT NULL,
    [QueryStatements] varchar(max) NOT NULL,
    [TableName] varchar(50) NULL
);
CREATE TABLE [dbo].[Data_PSD] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [turbineId] int NOT NULL,
    [ts] datetime NULL,
    [pwr] float NULL,
    [accfa] float NULL,
    [RoSpeed] float NULL,
    [gboxTemp] float NULL,
    [genTemp] float NULL,
    [pitch] float NULL,
    [accss] float NULL,
    [ndir] float NULL,
    [ws] float NULL,
    [wd] float NULL
);
CREATE TABLE [dbo].[Data_PowerCurve] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PowerName] nvarchar(max) NULL,
    [Creator] nvarchar(50) NULL,
    [CreationTime] date NULL
);
CREATE TABLE [dbo].[Data_PowerCurveDetail] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PowerCurveId] int NOT NULL,
    [StartSpeed] nvarchar(max) NULL,
    [EndSpeed] nvarchar(max) NULL,
    [PowerCurve] nvarchar(max) NULL
);
GO
CREATE DATABASE [YouPin]
GO
USE [YouPin]
GO
CREATE TABLE [dbo].[YP_Data] (
    [DataId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReceiveTime] datetime NOT NULL,
    [ReceiveState] bit NULL
);
CREATE TABLE [dbo].[YP_Info] (
    [InfoId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DataId] int NOT NULL REFERENCES [dbo].[YP_Data] ([DataId]),
    [TurbineId] int NOT NULL,
    [AgingData] float NULL,
    [AgingLevelId] smallint NULL,
    [WaterData] float NULL,
    [WaterLevelId] smallint NULL,
    [ViscosityData] float NULL,
    [ViscosityLevelId] smallint NULL,
    [Temperature] float NULL
);
GO
CREATE DATABASE [YouSePu]
GO
USE [YouSePu]
GO
CREATE TABLE [dbo].[YSP_Data] (
    [DataID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ReceiveTime] datetime NOT NULL,
    [ReceiveState] bit NULL
);
CREATE TABLE [dbo].[YSP_Gas] (
    [GasID] smallint NOT NULL PRIMARY KEY,
    [GasZh] nvarchar(50) NOT NULL,
    [GasEn] nvarchar(50) NOT NULL,
    [GasStandard] real NULL
);
CREATE TABLE [dbo].[YSP_Concn] (
    [ConcnId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DataId] int NOT NULL REFERENCES [dbo].[YSP_Data] ([DataID]),
    [DeviceId] smallint NOT NULL,
    [GasId] smallint NOT NULL REFERENCES [dbo].[YSP_Gas] ([GasID]),
    [Concn] float NULL
);
CREATE TABLE [dbo].[YSP_WarningType] (
    [WarningTypeId] smallint NOT NULL PRIMARY KEY,
    [WarningTypeName] nvarchar(50) NOT NULL,
    [GasID] smallint NOT NULL
);
CREATE TABLE [dbo].[YSP_WarningCurrent] (
    [WarningCurrentId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WarningTypeId] smallint NOT NULL REFERENCES [dbo].[YSP_WarningType] ([WarningTypeId]),
    [DeviceId] smallint NOT NULL,
    [WarningState] bit NULL
);
GO
CREATE DATABASE [SiteData]
GO
USE [SiteData]
GO
-- Ten-minute turbine data: read by ParamDistribution and by the stored queries of Data_Query.
CREATE TABLE [dbo].[t_TurbDataGeneric] (
    [NodeID] int NOT NULL,
    [TStampOfMidPoint] datetime NULL,
    [WindSpeed] float NULL,
    [ActivePower] float NULL,
    [RotorSpeed] float NULL,
    [PitchAngle] float NULL
);
GO
