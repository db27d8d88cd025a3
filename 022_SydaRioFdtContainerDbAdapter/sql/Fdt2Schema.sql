-- Tables of the FDT 2 project database (SydaRio.FdtContainer.DbAdapter), one per entity in
-- src/Database/*.2.cs and BinaryData.cs. Run once against the program's PostgreSQL database.
CREATE TABLE IF NOT EXISTS public."tblFdt2_ProjectTable" (
    "Id" serial PRIMARY KEY,
    "ProjectName" text,
    "ProjectId" text
);

CREATE TABLE IF NOT EXISTS public."tblFdt2_DTMTable" (
    "DTMId" text PRIMARY KEY,
    "FormatId" text,
    "ProjectId" integer NOT NULL
);

CREATE TABLE IF NOT EXISTS public."tblFdt2_DTMInstanceDataTable" (
    "DataIndex" text PRIMARY KEY,
    "Id" text,
    "Key" text,
    "Descriptor" text
);

CREATE TABLE IF NOT EXISTS public."tblFdt2_TopologyTable" (
    "NodeId" text PRIMARY KEY,
    "DataIndex" text,
    "ProjectId" integer NOT NULL
);

CREATE TABLE IF NOT EXISTS public."tblFdt2_XmlData" (
    "PrimaryKey" text PRIMARY KEY,
    "Id" text,
    "Index" integer NOT NULL,
    "Data" text
);

CREATE TABLE IF NOT EXISTS public."tblFdt2_BinaryData" (
    "PrimaryKey" text PRIMARY KEY,
    "Id" text,
    "Index" integer NOT NULL,
    "Data" bytea
);
