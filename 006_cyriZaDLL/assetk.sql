-- The handheld's exchange file assetk.lt (SqllikePDADataHelper opens it without a password): made by the build with sqlcipher, no key.
CREATE TABLE lt_wmsdata (LAuid INTEGER, Lepc TEXT, Lno TEXT, Lname TEXT, Ltype TEXT, LGdate TEXT, Cname TEXT, Wname TEXT, Pno TEXT,
  SupName TEXT, LDateTime TEXT, LRType TEXT, LStatus INTEGER, LZqty INTEGER);
CREATE TABLE lt_inventory (LAuid INTEGER, Lepc TEXT, Lno TEXT, Lname TEXT, Ltype TEXT, LPname TEXT, LStatus INTEGER, Luser TEXT, LPdate TEXT);
CREATE TABLE lt_OIdata (Lepc TEXT, LAuid INTEGER, LUser TEXT, LDate TEXT, LRemark TEXT, LStatus INTEGER);
