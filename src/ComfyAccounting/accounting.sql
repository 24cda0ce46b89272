CREATE TABLE config (varName TEXT, varValue TEXT);
CREATE TABLE account (accId INTEGER PRIMARY KEY, accName TEXT NOT NULL, accOpenBalance NUMERIC, accParentId INTEGER NOT NULL DEFAULT 0, accNumber TEXT, accComment TEXT, accTypeId INTEGER NOT NULL);
CREATE TABLE transactions (transId INTEGER PRIMARY KEY, transDate DATETIME NOT NULL, transNumber TEXT, transType INTEGER NOT NULL, transAmount NUMERIC NOT NULL, transComment TEXT, payerId INTEGER NOT NULL, accNumber INTEGER, recipientId INTEGER, catId INTEGER);
CREATE TABLE contacts (contactId INTEGER PRIMARY KEY, contactName TEXT NOT NULL, contactAddress TEXT, contactPhone TEXT, contactEmail TEXT);
