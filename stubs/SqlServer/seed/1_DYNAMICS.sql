-- System database DYNAMICS: company list, user access and the state filing status table.
CREATE TABLE SY01500 (CMPANYID smallint NOT NULL PRIMARY KEY, CMPNYNAM char(65) NOT NULL, INTERID char(5) NOT NULL, LOCATNID char(15) NOT NULL DEFAULT '', ADDRESS1 char(61) NOT NULL DEFAULT '',
	CITY char(35) NOT NULL DEFAULT '', STATE char(29) NOT NULL DEFAULT '', ZIPCODE char(11) NOT NULL DEFAULT '', TAXREGTN char(25) NOT NULL DEFAULT '', DEX_ROW_ID int IDENTITY(1,1) NOT NULL)
INSERT INTO SY01500 (CMPANYID, CMPNYNAM, INTERID, LOCATNID, ADDRESS1, CITY, STATE, ZIPCODE, TAXREGTN) VALUES
	(1, 'Fabrikam, Inc.', 'TWO', 'HQ', '4277 West Oak Parkway', 'Chicago', 'IL', '60601', '36-1234567'),
	(2, 'Northwind Traders', 'THREE', 'MAIN', '120 Pine Street', 'Seattle', 'WA', '98101', '91-7654321')
CREATE TABLE SY01400 (USERID char(15) NOT NULL PRIMARY KEY, USERNAME char(31) NOT NULL DEFAULT '')
INSERT INTO SY01400 VALUES ('sa', 'System Administrator')
CREATE TABLE SY60100 (USERID char(15) NOT NULL, CMPANYID smallint NOT NULL)
INSERT INTO SY60100 VALUES ('sa', 1), ('sa', 2)
CREATE TABLE UPR41301 (TAXCODE char(7) NOT NULL, TXFLGSTS char(5) NOT NULL, DSCRIPTN char(31) NOT NULL DEFAULT '')
INSERT INTO UPR41301 (TAXCODE, TXFLGSTS, DSCRIPTN) VALUES ('IL', 'S', 'Single'), ('IL', 'M', 'Married'), ('IN', 'S', 'Single'), ('IN', 'M', 'Married'),
	('OH', 'S', 'Single'), ('OH', 'M', 'Married'), ('PA', 'S', 'Single'), ('KY', 'S', 'Single'), ('KY', 'M', 'Married'), ('MI', 'S', 'Single'), ('CA', 'S', 'Single'), ('CA', 'M', 'Married'), ('NY', 'S', 'Single'), ('NY', 'M', 'Married')
