-- Schema and seed rows of the local database; DB makes Products.db from this script when it is missing.
CREATE TABLE t_Language(fID INTEGER, fLanguage TEXT, fDefault INTEGER);
CREATE TABLE t_Language_Form(fFormName TEXT, fControlType TEXT, fControlName TEXT, fMessageCode TEXT);
CREATE TABLE t_Language_Message(fLanguage INTEGER, fMessageCode TEXT, fMessage TEXT);
CREATE TABLE t_Language_Item(fFormName TEXT, fControlName TEXT, fIndex INTEGER, fMessageCode TEXT, fDefault INTEGER);
CREATE TABLE t_KeyFunction(fType TEXT, fID INTEGER, fDescription TEXT);
CREATE TABLE t_DeviceType(fDeviceType INTEGER, fModel TEXT);
CREATE TABLE t_DeviceInfo(fSubnetID INTEGER, fDeviceID INTEGER, fModel TEXT, fMACAddress TEXT, fDescription TEXT, fRemark TEXT);
CREATE TABLE t_DeviceOnline(fDeviceType INTEGER, fOrder INTEGER, fDeviceList TEXT);
INSERT INTO t_Language VALUES(0, 'English', 1);
