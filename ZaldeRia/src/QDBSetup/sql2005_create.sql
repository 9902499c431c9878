-- Quarantine database schema (version 5) for QDBSetup, embedded as QDBSetup.sql2005_create.sql.
-- Written for the SQL Server stand-in of this repository (stubs/SqlServer): every batch between
-- GO lines goes to MariaDB 10.11 running with sql_mode=MSSQL, in the context of the target
-- database. One statement per batch; procedures take their inputs as parameters.
-- SCLNew: -1 white list, 999 black list, -2 not processed, 0..9 spam level; spam = SCLNew >= 5.
-- EMLAction: wdbnet20.WDBOpTypes (0 OTF, 1 RETR, 2 OTF_PEND, 3 REROUTE, 4 DELETE, 5 REWRITE, 6 REPLACE).
-- Decision.DecisionType: 1 resubmitted, 2 deleted, 3 deleted by maintenance, 4 other.
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci
GO
CREATE TABLE ModeratorInfo (
  ID VARCHAR(36) NOT NULL PRIMARY KEY,
  SchemaVer_Upper INT NOT NULL,
  SchemaVer_Lower INT NOT NULL,
  ModVer_Upper INT NOT NULL,
  ModVer_Lower INT NOT NULL,
  Replica TINYINT(1) NOT NULL DEFAULT 0,
  Complete TINYINT(1) NOT NULL DEFAULT 1)
GO
INSERT INTO ModeratorInfo (ID, SchemaVer_Upper, SchemaVer_Lower, ModVer_Upper, ModVer_Lower, Replica, Complete)
VALUES (UUID(), 5, 0, 5, 0, 0, 1)
GO
CREATE TABLE GarbeLixSrv (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SrvName VARCHAR(255) NOT NULL UNIQUE,
  License VARCHAR(255) NULL,
  LastMaintenance DATETIME NULL,
  LastAccess DATETIME NULL,
  GarbeLixVer_Upper INT NOT NULL DEFAULT 0,
  GarbeLixVer_Lower INT NOT NULL DEFAULT 0)
GO
CREATE TABLE Archive (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SrvID INT NOT NULL,
  ArchPath VARCHAR(1024) NOT NULL,
  FOREIGN KEY (SrvID) REFERENCES GarbeLixSrv (ID) ON DELETE CASCADE)
GO
CREATE TABLE ModUser (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(255) NOT NULL UNIQUE,
  Verifier VARCHAR(255) NOT NULL,
  Rights INT NOT NULL DEFAULT 0,
  ADSync TINYINT(1) NOT NULL DEFAULT 0,
  AnySrv TINYINT(1) NOT NULL DEFAULT 0)
GO
CREATE TABLE UserEmail (
  UserID INT NOT NULL,
  EmlAddr VARCHAR(255) NOT NULL,
  PRIMARY KEY (UserID, EmlAddr),
  FOREIGN KEY (UserID) REFERENCES ModUser (ID) ON DELETE CASCADE)
GO
CREATE TABLE UserSrv (
  UserID INT NOT NULL,
  SrvID INT NOT NULL,
  PRIMARY KEY (UserID, SrvID),
  FOREIGN KEY (UserID) REFERENCES ModUser (ID) ON DELETE CASCADE,
  FOREIGN KEY (SrvID) REFERENCES GarbeLixSrv (ID) ON DELETE CASCADE)
GO
CREATE TABLE Email (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SrvID INT NOT NULL,
  ArchID INT NULL,
  JobTime DATETIME NOT NULL,
  EMLAction INT NOT NULL,
  IP VARCHAR(45) NULL,
  EHLO VARCHAR(255) NULL,
  Sender VARCHAR(255) NULL,
  SCL INT NOT NULL DEFAULT -2,
  SCLNew INT NOT NULL DEFAULT -2,
  FromHdr VARCHAR(1000) NULL,
  ToHdr VARCHAR(1000) NULL,
  CCHdr VARCHAR(1000) NULL,
  SubjectHdr VARCHAR(1000) NULL,
  Body MEDIUMTEXT NULL,
  EMLActionRpt TEXT NULL,
  ArchFile VARCHAR(255) NULL,
  LogPath VARCHAR(1024) NULL,
  KRptPath VARCHAR(1024) NULL,
  ARplyRpt TEXT NULL,
  INDEX IX_Email_JobTime (JobTime),
  FOREIGN KEY (SrvID) REFERENCES GarbeLixSrv (ID),
  FOREIGN KEY (ArchID) REFERENCES Archive (ID) ON DELETE SET NULL)
GO
CREATE TABLE EmlSender (
  EmailID INT NOT NULL,
  SenderAddr VARCHAR(255) NOT NULL,
  PRIMARY KEY (EmailID, SenderAddr),
  INDEX IX_EmlSender_Addr (SenderAddr),
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE)
GO
CREATE TABLE Recipient (
  EmailID INT NOT NULL,
  RecipAddr VARCHAR(255) NOT NULL,
  PRIMARY KEY (EmailID, RecipAddr),
  INDEX IX_Recipient_Addr (RecipAddr),
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE)
GO
CREATE TABLE Attachment (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmailID INT NOT NULL,
  AttachName VARCHAR(255) NULL,
  MediaType VARCHAR(255) NULL,
  Size INT NULL,
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE)
GO
CREATE TABLE Header (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmailID INT NOT NULL,
  HdrName VARCHAR(255) NOT NULL,
  HdrValue TEXT NULL,
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE)
GO
CREATE TABLE KRule (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RuleName VARCHAR(255) NOT NULL,
  SCLOpr INT NOT NULL,
  SCLChg INT NOT NULL)
GO
CREATE TABLE KExpr (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RuleID INT NOT NULL,
  HdrName VARCHAR(255) NOT NULL,
  Expression VARCHAR(1000) NOT NULL,
  FOREIGN KEY (RuleID) REFERENCES KRule (ID) ON DELETE CASCADE)
GO
CREATE TABLE KMatch (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmailID INT NOT NULL,
  ExprID INT NOT NULL,
  Source VARCHAR(1000) NULL,
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE,
  FOREIGN KEY (ExprID) REFERENCES KExpr (ID) ON DELETE CASCADE)
GO
CREATE TABLE Decision (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmailID INT NOT NULL UNIQUE,
  UserID INT NULL,
  DecisionType INT NOT NULL,
  DecisionTime DATETIME NOT NULL,
  FOREIGN KEY (EmailID) REFERENCES Email (ID) ON DELETE CASCADE,
  FOREIGN KEY (UserID) REFERENCES ModUser (ID) ON DELETE SET NULL)
GO
-- The columns the filter text of the moderator reads as [MiniEmailView].[x]. It has no JobTime,
-- EMLAction or IP, which the filter text names without a table.
CREATE VIEW MiniEmailView AS
SELECT ID, SCLNew, FromHdr, ToHdr, CCHdr, SubjectHdr, Body FROM Email
GO
-- Email ID as the callers send it (text) to the key; NULL when it is no number.
CREATE FUNCTION _EmailKey(pEmailID VARCHAR(255)) RETURNS INT DETERMINISTIC
RETURN IF(TRIM(pEmailID) REGEXP '^[0-9]{1,9}$', CAST(TRIM(pEmailID) AS SIGNED), NULL)
GO
-- 1 when one of the addresses of the user sent or receives the email.
CREATE FUNCTION _IsOwnEmail(pUserID INT, pEmailID INT) RETURNS TINYINT(1) READS SQL DATA
RETURN EXISTS(SELECT * FROM EmlSender s JOIN UserEmail u ON u.EmlAddr = s.SenderAddr
              WHERE s.EmailID = pEmailID AND u.UserID = pUserID)
    OR EXISTS(SELECT * FROM Recipient r JOIN UserEmail u ON u.EmlAddr = r.RecipAddr
              WHERE r.EmailID = pEmailID AND u.UserID = pUserID)
GO
-- 0: the user is no recipient, 1: one of the recipients, 2: the only recipient.
CREATE FUNCTION _RecipShare(pUserID INT, pEmailID INT) RETURNS INT READS SQL DATA
RETURN CASE
  WHEN NOT EXISTS(SELECT * FROM Recipient r JOIN UserEmail u ON u.EmlAddr = r.RecipAddr
                  WHERE r.EmailID = pEmailID AND u.UserID = pUserID) THEN 0
  WHEN EXISTS(SELECT * FROM Recipient r WHERE r.EmailID = pEmailID AND NOT EXISTS(
                  SELECT * FROM UserEmail u WHERE u.UserID = pUserID AND u.EmlAddr = r.RecipAddr)) THEN 1
  ELSE 2 END
GO
-- Rights: 1 enabled, 2 view all, 4 view own; AnySrv or UserSrv give the servers.
CREATE FUNCTION _CanView(pUserID INT, pEmailID INT) RETURNS TINYINT(1) READS SQL DATA
RETURN EXISTS(SELECT * FROM ModUser u JOIN Email e ON e.ID = pEmailID
              WHERE u.ID = pUserID AND (u.Rights & 1) <> 0
                AND (u.AnySrv <> 0 OR EXISTS(SELECT * FROM UserSrv us WHERE us.UserID = u.ID AND us.SrvID = e.SrvID))
                AND ((u.Rights & 2) <> 0 OR ((u.Rights & 4) <> 0 AND _IsOwnEmail(u.ID, e.ID))))
GO
-- Rights 128 delete any, 256 delete when the only recipient, 512 when one of the recipients;
-- 1024, 2048, 4096 the same for resubmit (pAll, pOnly, pOneOf). Undecided mail only.
CREATE FUNCTION _CanModerate(pUserID INT, pEmailID INT, pAll INT, pOnly INT, pOneOf INT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  DECLARE vRights INT;
  DECLARE vShare INT;
  IF NOT _CanView(pUserID, pEmailID) OR EXISTS(SELECT * FROM Decision WHERE EmailID = pEmailID) THEN
    RETURN 0;
  END IF;
  SET vRights = (SELECT Rights FROM ModUser WHERE ID = pUserID);
  SET vShare = _RecipShare(pUserID, pEmailID);
  RETURN (vRights & pAll) <> 0 OR ((vRights & pOneOf) <> 0 AND vShare >= 1) OR ((vRights & pOnly) <> 0 AND vShare = 2);
END
GO
CREATE FUNCTION _CanDelete(pUserID INT, pEmailID INT) RETURNS TINYINT(1) READS SQL DATA
RETURN _CanModerate(pUserID, pEmailID, 128, 256, 512)
GO
CREATE FUNCTION _CanResubmit(pUserID INT, pEmailID INT) RETURNS TINYINT(1) READS SQL DATA
RETURN _CanModerate(pUserID, pEmailID, 1024, 2048, 4096)
GO
-- Raises the errors the pages match for a user who may not see emails (pRight: extra rights needed).
CREATE PROCEDURE _CheckUser(pUserID INT, pRight INT)
BEGIN
  DECLARE vRights INT;
  SET vRights = (SELECT Rights FROM ModUser WHERE ID = pUserID);
  IF vRights IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User not found.';
  END IF;
  IF (vRights & 1) = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User is disabled.';
  END IF;
  IF (vRights & 6) = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User cannot view emails.';
  END IF;
  IF (vRights & pRight) <> pRight THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User does not have sufficient rights to view these particulars.';
  END IF;
END
GO
CREATE PROCEDURE _CheckEmail(pUserID INT, pEmailID VARCHAR(255), pRight INT)
BEGIN
  DECLARE vSrvID INT;
  CALL _CheckUser(pUserID, pRight);
  SET vSrvID = (SELECT SrvID FROM Email WHERE ID = _EmailKey(pEmailID));
  IF vSrvID IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Email does not exist.';
  END IF;
  IF NOT EXISTS(SELECT * FROM ModUser u WHERE u.ID = pUserID
                AND (u.AnySrv <> 0 OR EXISTS(SELECT * FROM UserSrv s WHERE s.UserID = u.ID AND s.SrvID = vSrvID))) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User does not have permission to view this email because it is stored on another server.';
  END IF;
  IF NOT _CanView(pUserID, _EmailKey(pEmailID)) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User does not have permission to view this email.';
  END IF;
END
GO
-- Fills the temporary table tmpGlxList (RowNum, ID) with the undecided emails the user may see,
-- filtered by pWhere and ordered by pOrder. Both are SQL Server text built by the moderator: the
-- order is checked against the sortable columns, the filter loses its [dbo]. qualifiers, its
-- 'MM/dd/yyyy HH:mm:ss' literals become datetimes and it runs without backslash escapes.
CREATE PROCEDURE _FillList(pUserID INT, pOrder VARCHAR(4000), pWhere VARCHAR(4000))
BEGIN
  DECLARE vOrder VARCHAR(4000);
  DECLARE vWhere TEXT;
  SET vOrder = TRIM(COALESCE(pOrder, ''));
  IF vOrder = '' THEN
    SET vOrder = 'JobTime DESC';
  ELSEIF NOT vOrder REGEXP '(?i)^(EMLAction|JobTime|SCLNew|SubjectHdr|FromHdr|ToHdr) +(ASC|DESC)( *, *JobTime +(ASC|DESC))?$' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Invalid sort order.';
  END IF;
  SET vWhere = TRIM(COALESCE(pWhere, ''));
  IF vWhere <> '' THEN
    SET vWhere = REGEXP_REPLACE(vWhere, '(?i)[[]dbo[]][.]', '');
    SET vWhere = REGEXP_REPLACE(vWhere, '(^|[^N])''([0-9]{2}/[0-9]{2}/[0-9]{4} [0-9]{2}:[0-9]{2}:[0-9]{2})''',
                                '\\1STR_TO_DATE(''\\2'',''%m/%d/%Y %H:%i:%s'')');
    SET vWhere = CONCAT(' AND (', vWhere, ')');
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmpGlxList;
  CREATE TEMPORARY TABLE tmpGlxList (RowNum INT NOT NULL PRIMARY KEY, ID INT NOT NULL);
  SET sql_mode = 'MSSQL,NO_BACKSLASH_ESCAPES';
  EXECUTE IMMEDIATE CONCAT(
    'INSERT INTO tmpGlxList (RowNum, ID) SELECT ROW_NUMBER() OVER (ORDER BY ', vOrder, ', ID), ID FROM (',
    'SELECT Email.ID, Email.JobTime, Email.EMLAction, Email.SCLNew, Email.SubjectHdr, Email.FromHdr, Email.ToHdr ',
    'FROM Email JOIN MiniEmailView ON MiniEmailView.ID = Email.ID ',
    'WHERE _CanView(?, Email.ID) AND NOT EXISTS(SELECT * FROM Decision WHERE Decision.EmailID = Email.ID)',
    vWhere, ') AS t') USING pUserID;
END
GO
CREATE PROCEDURE _GetDBInfo()
SELECT (SELECT COUNT(*) FROM GarbeLixSrv) AS ServerCount,
       (SELECT COUNT(*) FROM Archive) AS ArchiveCount,
       (SELECT MAX(SchemaVer_Upper) FROM ModeratorInfo) AS SchemaVer_Upper
GO
CREATE PROCEDURE _GetUserDetails(pUserID INT)
SELECT UserName, Verifier, Rights, ADSync, AnySrv FROM ModUser WHERE ID = pUserID
GO
CREATE PROCEDURE _AuthenticateUser(pUserName VARCHAR(255), pUserVerif VARCHAR(255))
SELECT ID AS UserID FROM ModUser WHERE UserName = pUserName AND Verifier = pUserVerif
GO
CREATE PROCEDURE _GetUserEmails(pUserID INT)
SELECT EmlAddr FROM UserEmail WHERE UserID = pUserID ORDER BY EmlAddr
GO
CREATE PROCEDURE _UpdatePassword(pUserID INT, pCurrentVerifier VARCHAR(255), pNewVerifier VARCHAR(255))
BEGIN
  IF NOT EXISTS(SELECT * FROM ModUser WHERE ID = pUserID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User not found.';
  END IF;
  IF NOT EXISTS(SELECT * FROM ModUser WHERE ID = pUserID AND Verifier = pCurrentVerifier) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Current password is not correct.';
  END IF;
  UPDATE ModUser SET Verifier = pNewVerifier WHERE ID = pUserID;
END
GO
CREATE PROCEDURE _GetPagedUserEmails(pUserID INT, pCurrentPage INT, pPageSize INT, OUT pTotalRecords INT,
                                     pOrderByClause VARCHAR(4000), pWhereClause VARCHAR(4000))
BEGIN
  DECLARE vFirst INT;
  CALL _CheckUser(pUserID, 0);
  CALL _FillList(pUserID, pOrderByClause, pWhereClause);
  SET pTotalRecords = (SELECT COUNT(*) FROM tmpGlxList);
  IF pPageSize IS NULL OR pPageSize <= 0 THEN
    SET pPageSize = GREATEST(pTotalRecords, 1);
  END IF;
  -- A page past the end (the list was narrowed) gives the last page.
  SET vFirst = (LEAST(GREATEST(COALESCE(pCurrentPage, 1), 1), GREATEST(CEIL(pTotalRecords / pPageSize), 1)) - 1) * pPageSize;
  SELECT e.ID AS EmailID, e.JobTime, e.SCLNew, e.EMLAction, e.FromHdr, e.ToHdr, e.SubjectHdr,
         _CanDelete(pUserID, e.ID) AS CanDelete, _CanResubmit(pUserID, e.ID) AS CanResubmit
  FROM tmpGlxList t JOIN Email e ON e.ID = t.ID
  WHERE t.RowNum > vFirst AND t.RowNum <= vFirst + pPageSize
  ORDER BY t.RowNum;
END
GO
CREATE PROCEDURE _GetLastEmailDetails(pUserID INT, pWhereClause VARCHAR(4000))
BEGIN
  CALL _CheckUser(pUserID, 0);
  CALL _FillList(pUserID, 'JobTime DESC', pWhereClause);
  SELECT e.ID, e.JobTime, e.SCLNew, e.EMLAction, e.FromHdr, e.ToHdr, e.SubjectHdr
  FROM tmpGlxList t JOIN Email e ON e.ID = t.ID WHERE t.RowNum = 1;
END
GO
-- Records the decision (1 resubmit, 2 delete) of the user on an undecided email.
CREATE PROCEDURE _Moderate(pUserID INT, pEmailID VARCHAR(255), pType INT)
BEGIN
  DECLARE vID INT;
  DECLARE EXIT HANDLER FOR 1062
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'E-mail has already been moderated.';
  SET vID = _EmailKey(pEmailID);
  IF NOT EXISTS(SELECT * FROM ModUser WHERE ID = pUserID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'User not found.';
  END IF;
  IF NOT EXISTS(SELECT * FROM Email WHERE ID = vID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Email does not exist.';
  END IF;
  IF EXISTS(SELECT * FROM Decision WHERE EmailID = vID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'E-mail has already been moderated.';
  END IF;
  IF pType = 2 AND NOT _CanDelete(pUserID, vID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The current logged on user has no delete permission on this e-mail.';
  END IF;
  IF pType = 1 AND NOT _CanResubmit(pUserID, vID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The current logged on user has no re-submit permission on this e-mail.';
  END IF;
  INSERT INTO Decision (EmailID, UserID, DecisionType, DecisionTime) VALUES (vID, pUserID, pType, UTC_TIMESTAMP());
END
GO
CREATE PROCEDURE _DeleteEmail(pUserID INT, pEmailID VARCHAR(255))
CALL _Moderate(pUserID, pEmailID, 2)
GO
CREATE PROCEDURE _ResubmitEmail(pUserID INT, pEmailID VARCHAR(255))
CALL _Moderate(pUserID, pEmailID, 1)
GO
-- One undecided email with its neighbours in the list that the same order and filter give.
CREATE PROCEDURE _GetEmailDetails(pUserID INT, pEmailID VARCHAR(255), pOrderByClause VARCHAR(4000), pWhereClause VARCHAR(4000))
BEGIN
  DECLARE vID INT;
  DECLARE vRow INT;
  CALL _CheckEmail(pUserID, pEmailID, 0);
  SET vID = _EmailKey(pEmailID);
  CALL _FillList(pUserID, pOrderByClause, pWhereClause);
  SET vRow = (SELECT RowNum FROM tmpGlxList WHERE ID = vID);
  SELECT e.JobTime, e.SCLNew, e.EMLAction, e.FromHdr, e.ToHdr, e.CCHdr, e.SubjectHdr, e.Body, e.IP, e.EHLO,
         e.Sender, e.EMLActionRpt, a.ArchPath, e.ArchFile, e.LogPath, e.KRptPath, e.ARplyRpt,
         _CanDelete(pUserID, e.ID) AS CanDelete, _CanResubmit(pUserID, e.ID) AS CanResubmit,
         (SELECT p.ID FROM tmpGlxList p WHERE p.RowNum = vRow - 1) AS PreviousEmailID,
         (SELECT n.ID FROM tmpGlxList n WHERE n.RowNum = vRow + 1) AS NextEmailID
  FROM Email e LEFT JOIN Archive a ON a.ID = e.ArchID
  WHERE e.ID = vID AND NOT EXISTS(SELECT * FROM Decision d WHERE d.EmailID = e.ID);
END
GO
CREATE PROCEDURE _GetEmailAttachments(pUserID INT, pEmailID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 0);
  SELECT AttachName, MediaType, Size FROM Attachment WHERE EmailID = _EmailKey(pEmailID) ORDER BY ID;
END
GO
CREATE PROCEDURE _GetEmailHeaders(pUserID INT, pEmailID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 0);
  SELECT HdrName, HdrValue FROM Header WHERE EmailID = _EmailKey(pEmailID) ORDER BY ID;
END
GO
CREATE PROCEDURE _GetEmailRecipients(pUserID INT, pEmailID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 8192);
  SELECT RecipAddr FROM Recipient WHERE EmailID = _EmailKey(pEmailID) ORDER BY RecipAddr;
END
GO
CREATE PROCEDURE _GetEmailKeywordReport(pUserID INT, pEmailID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 8192);
  SELECT e.JobTime, e.FromHdr, e.ToHdr, e.SubjectHdr,
         (SELECT COUNT(*) FROM KMatch m WHERE m.EmailID = e.ID) AS Matches, e.SCL, e.SCLNew
  FROM Email e WHERE e.ID = _EmailKey(pEmailID);
END
GO
CREATE PROCEDURE _GetEmailKRuleList(pUserID INT, pEmailID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 8192);
  SELECT r.ID, r.SCLOpr, r.SCLChg FROM KRule r
  WHERE EXISTS(SELECT * FROM KMatch m JOIN KExpr x ON x.ID = m.ExprID
               WHERE m.EmailID = _EmailKey(pEmailID) AND x.RuleID = r.ID)
  ORDER BY r.ID;
END
GO
CREATE PROCEDURE _GetEmailKMatchList(pUserID INT, pEmailID VARCHAR(255), pRuleID VARCHAR(255))
BEGIN
  CALL _CheckEmail(pUserID, pEmailID, 8192);
  SELECT x.HdrName, x.Expression, m.Source FROM KMatch m JOIN KExpr x ON x.ID = m.ExprID
  WHERE m.EmailID = _EmailKey(pEmailID) AND x.RuleID = _EmailKey(pRuleID)
  ORDER BY m.ID;
END
GO
-- General report (right 16384) over every email the user may see; spam = SCLNew >= 5.
CREATE PROCEDURE _GSD(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT MIN(e.JobTime) AS DateFrom, MAX(e.JobTime) AS DateTo, COUNT(*) AS TotalEmails,
         CAST(COALESCE(SUM(e.EMLAction = 3), 0) AS SIGNED) AS ActionRerouted,
         CAST(COALESCE(SUM(e.EMLAction = 4), 0) AS SIGNED) AS ActionDeleted,
         CAST(COALESCE(SUM(e.EMLAction = 6), 0) AS SIGNED) AS ActionRejected,
         CAST(COALESCE(SUM(e.EMLAction NOT IN (3, 4, 5, 6)), 0) AS SIGNED) AS ActionAccepted,
         CAST(COALESCE(SUM(d.DecisionType = 1), 0) AS SIGNED) AS DecisionResubmitted,
         CAST(COALESCE(SUM(d.DecisionType = 2), 0) AS SIGNED) AS DecisionDeleted,
         CAST(COALESCE(SUM(d.DecisionType = 3), 0) AS SIGNED) AS DecisionDeletedByMaintenance,
         CAST(COALESCE(SUM(d.DecisionType NOT IN (1, 2, 3)), 0) AS SIGNED) AS DecisionOthers,
         CAST(COALESCE(SUM(d.ID IS NULL), 0) AS SIGNED) AS NotModerated,
         CAST(COALESCE(SUM(EXISTS(SELECT * FROM KMatch m WHERE m.EmailID = e.ID)), 0) AS SIGNED) AS MatchedSCLRule
  FROM Email e LEFT JOIN Decision d ON d.EmailID = e.ID
  WHERE _CanView(pUserID, e.ID);
END
GO
CREATE PROCEDURE _GSDSCL(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT e.SCLNew, COUNT(*) AS SCLTotal FROM Email e WHERE _CanView(pUserID, e.ID)
  GROUP BY e.SCLNew ORDER BY e.SCLNew;
END
GO
CREATE PROCEDURE _GSDDaily(pUserID INT, pDateOffset DOUBLE)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT YEAR(t.LocalDT) AS Year, MONTH(t.LocalDT) AS Month, DAY(t.LocalDT) AS Day,
         COUNT(*) AS EmailCount, CAST(SUM(t.Spam) AS SIGNED) AS SpamCount
  FROM (SELECT e.JobTime + INTERVAL ROUND(pDateOffset * 86400) SECOND AS LocalDT, e.SCLNew >= 5 AS Spam
        FROM Email e WHERE _CanView(pUserID, e.ID)) t
  GROUP BY YEAR(t.LocalDT), MONTH(t.LocalDT), DAY(t.LocalDT) ORDER BY 1, 2, 3;
END
GO
CREATE PROCEDURE _GSDDailySCL(pUserID INT, pDateOffset DOUBLE)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT YEAR(t.LocalDT) AS Year, MONTH(t.LocalDT) AS Month, DAY(t.LocalDT) AS Day,
         t.SCLNew, COUNT(*) AS EmailCount
  FROM (SELECT e.JobTime + INTERVAL ROUND(pDateOffset * 86400) SECOND AS LocalDT, e.SCLNew
        FROM Email e WHERE _CanView(pUserID, e.ID)) t
  GROUP BY YEAR(t.LocalDT), MONTH(t.LocalDT), DAY(t.LocalDT), t.SCLNew ORDER BY 1, 2, 3, 4;
END
GO
CREATE PROCEDURE _GSDDayOfWeek(pUserID INT, pDateOffset DOUBLE)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT WEEKDAY(t.LocalDT) + 1 AS DayOfWeek, COUNT(*) AS EmailCount, CAST(SUM(t.Spam) AS SIGNED) AS SpamCount
  FROM (SELECT e.JobTime + INTERVAL ROUND(pDateOffset * 86400) SECOND AS LocalDT, e.SCLNew >= 5 AS Spam
        FROM Email e WHERE _CanView(pUserID, e.ID)) t
  GROUP BY WEEKDAY(t.LocalDT) ORDER BY 1;
END
GO
CREATE PROCEDURE _GSDHour(pUserID INT, pDateOffset DOUBLE)
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT HOUR(t.LocalDT) AS Hour, COUNT(*) AS EmailCount, CAST(SUM(t.Spam) AS SIGNED) AS SpamCount
  FROM (SELECT e.JobTime + INTERVAL ROUND(pDateOffset * 86400) SECOND AS LocalDT, e.SCLNew >= 5 AS Spam
        FROM Email e WHERE _CanView(pUserID, e.ID)) t
  GROUP BY HOUR(t.LocalDT) ORDER BY 1;
END
GO
-- Minute 0 is pUtcTime - 5 hours, minute 299 the last minute before pUtcTime.
CREATE PROCEDURE _GSDLastHours(pUserID INT, pUtcTime DATETIME(3))
BEGIN
  CALL _CheckUser(pUserID, 16384);
  SELECT t.Minute, COUNT(*) AS EmailCount, CAST(SUM(t.Spam) AS SIGNED) AS SpamCount
  FROM (SELECT TIMESTAMPDIFF(MINUTE, pUtcTime - INTERVAL 5 HOUR, e.JobTime) AS Minute, e.SCLNew >= 5 AS Spam
        FROM Email e WHERE e.JobTime >= pUtcTime - INTERVAL 5 HOUR AND e.JobTime < pUtcTime
          AND _CanView(pUserID, e.ID)) t
  GROUP BY t.Minute ORDER BY 1;
END
GO
-- Detailed report (right 32768): top ten lists over every email the user may see.
CREATE PROCEDURE _DSDKeywords(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT x.HdrName, x.Expression, COUNT(*) AS MatchTot
  FROM KMatch m JOIN KExpr x ON x.ID = m.ExprID
  WHERE _CanView(pUserID, m.EmailID)
  GROUP BY x.ID, x.HdrName, x.Expression ORDER BY MatchTot DESC, x.Expression LIMIT 10;
END
GO
CREATE PROCEDURE _DSDTopRecipients(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT r.RecipAddr, COUNT(*) AS EmailTotal FROM Recipient r
  WHERE _CanView(pUserID, r.EmailID)
  GROUP BY r.RecipAddr ORDER BY EmailTotal DESC, r.RecipAddr LIMIT 10;
END
GO
CREATE PROCEDURE _DSDTopSpammedRecipients(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT r.RecipAddr, COUNT(*) AS EmailTotal FROM Recipient r JOIN Email e ON e.ID = r.EmailID
  WHERE e.SCLNew >= 5 AND _CanView(pUserID, e.ID)
  GROUP BY r.RecipAddr ORDER BY EmailTotal DESC, r.RecipAddr LIMIT 10;
END
GO
CREATE PROCEDURE _DSDEmailSourceIP(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT e.IP, COUNT(*) AS EmailTotal FROM Email e
  WHERE e.IP IS NOT NULL AND _CanView(pUserID, e.ID)
  GROUP BY e.IP ORDER BY EmailTotal DESC, e.IP LIMIT 10;
END
GO
CREATE PROCEDURE _DSDSpamSourceIP(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT e.IP, COUNT(*) AS EmailTotal FROM Email e
  WHERE e.IP IS NOT NULL AND e.SCLNew >= 5 AND _CanView(pUserID, e.ID)
  GROUP BY e.IP ORDER BY EmailTotal DESC, e.IP LIMIT 10;
END
GO
CREATE PROCEDURE _DSDTopSenders(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT e.Sender, COUNT(*) AS EmailTotal FROM Email e
  WHERE e.Sender IS NOT NULL AND _CanView(pUserID, e.ID)
  GROUP BY e.Sender ORDER BY EmailTotal DESC, e.Sender LIMIT 10;
END
GO
CREATE PROCEDURE _DSDTopSpamSenders(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT e.Sender, COUNT(*) AS EmailTotal FROM Email e
  WHERE e.Sender IS NOT NULL AND e.SCLNew >= 5 AND _CanView(pUserID, e.ID)
  GROUP BY e.Sender ORDER BY EmailTotal DESC, e.Sender LIMIT 10;
END
GO
CREATE PROCEDURE _DSDLastEmails(pUserID INT)
BEGIN
  CALL _CheckUser(pUserID, 32768);
  SELECT e.JobTime, e.SCLNew, e.FromHdr, e.ToHdr, e.SubjectHdr, e.IP FROM Email e
  WHERE _CanView(pUserID, e.ID) ORDER BY e.JobTime DESC, e.ID DESC LIMIT 10;
END
GO
CREATE PROCEDURE ModeratorInfoGet()
SELECT ID, SchemaVer_Upper, SchemaVer_Lower, ModVer_Upper, ModVer_Lower, Replica, Complete FROM ModeratorInfo
GO
CREATE PROCEDURE ServerGetAll()
SELECT ID, SrvName, License, LastMaintenance, LastAccess, GarbeLixVer_Upper, GarbeLixVer_Lower FROM GarbeLixSrv ORDER BY ID
GO
-- Number of emails with no moderation decision (read as the return value).
CREATE FUNCTION DecisionNoneTotal() RETURNS INT READS SQL DATA
RETURN (SELECT COUNT(*) FROM Email e WHERE NOT EXISTS(SELECT * FROM Decision d WHERE d.EmailID = e.ID))
GO
CREATE ROLE IF NOT EXISTS role_garbelix_mod
GO
CREATE ROLE IF NOT EXISTS role_garbelix_server
GO
GRANT EXECUTE ON PROCEDURE _GetDBInfo TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetUserDetails TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _AuthenticateUser TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetUserEmails TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _UpdatePassword TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetPagedUserEmails TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetLastEmailDetails TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DeleteEmail TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _ResubmitEmail TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailDetails TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailAttachments TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailHeaders TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailRecipients TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailKeywordReport TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailKRuleList TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GetEmailKMatchList TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSD TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDSCL TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDDaily TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDDailySCL TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDDayOfWeek TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDHour TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _GSDLastHours TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDKeywords TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDTopRecipients TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDTopSpammedRecipients TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDEmailSourceIP TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDSpamSourceIP TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDTopSenders TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDTopSpamSenders TO role_garbelix_mod
GO
GRANT EXECUTE ON PROCEDURE _DSDLastEmails TO role_garbelix_mod
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Email TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON EmlSender TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Recipient TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Attachment TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Header TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON KMatch TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Decision TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON GarbeLixSrv TO role_garbelix_server
GO
GRANT SELECT, INSERT, UPDATE, DELETE ON Archive TO role_garbelix_server
GO
GRANT SELECT ON KRule TO role_garbelix_server
GO
GRANT SELECT ON KExpr TO role_garbelix_server
GO
GRANT SELECT ON ModUser TO role_garbelix_server
GO
GRANT SELECT ON UserEmail TO role_garbelix_server
GO
GRANT SELECT ON UserSrv TO role_garbelix_server
GO
GRANT SELECT ON ModeratorInfo TO role_garbelix_server
GO
