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
-- GetNumber(out, table, prefix): "<the table's next Luid>,<prefix><yyyyMMdd><Luid in 4 digits>"
CREATE PROCEDURE GetNumber(OUT out_str VARCHAR(100), IN Table_setName VARCHAR(100), IN Table_cln VARCHAR(100))
BEGIN
  SELECT IFNULL(AUTO_INCREMENT, 1) INTO @next_id FROM information_schema.TABLES
    WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = LOWER(Table_setName);
  SET out_str = CONCAT(@next_id, ',', Table_cln, DATE_FORMAT(NOW(), '%Y%m%d'), LPAD(@next_id, 4, '0'));
END //
DELIMITER ;

-- ===== 006_cyriZaDLL: users and roles, base data, stock in/out, inventory, notices, readers, templates =====
CREATE TABLE lt_Users (Luid INT AUTO_INCREMENT PRIMARY KEY, Ltid VARCHAR(100), Lno VARCHAR(50), Lrose INT DEFAULT 0, Lname VARCHAR(50),
  Lpwd VARCHAR(64), Lwxid VARCHAR(100), LRemark VARCHAR(500), LStatus TINYINT(1) DEFAULT 1);
CREATE TABLE lt_User_Character (Luid INT AUTO_INCREMENT PRIMARY KEY, Lname VARCHAR(50), LEnabled TINYINT(1) DEFAULT 1, LDescription VARCHAR(200));
CREATE TABLE lt_User_Character_Names (Luid INT PRIMARY KEY, Lnames VARCHAR(50));
-- column order matters: DLLCharacter.GetSave inserts without a column list
CREATE TABLE lt_User_Character_Sub (Lcuid INT, LnameUid INT, Lqx_in TINYINT(1) DEFAULT 0, Lqx_up TINYINT(1) DEFAULT 0, Lqx_de TINYINT(1) DEFAULT 0,
  Lqx_cx TINYINT(1) DEFAULT 0, Lqx_sh TINYINT(1) DEFAULT 0, Lqx_fsh TINYINT(1) DEFAULT 0);
CREATE TABLE lt_sysconfig (LTitle VARCHAR(100), LPrefix VARCHAR(20), LISReview TINYINT(1) DEFAULT 0, LOtherNo TINYINT(1) DEFAULT 0);
CREATE TABLE lt_NumberDays (LDdays INT, LGday INT);
-- counters of GetEPCNumber, one row per table
CREATE TABLE lt_Numbers (Lname VARCHAR(50) PRIMARY KEY, Lnumber INT DEFAULT 0);
CREATE TABLE lt_wxid (Lname VARCHAR(50), LwxID VARCHAR(100));
CREATE TABLE lt_AlarmLog (Luid INT AUTO_INCREMENT PRIMARY KEY, Lname VARCHAR(50), LDateTime VARCHAR(30), LReason VARCHAR(500));

CREATE TABLE lt_Cargoarea (Luid INT AUTO_INCREMENT PRIMARY KEY, Lname VARCHAR(100), Lprincipal VARCHAR(50), Lmj VARCHAR(50), Lrn VARCHAR(50),
  Laddress VARCHAR(200), Lreamrk VARCHAR(500), LEnabled TINYINT(1) DEFAULT 1);
CREATE TABLE lt_Warehouse (Luid INT AUTO_INCREMENT PRIMARY KEY, Lname VARCHAR(100), Lprincipal VARCHAR(50), Lmj VARCHAR(50), LHJCount VARCHAR(50),
  LEmployee VARCHAR(50), LAssets VARCHAR(50), LCuid INT DEFAULT 0, Lremark VARCHAR(500), LEnabled TINYINT(1) DEFAULT 1);
CREATE TABLE lt_Positions (Luid INT AUTO_INCREMENT PRIMARY KEY, Lname VARCHAR(100), Lno VARCHAR(50), Lprincipal VARCHAR(50), LrnCount VARCHAR(50),
  LWuid INT DEFAULT 0, Lremark VARCHAR(500), LEnabled TINYINT(1) DEFAULT 1);

CREATE TABLE lt_wmsdata (Luid INT AUTO_INCREMENT PRIMARY KEY, Lno VARCHAR(50), Lclass VARCHAR(50), Lname VARCHAR(100), Ltype VARCHAR(100),
  LGdate VARCHAR(30), LAmount DOUBLE DEFAULT 0, LAcquisition VARCHAR(50), LHaoHm VARCHAR(50), LMonths INT DEFAULT 0, LUse VARCHAR(100),
  Lqty INT DEFAULT 0, LCdate VARCHAR(30), LSID INT DEFAULT 0, LHTNo VARCHAR(50), LBXDate VARCHAR(30), LXLH VARCHAR(100), LPZ VARCHAR(100),
  LCID INT DEFAULT 0, LWID INT DEFAULT 0, LPID INT DEFAULT 0, LRemark VARCHAR(500), LRKDate VARCHAR(30), LNewUser VARCHAR(50),
  LNewDate VARCHAR(30), LStatus INT DEFAULT 0, LSYStatus INT DEFAULT 0, Ltid VARCHAR(100));
CREATE TABLE lt_wmsdata_subsidiary (Lsuid INT, Ltype VARCHAR(50), Lname VARCHAR(100), LGuige VARCHAR(100), Lqty VARCHAR(20), LAmount VARCHAR(20),
  Lunit VARCHAR(20), Lpz VARCHAR(100), Lcf VARCHAR(100), LStatus INT DEFAULT 0, Lremark VARCHAR(500), KEY (Lsuid));
CREATE TABLE lt_wmsdata_image (Lsuid INT, Limage MEDIUMBLOB, LimageName VARCHAR(200), KEY (Lsuid));
-- one row per tag: LStatus 0 in stock, 1 out, 2 scrapped
CREATE TABLE lt_Stock (LAuid INT, Ltid VARCHAR(100), Lepc VARCHAR(100), LDateTime VARCHAR(30), LRType INT DEFAULT 1, LStatus INT DEFAULT 0,
  LWqty INT DEFAULT 0, KEY (LAuid), KEY (Lepc));
CREATE TABLE lt_inboundrecord (Luid INT AUTO_INCREMENT PRIMARY KEY, LAuid INT, Lepc VARCHAR(100), Lxlh VARCHAR(50), LUsers VARCHAR(100),
  LDatetime VARCHAR(30), LRemark VARCHAR(500));
CREATE TABLE lt_outboundrecord (Luid INT AUTO_INCREMENT PRIMARY KEY, LAuid INT, Lepc VARCHAR(100), Lxlh VARCHAR(50), LUsers VARCHAR(100),
  LDatetime VARCHAR(30), LRemark VARCHAR(500), KEY (Lepc));
CREATE TABLE lt_transferrecord (Luid INT AUTO_INCREMENT PRIMARY KEY, LAuid INT, Lepc VARCHAR(100), LUser VARCHAR(100), Loldname VARCHAR(100),
  LDatetime VARCHAR(30));
CREATE TABLE lt_Inventory (Luid INT AUTO_INCREMENT PRIMARY KEY, Lno VARCHAR(50), Ltype VARCHAR(50), LPdate VARCHAR(30), LCuid INT DEFAULT 0,
  LWuid INT DEFAULT 0, LRemark VARCHAR(500), Luser VARCHAR(50), LdateTime VARCHAR(30));
CREATE TABLE lt_Inventory_sub (LSuid INT, LAuid INT, Lepc VARCHAR(100), LStatus INT DEFAULT 0, Luser VARCHAR(50), LPdate VARCHAR(30), KEY (LSuid));
CREATE TABLE lt_ShippingNotice_sub (Luid INT AUTO_INCREMENT PRIMARY KEY, Lsuid INT, LAuid INT, Lqty INT DEFAULT 0, LYqty INT DEFAULT 0);
CREATE TABLE lt_Readers (Lip VARCHAR(50), Lport VARCHAR(10), Ltype INT DEFAULT 0, Ltypes INT DEFAULT 0, Lxlh VARCHAR(50), Lwz VARCHAR(100));
CREATE TABLE lt_readersCom (LCOM INT, LfBaud INT, LEnable TINYINT(1) DEFAULT 0);
CREATE TABLE lt_template (Luid INT AUTO_INCREMENT PRIMARY KEY, LName VARCHAR(100), LWidth INT, LHeight INT, Lgap INT, Lprinter INT);
CREATE TABLE lt_template_label (Lsuid INT, LType INT, LX INT, LY INT, LWidth INT, LHeight INT, LWeight INT, LCodePosition VARCHAR(20),
  LPtrIndex INT, LPtr VARCHAR(500));

-- views: the DLL renames columns by position where it shows them, so the column order below is the one it relies on
CREATE VIEW v_wmsdata AS
  SELECT w.Luid, w.Lno, w.Lclass, w.Lname, w.Ltype, w.Lqty, w.LGdate, w.LRKDate, c.Lname AS Cname, h.Lname AS Wname, p.Lname AS Pname,
    p.Lno AS Pno, w.LAmount, w.LAcquisition, w.LHaoHm, w.LUse, s.Lname AS SupName, w.LXLH, w.LBXDate, w.LStatus, w.LRemark, w.LNewUser,
    w.LNewDate, w.LSYStatus, w.LMonths, DATEDIFF(DATE_ADD(w.LGdate, INTERVAL w.LMonths MONTH), CURDATE()) AS days,
    DATE_FORMAT(DATE_ADD(w.LGdate, INTERVAL w.LMonths MONTH), '%Y-%m-%d') AS DQDate
  FROM lt_wmsdata w LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid
    LEFT JOIN lt_Positions p ON w.LPID = p.Luid LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid;
CREATE VIEW v_Stock_Detail AS
  SELECT st.LAuid, st.Lepc, w.Lno, w.Lname, w.Ltype, w.LGdate, c.Lname AS Cname, h.Lname AS Wname, p.Lno AS Pno, w.LUse, s.Lname AS SupName,
    st.LDateTime, IF(st.LRType = 1, '正常入库', CAST(st.LRType AS CHAR)) AS LRType, o.LUsers AS LLUser, o.LDatetime AS LLDateTime, st.LStatus,
    DATEDIFF(NOW(), o.LDatetime) AS LWDay
  FROM lt_Stock st JOIN lt_wmsdata w ON st.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid
    LEFT JOIN lt_Positions p ON w.LPID = p.Luid LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid
    LEFT JOIN lt_outboundrecord o ON o.Luid = (SELECT MAX(o2.Luid) FROM lt_outboundrecord o2 WHERE o2.Lepc = st.Lepc);
CREATE VIEW v_Stock_view AS
  SELECT st.LAuid, w.Lno, w.Lname, w.Ltype, w.LGdate, c.Lname AS Cname, h.Lname AS Wname, p.Lname AS Pname, w.LUse, s.Lname AS SupName,
    st.LDateTime, IF(st.LRType = 1, '正常入库', CAST(st.LRType AS CHAR)) AS LRType
  FROM lt_Stock st JOIN lt_wmsdata w ON st.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid
    LEFT JOIN lt_Positions p ON w.LPID = p.Luid LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid
  WHERE st.LStatus = 0;
CREATE VIEW v_zw_wmsdata AS
  SELECT st.LAuid, st.Lepc, w.Lno, w.Lname, w.Ltype, w.LGdate, c.Lname AS Cname, h.Lname AS Wname, p.Lname AS Pname, s.Lname AS SupName,
    st.LStatus, st.LDateTime
  FROM lt_Stock st JOIN lt_wmsdata w ON st.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid
    LEFT JOIN lt_Positions p ON w.LPID = p.Luid LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid;
CREATE VIEW v_print_data AS
  SELECT st.Lepc, w.Lno, w.Lname, w.Ltype, w.LGdate, c.Lname AS Cname, h.Lname AS Wname, p.Lname AS Pname, s.Lname AS SupName
  FROM lt_Stock st JOIN lt_wmsdata w ON st.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid
    LEFT JOIN lt_Positions p ON w.LPID = p.Luid LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid;
CREATE VIEW V_InboundrecordView AS
  SELECT r.Luid, r.Lepc, w.Lno, w.Lname, w.Ltype, w.LGdate, w.LUse, c.Lname AS Cname, h.Lname AS Wname, r.Lxlh, r.LRemark, r.LDatetime, r.LUsers
  FROM lt_inboundrecord r LEFT JOIN lt_wmsdata w ON r.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid
    LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid;
CREATE VIEW V_OutboundrecordView AS
  SELECT r.Luid, r.Lepc, r.LUsers, w.Lno, w.Lname, w.Ltype, w.LGdate, w.LUse, c.Lname AS Cname, h.Lname AS Wname, r.Lxlh, r.LRemark, r.LDatetime
  FROM lt_outboundrecord r LEFT JOIN lt_wmsdata w ON r.LAuid = w.Luid LEFT JOIN lt_Cargoarea c ON w.LCID = c.Luid
    LEFT JOIN lt_Warehouse h ON w.LWID = h.Luid;
CREATE VIEW v_TransferRecord AS
  SELECT t.Luid, t.LUser, t.Loldname, w.Lno, w.Lname, w.Ltype, t.LDatetime
  FROM lt_transferrecord t LEFT JOIN lt_wmsdata w ON t.LAuid = w.Luid;
CREATE VIEW V_pcInventoryView AS
  SELECT i.Luid, i.Lno, i.Ltype, i.LPdate, c.Lname AS Cname, h.Lname AS Wname, i.LRemark, i.Luser, i.LdateTime
  FROM lt_Inventory i LEFT JOIN lt_Cargoarea c ON i.LCuid = c.Luid LEFT JOIN lt_Warehouse h ON i.LWuid = h.Luid;
CREATE VIEW v_inventorysubview AS
  SELECT sub.LSuid AS Luid, sub.LAuid, sub.Lepc, w.Lno, w.Lname, w.Ltype, p.Lname AS LPname, s.Lname AS SupName, sub.LStatus, sub.Luser, sub.LPdate
  FROM lt_Inventory_sub sub LEFT JOIN lt_wmsdata w ON sub.LAuid = w.Luid LEFT JOIN lt_Positions p ON w.LPID = p.Luid
    LEFT JOIN lt_Suppliers s ON w.LSID = s.Luid;
CREATE VIEW v_inventorysubview_ck AS
  SELECT v.*, IF(v.LStatus = 1, '已盘', '未盘') AS LSta FROM v_inventorysubview v;
CREATE VIEW V_ShippingNotice AS
  SELECT n.Luid, n.Lno, n.Ltype, u.Lname AS UserName, n.LStatus, n.LRemark, n.LNewUser, n.LNewDate, w.Lno AS WmsNo, w.Lname AS WmsName,
    w.Ltype AS WmsType, sub.Lqty, sub.LYqty
  FROM lt_ShippingNotice n LEFT JOIN lt_Users u ON n.LUser = u.Luid LEFT JOIN lt_ShippingNotice_sub sub ON sub.Lsuid = n.Luid
    LEFT JOIN lt_wmsdata w ON sub.LAuid = w.Luid;
-- approved outbound notices, one row per notice line, for the unattended exit check
CREATE VIEW V_NoticeUnmanned AS
  SELECT sub.Luid, sub.Lsuid AS LSuid, sub.LAuid, w.Lno AS WmsNo, w.Lname AS WmsName, w.Ltype AS WmsType, u.Lname AS UserName, sub.Lqty, sub.LYqty
  FROM lt_ShippingNotice_sub sub JOIN lt_ShippingNotice n ON sub.Lsuid = n.Luid LEFT JOIN lt_wmsdata w ON sub.LAuid = w.Luid
    LEFT JOIN lt_Users u ON n.LUser = u.Luid
  WHERE n.LStatus = 1;
-- the menu rights of each user (Luid = user id)
CREATE VIEW lt_pcGetQxMenu AS
  SELECT u.Luid, n.Lnames, s.Lqx_cx
  FROM lt_Users u JOIN lt_User_Character_Sub s ON u.Lrose = s.Lcuid JOIN lt_User_Character_Names n ON s.LnameUid = n.Luid;

DELIMITER //
-- GetEPCNumber(out, table, prefix): "<2-character head><hex of the table's next 11-digit serial>"; the caller puts its
-- EPC prefix (lt_sysconfig.LPrefix) in place of the head, so the EPC stays an even-length hex string.
CREATE PROCEDURE GetEPCNumber(OUT out_str VARCHAR(100), IN Table_setName VARCHAR(100), IN Table_cln VARCHAR(100))
BEGIN
  INSERT INTO lt_Numbers (Lname, Lnumber) VALUES (Table_setName, 1) ON DUPLICATE KEY UPDATE Lnumber = Lnumber + 1;
  SELECT Lnumber INTO @epc_next FROM lt_Numbers WHERE Lname = Table_setName;
  SET out_str = CONCAT(LPAD(LEFT(Table_cln, 2), 2, '0'), HEX(LPAD(@epc_next, 11, '0')));
END //
DELIMITER ;

-- seed: the administrator (password admin, stored as AppEncryption.GetPasswordHash), a role with every menu right, the menu names
-- (FrmMain's captions; 3 and 12 are the ids the forms ask GetQXKZ for), the system settings and the warning days
INSERT INTO lt_User_Character (Luid, Lname, LEnabled, LDescription) VALUES (1, '系统管理员', 1, '全部权限');
INSERT INTO lt_Users (Ltid, Lno, Lrose, Lname, Lpwd, LRemark, LStatus) VALUES ('', 'U0001', 1, 'admin', 'FSTyNir1a2vJ6R7qCuQOhw==:b7XOsBfYYVnHMhT89kSVdR7opSN2FGhF', '', 1);
INSERT INTO lt_User_Character_Names (Luid, Lnames) VALUES (1, '用户管理'), (2, '角色管理'), (3, '供应商管理'), (4, '货位管理'), (5, '仓库管理'),
  (6, '货区管理'), (7, '物资采购'), (8, '物资批量导入'), (9, '批量发卡'), (10, '出库通知'), (11, '即时库存'), (12, '盘点单管理'), (13, '归还记录'),
  (14, '领用记录'), (15, '报警记录查询'), (16, '同步数据'), (17, '系统配置'), (18, '微信用户');
INSERT INTO lt_User_Character_Sub SELECT 1, Luid, 1, 1, 1, 1, 1, 1 FROM lt_User_Character_Names;
INSERT INTO lt_sysconfig (LTitle, LPrefix, LISReview, LOtherNo) VALUES ('智能化(RFID)物资管理系统', '4C', 0, 0);
INSERT INTO lt_NumberDays (LDdays, LGday) VALUES (30, 7);
INSERT INTO lt_Numbers (Lname, Lnumber) VALUES ('lt_wmsdata', 0);
