-- The local database: code books, headers and their items. Column order is the one the
-- importers and exporters use by ordinal.
CREATE TABLE CodeBooks (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Type NVARCHAR(10),
    Text1 NVARCHAR(25),
    Text2 NVARCHAR(50),
    Text3 NVARCHAR(20),
    Text4 NVARCHAR(20),
    Int1 INT,
    Int2 INT,
    Int3 INT,
    Int4 INT,
    Decimal1 DECIMAL(18, 4),
    Decimal2 DECIMAL(18, 4),
    DateTime1 DATETIME,
    DateTime2 DATETIME
);
CREATE INDEX IX_Codebook_Text1 ON CodeBooks (Text1);

CREATE TABLE Headers (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Type NVARCHAR(10),
    Text1 NVARCHAR(25),
    Text2 NVARCHAR(50),
    Text3 NVARCHAR(20),
    Text4 NVARCHAR(20),
    Text5 NVARCHAR(50),
    Text6 NVARCHAR(50),
    Int1 INT,
    Decimal1 DECIMAL(18, 4),
    DateCreated DATETIME,
    DateTime1 DATETIME,
    DateTime2 DATETIME,
    UserId INT
);
CREATE INDEX IX_Header_Text1 ON Headers (Text1);

CREATE TABLE Items (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    QuestionId NVARCHAR(10),
    Type NVARCHAR(10),
    Text1 NVARCHAR(25),
    Text2 NVARCHAR(50),
    Text3 NVARCHAR(20),
    Text4 NVARCHAR(20),
    Text5 NVARCHAR(50),
    Text6 NVARCHAR(50),
    Int1 INT,
    Int2 INT,
    Decimal1 DECIMAL(18, 4),
    Decimal2 DECIMAL(18, 4),
    DateCreated DATETIME,
    DateTime1 DATETIME,
    DateTime2 DATETIME,
    UserId INT,
    HeaderId INT
);
CREATE INDEX IX_Item_Text1 ON Items (Text1);

-- The first user, so that a new terminal can log in: admin, password "heslo" (SHA1 with the
-- passwordSalt setting, as AuthenticationMethod SHA1 checks it).
INSERT INTO CodeBooks (Type, Text1, Text2, Text3) VALUES ('Users', 'admin', 'ADMIN01', 'jkzwDOCkjV0uBwg/4xK9dxdV/y4=');
