-- The Open Day database for the SQL Server stand-in (SQLite), as the LINQ to SQL mapping names it.
-- USER.NO (IDENTITY in the mapping) is the row id here, so SQLite numbers it in insert order.
CREATE TABLE [USER] (
    [NO] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ID] NCHAR(100) NOT NULL UNIQUE,
    [FULLNAME] NVARCHAR(300),
    [EMAIL] NCHAR(50),
    [PHONE] NCHAR(20),
    [STUDENT] NVARCHAR(100),
    [SCHOOL] NVARCHAR(150),
    [CLASS] NVARCHAR(100),
    [CITY] NVARCHAR(100),
    [DOB] DATE,
    [GoogleId] NVARCHAR(255),
    [PictureUrl] TEXT,
    [IsEmailSent] BIT,
    [EmailSentDate] DATETIME,
    [EmailError] TEXT
);

CREATE TABLE [CLASSTYPE] (
    [ClassTypeId] INT NOT NULL PRIMARY KEY,
    [TypeName] NVARCHAR(200),
    [IconName] NVARCHAR(100)
);

CREATE TABLE [CLASS] (
    [ClassId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ClassTypeId] INT NOT NULL REFERENCES [CLASSTYPE]([ClassTypeId]),
    [ClassName] NVARCHAR(300),
    [StartTime] DATETIME NOT NULL,
    [EndTime] DATETIME NOT NULL,
    [Capacity] INT NOT NULL,
    [LecturerName] NVARCHAR(300),
    [RoomNumber] NVARCHAR(50),
    [Description] TEXT,
    [IsActive] BIT,
    [TargetAudience] NVARCHAR(100)
);

CREATE TABLE [REGIST] (
    [USER_ID] NCHAR(100) NOT NULL REFERENCES [USER]([ID]),
    [CLASS_ID] INT NOT NULL REFERENCES [CLASS]([ClassId]),
    [DATE_REG] DATETIME,
    [CHECKIN] BIT,
    PRIMARY KEY ([USER_ID], [CLASS_ID])
);

CREATE TABLE [CHECKIN] (
    [USER_ID] NCHAR(100) NOT NULL REFERENCES [USER]([ID]),
    [CLASS_ID] INT NOT NULL REFERENCES [CLASS]([ClassId]),
    [CHECKIN_TIME] DATETIME NOT NULL,
    PRIMARY KEY ([USER_ID], [CLASS_ID])
);
