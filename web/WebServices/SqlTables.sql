-- Tables of the SQL storage medium, run statement by statement by SqlExtensionClass.CreateMainObject.
CREATE TABLE IF NOT EXISTS Users (
  strSid varchar(256) PRIMARY KEY, strUserName varchar(256), bEnrolled boolean NOT NULL DEFAULT false,
  LockOutTime timestamp, LockoutCount int, Email varchar(256), EnrollmentByPassCount int,
  Language varchar(32), ConnectorUsername varchar(256));
CREATE TABLE IF NOT EXISTS UserQuestions (
  QUID varchar(64) PRIMARY KEY, strSid varchar(256) NOT NULL REFERENCES Users (strSid) ON DELETE CASCADE,
  SystemQUID varchar(64), SystemQuestion boolean, QuestionAnswer text);
CREATE TABLE IF NOT EXISTS EnrollmentInformation (
  GUID varchar(64) PRIMARY KEY, strSid varchar(256) NOT NULL REFERENCES Users (strSid) ON DELETE CASCADE,
  StartTime timestamp, EndTime timestamp, Weight int, Activity int, State int, UserNameSelect varchar(256));
CREATE TABLE IF NOT EXISTS ResetInformation (
  ResetID serial PRIMARY KEY, strSid varchar(256) NOT NULL REFERENCES Users (strSid) ON DELETE CASCADE,
  StartTime timestamp, EndTime timestamp, Weight int, Activity bigint, State int, UserNameSelect varchar(256),
  HostAddress varchar(256));
CREATE TABLE IF NOT EXISTS SystemQuestions (
  SystemQUID varchar(64) PRIMARY KEY, QUID varchar(64), QuestionText text, Language varchar(32), AnswerSource int,
  AnswerAttribute varchar(256), ExternalValidator varchar(256), CorrectResponseWeight int, WrongResponseWeight int,
  Required boolean, MinLength int, Flags bigint, RegExp text, DisableState varchar(16));
CREATE TABLE IF NOT EXISTS SystemQuestionAcl (
  Owner uuid, SecurityType int, ACEType int, Description text, SID varchar(256));
CREATE TABLE IF NOT EXISTS SystemParameters (
  Parameters text);
