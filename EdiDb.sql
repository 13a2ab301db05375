-- The EdiDb schema for PostgreSQL: the tables that both parts read and write.
CREATE SCHEMA dbo;
CREATE TABLE dbo."EdiCanonicals" ("CanonicalId" int PRIMARY KEY, "CanonicalName" text);
CREATE TABLE dbo."EdiColumns" ("EdiColumnId" int PRIMARY KEY, "EdiColumnName" text NOT NULL, "Description" text);
CREATE TABLE dbo."EdiColumnCanonical" ("EdiColumnCanonicalId" int PRIMARY KEY, "VendorId" int NOT NULL,
    "ProductId" int NOT NULL, "EdiColumnId" int NOT NULL, "CanonicalId" int NOT NULL, "Description" text);
