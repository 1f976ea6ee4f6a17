-- The settings file lt_wms_Comm.dll (SqllikeDBHelper): made by the build with sqlcipher under SqllikeDBHelper's password.
PRAGMA key = 'YOUR_PASSWORD';
CREATE TABLE lt_connStr (Lstr TEXT);
INSERT INTO lt_connStr (Lstr) VALUES ('server=127.0.0.1;port=3306;user id=cyriza;password=cyriza;database=cyriza;SslMode=None;charset=utf8mb4;Allow User Variables=true');
CREATE TABLE lt_Users (Lname TEXT);
