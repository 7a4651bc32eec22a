CREATE TABLE "Branches" ("BranchCode" text PRIMARY KEY, "BranchName" text);
CREATE TABLE "Areas" ("AreaCode" text PRIMARY KEY, "AreaName" text);
CREATE TABLE "Zones" ("ZoneCode" text PRIMARY KEY, "ZoneName" text);
CREATE TABLE "Users" ("Id" text PRIMARY KEY, "BranchCode" text);
