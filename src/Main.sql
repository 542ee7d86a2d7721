CREATE TABLE Structure_DM (ReportCode TEXT NOT NULL, ContentCode TEXT NOT NULL, ContentName TEXT, DataType TEXT, Format TEXT, DataFrom TEXT, ContentTag_DY TEXT, Attribute TEXT, IncDeficiency TEXT, PRIMARY KEY (ReportCode, ContentCode));
CREATE TABLE User_DM (LoginName TEXT NOT NULL PRIMARY KEY, Password TEXT);
