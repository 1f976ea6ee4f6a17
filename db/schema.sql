-- MariaDB schema of the warehouse system (cyriZa). Column names are the models' property names.
-- The server runs with lower_case_table_names=1 and a sql_mode without ONLY_FULL_GROUP_BY.
CREATE DATABASE IF NOT EXISTS cyriza DEFAULT CHARACTER SET utf8mb4;
USE cyriza;

CREATE TABLE lt_wmsLog (Luid INT AUTO_INCREMENT PRIMARY KEY, Luser VARCHAR(50), Ldate DATETIME, Lip VARCHAR(50), LContent VARCHAR(500), Lsql TEXT);

CREATE TABLE lt_Suppliers (Luid INT AUTO_INCREMENT PRIMARY KEY, Lno VARCHAR(50), Lname VARCHAR(100), Lbuyer VARCHAR(50), Lsource VARCHAR(100),
  LContact VARCHAR(100), LAddress VARCHAR(200), LRemark VARCHAR(500), LNewUser VARCHAR(50), LNewDate VARCHAR(30));

CREATE TABLE lt_ShippingNotice (Luid INT AUTO_INCREMENT PRIMARY KEY, Lno VARCHAR(50), Ltype VARCHAR(50), LUser INT DEFAULT 0, LStatus INT DEFAULT 0,
  LRemark VARCHAR(500), LNewUser VARCHAR(50), LNewDate VARCHAR(30));

DELIMITER //
-- GetNumber(out, table, prefix): "<next Luid of the table>,<prefix><yyyyMMdd><Luid in 4 digits>"
CREATE PROCEDURE GetNumber(OUT out_str VARCHAR(100), IN Table_setName VARCHAR(100), IN Table_cln VARCHAR(100))
BEGIN
  SET @sql_next = CONCAT('SELECT IFNULL(MAX(Luid),0)+1 INTO @next_id FROM ', Table_setName);
  PREPARE stmt FROM @sql_next;
  EXECUTE stmt;
  DEALLOCATE PREPARE stmt;
  SET out_str = CONCAT(@next_id, ',', Table_cln, DATE_FORMAT(NOW(), '%Y%m%d'), LPAD(@next_id, 4, '0'));
END //
DELIMITER ;
