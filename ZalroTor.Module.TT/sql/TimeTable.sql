-- Schema of the timetable database (<SqlDbName>_TT): the tbl_* tables and the stored procedures that
-- 003's *SP classes call, written from their parameters and from what the callers read.
-- Ids travel as text (the callers pass VarChar); each Max*Id procedure returns the next free id.
-- The Code/OId/IsActive columns are those Program.LoadMaster adds (its ALTERs then find them) for the masters it copies
-- from the main database.

CREATE TABLE tbl_school (school_id varchar(50) PRIMARY KEY, school_name varchar(200), address varchar(500), phoneno varchar(50),
    headmaster_name varchar(200), email_id varchar(100), academic_year varchar(50), morning_periods int, website_address varchar(200),
    description varchar(500), step int NOT NULL DEFAULT 0, Code nchar(10) NULL, OId uniqueidentifier NULL)
CREATE TABLE tbl_School_Path (School_ID varchar(50) PRIMARY KEY, School_Path varchar(500), School_Name varchar(200), OId uniqueidentifier NULL)
CREATE TABLE tbl_user_login (username varchar(100) PRIMARY KEY, password varchar(200), usertype varchar(20), OId uniqueidentifier NULL, IsActive bit NULL)
CREATE TABLE tbl_user_privilege (privilege_id varchar(50) PRIMARY KEY, username varchar(100), form_name varchar(100), tabname varchar(100))
CREATE TABLE tbl_default_privilege_settings (default_privilege_id varchar(50) PRIMARY KEY, form_name varchar(100), tabname varchar(100))
CREATE TABLE tbl_days (day_id varchar(50) PRIMARY KEY, day_name varchar(50), day_code varchar(10))
CREATE TABLE tbl_room_category (room_category_id varchar(50) PRIMARY KEY, room_category_name varchar(100), editable bit, description varchar(500), OId uniqueidentifier NULL)
CREATE TABLE tbl_room (room_id varchar(50) PRIMARY KEY, room_category_id varchar(50), room_name varchar(100), description varchar(500), OId uniqueidentifier NULL)
CREATE TABLE tbl_division (division_id varchar(50) PRIMARY KEY, room_id varchar(50), division_name varchar(100), order_no int, description varchar(500), OId uniqueidentifier NULL)
CREATE TABLE tbl_room_day_settings (room_day_id varchar(50) PRIMARY KEY, day_id varchar(50), room_id varchar(50), no_of_periods int, description varchar(500))
CREATE TABLE tbl_subject (subject_id varchar(50) PRIMARY KEY, subject_code varchar(50), subject_name varchar(100), priority varchar(10),
    subject_colour varchar(20), description varchar(500), OId uniqueidentifier NULL)
CREATE TABLE tbl_subject_period_settings (subject_period_id varchar(50) PRIMARY KEY, room_id varchar(50), subject_id varchar(50), no_of_periods int, description varchar(500))
CREATE TABLE tbl_teacher (teacher_id varchar(50) PRIMARY KEY, teacher_code varchar(50), teacher_name varchar(200), max_periods int, order_no int,
    gender varchar(10), address varchar(500), phoneno varchar(50), email_id varchar(100), teacher_colour varchar(20), description varchar(500), OId uniqueidentifier NULL)
CREATE TABLE tbl_combined_teacher_class_master (combined_master_id varchar(50) PRIMARY KEY, no_of_periods int)
CREATE TABLE tbl_combined_teacher_class_details (combined_details_id varchar(50) PRIMARY KEY, combined_master_id varchar(50), division_id varchar(50),
    teacher_id varchar(50), subject_id varchar(50), description varchar(500))
CREATE TABLE tbl_lab_bifurcation_master (bifurcation_master_id varchar(50) PRIMARY KEY, division_id varchar(50), continous_periods int, no_of_periods int)
CREATE TABLE tbl_lab_bifurcation_details (bifurcation_details_id varchar(50) PRIMARY KEY, bifurcation_master_id varchar(50), lab_division_id varchar(50),
    subject_id varchar(50), teacher_id varchar(50), description varchar(500))
-- One row per teacher's work: a class (division) and subject, optionally part of a combined or a lab-bifurcation entry.
CREATE TABLE tbl_allotment (allotment_id varchar(50) PRIMARY KEY, division_id varchar(50), subject_id varchar(50), combined_details_id varchar(50),
    bifurcation_details_id varchar(50), teacher_id varchar(50), lab_division_id varchar(50), charge bit, no_of_periods int, remaining_periods int,
    continous_periods int, description varchar(500))
-- One row per teacher, day and period (made empty when the allotment is saved); filled, blocked or locked later.
CREATE TABLE tbl_timetable (timetable_id varchar(50) PRIMARY KEY, allotment_id varchar(50), teacher_id varchar(50), subject_id varchar(50),
    division_id varchar(50), lab_division_id varchar(50), day_id varchar(50), combined_master_id varchar(50), bifurcation_master_id varchar(50),
    period_no int, block bit NOT NULL DEFAULT 0, lock bit NOT NULL DEFAULT 0, description varchar(500))
CREATE TABLE tbl_substitution (substitution_id varchar(50) PRIMARY KEY, leave_teacher_id varchar(50), assign_teacher_id varchar(50), division_id varchar(50),
    period_no int, substitution_date datetime, description varchar(500))
GO
CREATE PROCEDURE allotment_Add
    @allotment_id varchar(50),
    @division_id varchar(50),
    @subject_id varchar(50),
    @combined_details_id varchar(50),
    @bifurcation_details_id varchar(50),
    @teacher_id varchar(50),
    @lab_division_id varchar(50),
    @charge bit,
    @no_of_periods int,
    @remaining_periods int,
    @continous_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_allotment (allotment_id, division_id, subject_id, combined_details_id, bifurcation_details_id, teacher_id, lab_division_id, charge, no_of_periods, remaining_periods, continous_periods, description) VALUES (@allotment_id, @division_id, @subject_id, @combined_details_id, @bifurcation_details_id, @teacher_id, @lab_division_id, @charge, @no_of_periods, @remaining_periods, @continous_periods, @description)
GO

CREATE PROCEDURE allotment_Edit
    @allotment_id varchar(50),
    @division_id varchar(50),
    @subject_id varchar(50),
    @combined_details_id varchar(50),
    @bifurcation_details_id varchar(50),
    @teacher_id varchar(50),
    @lab_division_id varchar(50),
    @charge bit,
    @no_of_periods int,
    @remaining_periods int,
    @continous_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_allotment SET division_id = @division_id, subject_id = @subject_id, combined_details_id = @combined_details_id, bifurcation_details_id = @bifurcation_details_id, teacher_id = @teacher_id, lab_division_id = @lab_division_id, charge = @charge, no_of_periods = @no_of_periods, remaining_periods = @remaining_periods, continous_periods = @continous_periods, description = @description WHERE allotment_id = @allotment_id
GO

CREATE PROCEDURE allotment_Delete
    @allotment_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE allotment_id = @allotment_id
GO

CREATE PROCEDURE allotment_View
    @allotment_id varchar(50)
AS
SET NOCOUNT ON
SELECT allotment_id AS [Allotment ID], division_id AS [Division ID], subject_id AS [Subject ID], combined_details_id AS [Combined Details ID], bifurcation_details_id AS [Bifurcation Details ID], teacher_id AS [Teacher ID], lab_division_id AS [Lab Division ID], charge AS [Class Charge], no_of_periods AS [No of Periods], remaining_periods AS [Period Remaining], continous_periods AS [Continuous Periods], description AS [Description] FROM tbl_allotment WHERE allotment_id = @allotment_id
GO

CREATE PROCEDURE allotment_ViewAll
AS
SET NOCOUNT ON
SELECT allotment_id AS [Allotment ID], division_id AS [Division ID], subject_id AS [Subject ID], combined_details_id AS [Combined Details ID], bifurcation_details_id AS [Bifurcation Details ID], teacher_id AS [Teacher ID], lab_division_id AS [Lab Division ID], charge AS [Class Charge], no_of_periods AS [No of Periods], remaining_periods AS [Period Remaining], continous_periods AS [Continuous Periods], description AS [Description] FROM tbl_allotment ORDER BY CAST(allotment_id AS int)
GO

CREATE PROCEDURE allotment_MaxAllotmentId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(allotment_id AS int)), 0) + 1 FROM tbl_allotment
GO

CREATE PROCEDURE combined_teacher_class_details_Add
    @combined_details_id varchar(50),
    @combined_master_id varchar(50),
    @division_id varchar(50),
    @teacher_id varchar(50),
    @subject_id varchar(50),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_combined_teacher_class_details (combined_details_id, combined_master_id, division_id, teacher_id, subject_id, description) VALUES (@combined_details_id, @combined_master_id, @division_id, @teacher_id, @subject_id, @description)
GO

CREATE PROCEDURE combined_teacher_class_details_Edit
    @combined_details_id varchar(50),
    @combined_master_id varchar(50),
    @division_id varchar(50),
    @teacher_id varchar(50),
    @subject_id varchar(50),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_combined_teacher_class_details SET combined_master_id = @combined_master_id, division_id = @division_id, teacher_id = @teacher_id, subject_id = @subject_id, description = @description WHERE combined_details_id = @combined_details_id
GO

CREATE PROCEDURE combined_teacher_class_details_Delete
    @combined_details_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_combined_teacher_class_details WHERE combined_details_id = @combined_details_id
GO

CREATE PROCEDURE combined_teacher_class_details_View
    @combined_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT combined_details_id AS [Combined Details Id], combined_master_id AS [Combined Master Id], division_id AS [Division Id], teacher_id AS [Teacher Id], subject_id AS [Subject Id], description AS [Description] FROM tbl_combined_teacher_class_details WHERE combined_details_id = @combined_details_id
GO

CREATE PROCEDURE combined_teacher_class_details_ViewAll
AS
SET NOCOUNT ON
SELECT combined_details_id AS [Combined Details Id], combined_master_id AS [Combined Master Id], division_id AS [Division Id], teacher_id AS [Teacher Id], subject_id AS [Subject Id], description AS [Description] FROM tbl_combined_teacher_class_details ORDER BY CAST(combined_details_id AS int)
GO

CREATE PROCEDURE combined_teacher_class_details_MaxCombinedDetailsId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(combined_details_id AS int)), 0) + 1 FROM tbl_combined_teacher_class_details
GO

CREATE PROCEDURE combined_teacher_class_master_Add
    @combined_master_id varchar(50),
    @no_of_periods int
AS
SET NOCOUNT ON
INSERT INTO tbl_combined_teacher_class_master (combined_master_id, no_of_periods) VALUES (@combined_master_id, @no_of_periods)
GO

CREATE PROCEDURE combined_teacher_class_master_Edit
    @combined_master_id varchar(50),
    @no_of_periods int
AS
SET NOCOUNT ON
UPDATE tbl_combined_teacher_class_master SET no_of_periods = @no_of_periods WHERE combined_master_id = @combined_master_id
GO

CREATE PROCEDURE combined_teacher_class_master_Delete
    @combined_master_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_combined_teacher_class_master WHERE combined_master_id = @combined_master_id
GO

CREATE PROCEDURE combined_teacher_class_master_View
    @combined_master_id varchar(50)
AS
SET NOCOUNT ON
SELECT combined_master_id AS [Combined Master Id], no_of_periods AS [No Of Periods] FROM tbl_combined_teacher_class_master WHERE combined_master_id = @combined_master_id
GO

CREATE PROCEDURE combined_teacher_class_master_ViewAll
AS
SET NOCOUNT ON
SELECT combined_master_id AS [Combined Master Id], no_of_periods AS [No Of Periods] FROM tbl_combined_teacher_class_master ORDER BY CAST(combined_master_id AS int)
GO

CREATE PROCEDURE combined_teacher_class_master_MaxCombinedMaterId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(combined_master_id AS int)), 0) + 1 FROM tbl_combined_teacher_class_master
GO

CREATE PROCEDURE days_Delete
    @day_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_days WHERE day_id = @day_id
GO

CREATE PROCEDURE days_View
    @day_id varchar(50)
AS
SET NOCOUNT ON
SELECT day_id AS [Day Id], day_name AS [Day Name], day_code AS [Day Code] FROM tbl_days WHERE day_id = @day_id
GO

CREATE PROCEDURE days_ViewAll
AS
SET NOCOUNT ON
SELECT day_id AS [Day Id], day_name AS [Day Name], day_code AS [Day Code] FROM tbl_days ORDER BY CAST(day_id AS int)
GO

CREATE PROCEDURE days_MaxDayID
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(day_id AS int)), 0) + 1 FROM tbl_days
GO

CREATE PROCEDURE division_Add
    @division_id varchar(50),
    @room_id varchar(50),
    @division_name varchar(100),
    @order_no int,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_division (division_id, room_id, division_name, order_no, description) VALUES (@division_id, @room_id, @division_name, @order_no, @description)
GO

CREATE PROCEDURE division_Edit
    @division_id varchar(50),
    @room_id varchar(50),
    @division_name varchar(100),
    @order_no int,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_division SET room_id = @room_id, division_name = @division_name, order_no = @order_no, description = @description WHERE division_id = @division_id
GO

CREATE PROCEDURE division_Delete
    @division_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_division WHERE division_id = @division_id
GO

CREATE PROCEDURE division_View
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT division_id AS [Division Id], room_id AS [Room Id], division_name AS [Division Name], order_no AS [Order No], description AS [Description] FROM tbl_division WHERE division_id = @division_id
GO

CREATE PROCEDURE division_ViewAll
AS
SET NOCOUNT ON
SELECT division_id AS [Division Id], room_id AS [Room Id], division_name AS [Division Name], order_no AS [Order No], description AS [Description] FROM tbl_division ORDER BY order_no, division_name
GO

CREATE PROCEDURE division_MaxDivisionId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(division_id AS int)), 0) + 1 FROM tbl_division
GO

CREATE PROCEDURE lab_bifurcation_details_Add
    @bifurcation_details_id varchar(50),
    @bifurcation_master_id varchar(50),
    @lab_division_id varchar(50),
    @subject_id varchar(50),
    @teacher_id varchar(50),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_lab_bifurcation_details (bifurcation_details_id, bifurcation_master_id, lab_division_id, subject_id, teacher_id, description) VALUES (@bifurcation_details_id, @bifurcation_master_id, @lab_division_id, @subject_id, @teacher_id, @description)
GO

CREATE PROCEDURE lab_bifurcation_details_Edit
    @bifurcation_details_id varchar(50),
    @bifurcation_master_id varchar(50),
    @lab_division_id varchar(50),
    @subject_id varchar(50),
    @teacher_id varchar(50),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_lab_bifurcation_details SET bifurcation_master_id = @bifurcation_master_id, lab_division_id = @lab_division_id, subject_id = @subject_id, teacher_id = @teacher_id, description = @description WHERE bifurcation_details_id = @bifurcation_details_id
GO

CREATE PROCEDURE lab_bifurcation_details_Delete
    @bifurcation_details_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_lab_bifurcation_details WHERE bifurcation_details_id = @bifurcation_details_id
GO

CREATE PROCEDURE lab_bifurcation_details_View
    @bifurcation_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT bifurcation_details_id AS [Bifurcation Details Id], bifurcation_master_id AS [Bifurcation Master Id], lab_division_id AS [Lab Division Id], subject_id AS [Subject Id], teacher_id AS [Teacher Id], description AS [Description] FROM tbl_lab_bifurcation_details WHERE bifurcation_details_id = @bifurcation_details_id
GO

CREATE PROCEDURE lab_bifurcation_details_ViewAll
AS
SET NOCOUNT ON
SELECT bifurcation_details_id AS [Bifurcation Details Id], bifurcation_master_id AS [Bifurcation Master Id], lab_division_id AS [Lab Division Id], subject_id AS [Subject Id], teacher_id AS [Teacher Id], description AS [Description] FROM tbl_lab_bifurcation_details ORDER BY CAST(bifurcation_details_id AS int)
GO

CREATE PROCEDURE lab_bifurcation_details_MaxBifurcationDetailsId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(bifurcation_details_id AS int)), 0) + 1 FROM tbl_lab_bifurcation_details
GO

CREATE PROCEDURE lab_bifurcation_master_Add
    @bifurcation_master_id varchar(50),
    @division_id varchar(50),
    @continous_periods int,
    @no_of_periods int
AS
SET NOCOUNT ON
INSERT INTO tbl_lab_bifurcation_master (bifurcation_master_id, division_id, continous_periods, no_of_periods) VALUES (@bifurcation_master_id, @division_id, @continous_periods, @no_of_periods)
GO

CREATE PROCEDURE lab_bifurcation_master_Edit
    @bifurcation_master_id varchar(50),
    @division_id varchar(50),
    @continous_periods int,
    @no_of_periods int
AS
SET NOCOUNT ON
UPDATE tbl_lab_bifurcation_master SET division_id = @division_id, continous_periods = @continous_periods, no_of_periods = @no_of_periods WHERE bifurcation_master_id = @bifurcation_master_id
GO

CREATE PROCEDURE lab_bifurcation_master_Delete
    @bifurcation_master_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_lab_bifurcation_master WHERE bifurcation_master_id = @bifurcation_master_id
GO

CREATE PROCEDURE lab_bifurcation_master_View
    @bifurcation_master_id varchar(50)
AS
SET NOCOUNT ON
SELECT bifurcation_master_id AS [Bifucation Master ID], division_id AS [Division ID], continous_periods AS [Continous Periods], no_of_periods AS [No of Periods] FROM tbl_lab_bifurcation_master WHERE bifurcation_master_id = @bifurcation_master_id
GO

CREATE PROCEDURE lab_bifurcation_master_ViewAll
AS
SET NOCOUNT ON
SELECT bifurcation_master_id AS [Bifucation Master ID], division_id AS [Division ID], continous_periods AS [Continous Periods], no_of_periods AS [No of Periods] FROM tbl_lab_bifurcation_master ORDER BY CAST(bifurcation_master_id AS int)
GO

CREATE PROCEDURE lab_bifurcation_master_MaxBifurcationMasterId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(bifurcation_master_id AS int)), 0) + 1 FROM tbl_lab_bifurcation_master
GO

CREATE PROCEDURE room_category_Add
    @room_category_id varchar(50),
    @room_category_name varchar(100),
    @editable bit,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_room_category (room_category_id, room_category_name, editable, description) VALUES (@room_category_id, @room_category_name, @editable, @description)
GO

CREATE PROCEDURE room_category_Edit
    @room_category_id varchar(50),
    @room_category_name varchar(100),
    @editable bit,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_room_category SET room_category_name = @room_category_name, editable = @editable, description = @description WHERE room_category_id = @room_category_id
GO

CREATE PROCEDURE room_category_Delete
    @room_category_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_room_category WHERE room_category_id = @room_category_id
GO

CREATE PROCEDURE room_category_View
    @room_category_id varchar(50)
AS
SET NOCOUNT ON
SELECT room_category_id AS [Room Category Id], room_category_name AS [Room Category Name], editable AS [Editable], description AS [Description] FROM tbl_room_category WHERE room_category_id = @room_category_id
GO

CREATE PROCEDURE room_category_ViewAll
AS
SET NOCOUNT ON
SELECT room_category_id AS [Room Category Id], room_category_name AS [Room Category Name], editable AS [Editable], description AS [Description] FROM tbl_room_category ORDER BY CAST(room_category_id AS int)
GO

CREATE PROCEDURE room_category_MaxRoomCategoryId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(room_category_id AS int)), 0) + 1 FROM tbl_room_category
GO

CREATE PROCEDURE room_day_settings_Add
    @room_day_id varchar(50),
    @room_id varchar(50),
    @day_id varchar(50),
    @no_of_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_room_day_settings (room_day_id, room_id, day_id, no_of_periods, description) VALUES (@room_day_id, @room_id, @day_id, @no_of_periods, @description)
GO

CREATE PROCEDURE room_day_settings_Edit
    @room_day_id varchar(50),
    @room_id varchar(50),
    @day_id varchar(50),
    @no_of_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_room_day_settings SET room_id = @room_id, day_id = @day_id, no_of_periods = @no_of_periods, description = @description WHERE room_day_id = @room_day_id
GO

CREATE PROCEDURE room_day_settings_Delete
    @room_day_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_room_day_settings WHERE room_day_id = @room_day_id
GO

CREATE PROCEDURE room_day_settings_View
    @room_day_id varchar(50)
AS
SET NOCOUNT ON
SELECT room_day_id AS [Room Day ID], room_id AS [Room Id], day_id AS [Day ID], no_of_periods AS [No of Periods], description AS [Description] FROM tbl_room_day_settings WHERE room_day_id = @room_day_id
GO

CREATE PROCEDURE room_day_settings_ViewAll
AS
SET NOCOUNT ON
SELECT room_day_id AS [Room Day ID], room_id AS [Room Id], day_id AS [Day ID], no_of_periods AS [No of Periods], description AS [Description] FROM tbl_room_day_settings ORDER BY CAST(room_day_id AS int)
GO

CREATE PROCEDURE room_day_settings_MaxRoomDayId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(room_day_id AS int)), 0) + 1 FROM tbl_room_day_settings
GO

CREATE PROCEDURE room_Add
    @room_id varchar(50),
    @room_category_id varchar(50),
    @room_name varchar(100),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_room (room_id, room_category_id, room_name, description) VALUES (@room_id, @room_category_id, @room_name, @description)
GO

CREATE PROCEDURE room_Edit
    @room_id varchar(50),
    @room_category_id varchar(50),
    @room_name varchar(100),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_room SET room_category_id = @room_category_id, room_name = @room_name, description = @description WHERE room_id = @room_id
GO

CREATE PROCEDURE room_Delete
    @room_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_room WHERE room_id = @room_id
GO

CREATE PROCEDURE room_View
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT room_id AS [Room Id], room_category_id AS [Room Category], room_name AS [Room Name], description AS [Description] FROM tbl_room WHERE room_id = @room_id
GO

CREATE PROCEDURE room_ViewAll
AS
SET NOCOUNT ON
SELECT room_id AS [Room Id], room_category_id AS [Room Category], room_name AS [Room Name], description AS [Description] FROM tbl_room ORDER BY room_name
GO

CREATE PROCEDURE room_MaxRoomId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(room_id AS int)), 0) + 1 FROM tbl_room
GO

CREATE PROCEDURE school_path_Add
    @School_ID varchar(50),
    @School_Path varchar(500),
    @School_Name varchar(200)
AS
SET NOCOUNT ON
INSERT INTO tbl_School_Path (School_ID, School_Path, School_Name) VALUES (@School_ID, @School_Path, @School_Name)
GO

CREATE PROCEDURE school_Path_Edit
    @School_ID varchar(50),
    @School_Path varchar(500),
    @School_Name varchar(200)
AS
SET NOCOUNT ON
UPDATE tbl_School_Path SET School_Path = @School_Path, School_Name = @School_Name WHERE School_ID = @School_ID
GO

CREATE PROCEDURE school_path_Delete
    @School_ID varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_School_Path WHERE School_ID = @School_ID
GO

CREATE PROCEDURE school_path_View
    @School_ID varchar(50)
AS
SET NOCOUNT ON
SELECT School_ID AS [School Id], School_Path AS [School Path], School_Name AS [School Name] FROM tbl_School_Path WHERE School_ID = @School_ID
GO

CREATE PROCEDURE school_path_ViewAll
AS
SET NOCOUNT ON
SELECT School_ID AS [School Id], School_Path AS [School Path], School_Name AS [School Name] FROM tbl_School_Path ORDER BY CAST(School_ID AS int)
GO

CREATE PROCEDURE schoolPath_MaxSchoolID
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(School_ID AS int)), 0) + 1 FROM tbl_School_Path
GO

CREATE PROCEDURE school_Add
    @school_id varchar(50),
    @school_name varchar(200),
    @address varchar(500),
    @phoneno varchar(50),
    @headmaster_name varchar(200),
    @email_id varchar(100),
    @academic_year varchar(50),
    @morning_periods int,
    @website_address varchar(200),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_school (school_id, school_name, address, phoneno, headmaster_name, email_id, academic_year, morning_periods, website_address, description) VALUES (@school_id, @school_name, @address, @phoneno, @headmaster_name, @email_id, @academic_year, @morning_periods, @website_address, @description)
GO

CREATE PROCEDURE school_Edit
    @school_id varchar(50),
    @school_name varchar(200),
    @address varchar(500),
    @phoneno varchar(50),
    @headmaster_name varchar(200),
    @email_id varchar(100),
    @academic_year varchar(50),
    @morning_periods int,
    @website_address varchar(200),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_school SET school_name = @school_name, address = @address, phoneno = @phoneno, headmaster_name = @headmaster_name, email_id = @email_id, academic_year = @academic_year, morning_periods = @morning_periods, website_address = @website_address, description = @description WHERE school_id = @school_id
GO

CREATE PROCEDURE school_Delete
    @school_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_school WHERE school_id = @school_id
GO

CREATE PROCEDURE school_View
    @school_id varchar(50)
AS
SET NOCOUNT ON
SELECT school_id AS [School ID], school_name AS [School Name], address AS [Address], phoneno AS [Phone Number], headmaster_name AS [HM Name], email_id AS [Email ID], academic_year AS [Academic Year], morning_periods AS [Morning Periods], website_address AS [Web Address], description AS [Description] FROM tbl_school WHERE school_id = @school_id
GO

CREATE PROCEDURE school_ViewAll
AS
SET NOCOUNT ON
SELECT school_id AS [School ID], school_name AS [School Name], address AS [Address], phoneno AS [Phone Number], headmaster_name AS [HM Name], email_id AS [Email ID], academic_year AS [Academic Year], morning_periods AS [Morning Periods], website_address AS [Web Address], description AS [Description] FROM tbl_school ORDER BY CAST(school_id AS int)
GO

CREATE PROCEDURE school_MaxSchoolID
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(school_id AS int)), 0) + 1 FROM tbl_school
GO

CREATE PROCEDURE subject_period_settings_Add
    @subject_period_id varchar(50),
    @room_id varchar(50),
    @subject_id varchar(50),
    @no_of_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_subject_period_settings (subject_period_id, room_id, subject_id, no_of_periods, description) VALUES (@subject_period_id, @room_id, @subject_id, @no_of_periods, @description)
GO

CREATE PROCEDURE subject_period_settings_Edit
    @subject_period_id varchar(50),
    @room_id varchar(50),
    @subject_id varchar(50),
    @no_of_periods int,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_subject_period_settings SET room_id = @room_id, subject_id = @subject_id, no_of_periods = @no_of_periods, description = @description WHERE subject_period_id = @subject_period_id
GO

CREATE PROCEDURE subject_period_settings_Delete
    @subject_period_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_subject_period_settings WHERE subject_period_id = @subject_period_id
GO

CREATE PROCEDURE subject_period_settings_View
    @subject_period_id varchar(50)
AS
SET NOCOUNT ON
SELECT subject_period_id AS [Subject Period Id], room_id AS [Room Id], subject_id AS [Subject Id], no_of_periods AS [No Of Periods], description AS [Description] FROM tbl_subject_period_settings WHERE subject_period_id = @subject_period_id
GO

CREATE PROCEDURE subject_period_settings_ViewAll
AS
SET NOCOUNT ON
SELECT subject_period_id AS [Subject Period Id], room_id AS [Room Id], subject_id AS [Subject Id], no_of_periods AS [No Of Periods], description AS [Description] FROM tbl_subject_period_settings ORDER BY CAST(subject_period_id AS int)
GO

CREATE PROCEDURE subject_period_settings_MaxSubjectPeriodId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(subject_period_id AS int)), 0) + 1 FROM tbl_subject_period_settings
GO

CREATE PROCEDURE subject_Add
    @subject_id varchar(50),
    @subject_code varchar(50),
    @subject_name varchar(100),
    @priority varchar(10),
    @subject_colour varchar(20),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_subject (subject_id, subject_code, subject_name, priority, subject_colour, description) VALUES (@subject_id, @subject_code, @subject_name, @priority, @subject_colour, @description)
GO

CREATE PROCEDURE subject_Edit
    @subject_id varchar(50),
    @subject_code varchar(50),
    @subject_name varchar(100),
    @priority varchar(10),
    @subject_colour varchar(20),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_subject SET subject_code = @subject_code, subject_name = @subject_name, priority = @priority, subject_colour = @subject_colour, description = @description WHERE subject_id = @subject_id
GO

CREATE PROCEDURE subject_Delete
    @subject_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_subject WHERE subject_id = @subject_id
GO

CREATE PROCEDURE subject_View
    @subject_id varchar(50)
AS
SET NOCOUNT ON
SELECT subject_id AS [Subject ID], subject_code AS [Subject Code], subject_name AS [Subject Name], priority AS [Priority], subject_colour AS [Subject Colour], description AS [Description] FROM tbl_subject WHERE subject_id = @subject_id
GO

CREATE PROCEDURE subject_ViewAll
AS
SET NOCOUNT ON
SELECT subject_id AS [Subject ID], subject_code AS [Subject Code], subject_name AS [Subject Name], priority AS [Priority], subject_colour AS [Subject Colour], description AS [Description] FROM tbl_subject ORDER BY subject_code
GO

CREATE PROCEDURE subject_MaxSubjectID
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(subject_id AS int)), 0) + 1 FROM tbl_subject
GO

CREATE PROCEDURE substitution_Add
    @substitution_id varchar(50),
    @leave_teacher_id varchar(50),
    @assign_teacher_id varchar(50),
    @division_id varchar(50),
    @period_no int,
    @substitution_date datetime,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_substitution (substitution_id, leave_teacher_id, assign_teacher_id, division_id, period_no, substitution_date, description) VALUES (@substitution_id, @leave_teacher_id, @assign_teacher_id, @division_id, @period_no, @substitution_date, @description)
GO

CREATE PROCEDURE substitution_Edit
    @substitution_id varchar(50),
    @leave_teacher_id varchar(50),
    @assign_teacher_id varchar(50),
    @division_id varchar(50),
    @period_no int,
    @substitution_date datetime,
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_substitution SET leave_teacher_id = @leave_teacher_id, assign_teacher_id = @assign_teacher_id, division_id = @division_id, period_no = @period_no, substitution_date = @substitution_date, description = @description WHERE substitution_id = @substitution_id
GO

CREATE PROCEDURE substitution_Delete
    @substitution_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_substitution WHERE substitution_id = @substitution_id
GO

CREATE PROCEDURE substitution_View
    @substitution_id varchar(50)
AS
SET NOCOUNT ON
SELECT substitution_id AS [Substitution ID], leave_teacher_id AS [Leave Teacher ID], assign_teacher_id AS [Assign Teacher ID], division_id AS [Division ID], period_no AS [Period No], substitution_date AS [Substitution Date], description AS [Description] FROM tbl_substitution WHERE substitution_id = @substitution_id
GO

CREATE PROCEDURE substitution_ViewAll
AS
SET NOCOUNT ON
SELECT substitution_id AS [Substitution ID], leave_teacher_id AS [Leave Teacher ID], assign_teacher_id AS [Assign Teacher ID], division_id AS [Division ID], period_no AS [Period No], substitution_date AS [Substitution Date], description AS [Description] FROM tbl_substitution ORDER BY CAST(substitution_id AS int)
GO

CREATE PROCEDURE substitution_MaxSubstitutionId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(substitution_id AS int)), 0) + 1 FROM tbl_substitution
GO

CREATE PROCEDURE teacher_Add
    @teacher_id varchar(50),
    @teacher_code varchar(50),
    @teacher_name varchar(200),
    @max_periods int,
    @order_no int,
    @gender varchar(10),
    @address varchar(500),
    @phoneno varchar(50),
    @email_id varchar(100),
    @teacher_colour varchar(20),
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_teacher (teacher_id, teacher_code, teacher_name, max_periods, order_no, gender, address, phoneno, email_id, teacher_colour, description) VALUES (@teacher_id, @teacher_code, @teacher_name, @max_periods, @order_no, @gender, @address, @phoneno, @email_id, @teacher_colour, @description)
GO

CREATE PROCEDURE teacher_Edit
    @teacher_id varchar(50),
    @teacher_code varchar(50),
    @teacher_name varchar(200),
    @max_periods int,
    @order_no int,
    @gender varchar(10),
    @address varchar(500),
    @phoneno varchar(50),
    @email_id varchar(100),
    @teacher_colour varchar(20),
    @description varchar(500)
AS
SET NOCOUNT ON
UPDATE tbl_teacher SET teacher_code = @teacher_code, teacher_name = @teacher_name, max_periods = @max_periods, order_no = @order_no, gender = @gender, address = @address, phoneno = @phoneno, email_id = @email_id, teacher_colour = @teacher_colour, description = @description WHERE teacher_id = @teacher_id
GO

CREATE PROCEDURE teacher_Delete
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_teacher WHERE teacher_id = @teacher_id
GO

CREATE PROCEDURE teacher_View
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT teacher_id AS [Teacher ID], teacher_code AS [Teacher Code], teacher_name AS [Teacher Name], max_periods AS [Maximum Period], order_no AS [Order Number], gender AS [Gender], address AS [Address], phoneno AS [Phone Number], email_id AS [Email ID], teacher_colour AS [Teacher Colour], description AS [Description] FROM tbl_teacher WHERE teacher_id = @teacher_id
GO

CREATE PROCEDURE teacher_ViewAll
AS
SET NOCOUNT ON
SELECT teacher_id AS [Teacher ID], teacher_code AS [Teacher Code], teacher_name AS [Teacher Name], max_periods AS [Maximum Period], order_no AS [Order Number], gender AS [Gender], address AS [Address], phoneno AS [Phone Number], email_id AS [Email ID], teacher_colour AS [Teacher Colour], description AS [Description] FROM tbl_teacher ORDER BY teacher_name
GO

CREATE PROCEDURE teacher_MaxTeacherID
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(teacher_id AS int)), 0) + 1 FROM tbl_teacher
GO

CREATE PROCEDURE timetable_Add
    @timetable_id varchar(50),
    @allotment_id varchar(50),
    @teacher_id varchar(50),
    @subject_id varchar(50),
    @division_id varchar(50),
    @lab_division_id varchar(50),
    @day_id varchar(50),
    @combined_master_id varchar(50),
    @bifurcation_master_id varchar(50),
    @period_no int,
    @block bit,
    @lock bit,
    @description varchar(500)
AS
SET NOCOUNT ON
INSERT INTO tbl_timetable (timetable_id, allotment_id, teacher_id, subject_id, division_id, lab_division_id, day_id, combined_master_id, bifurcation_master_id, period_no, block, lock, description) VALUES (@timetable_id, @allotment_id, @teacher_id, @subject_id, @division_id, @lab_division_id, @day_id, @combined_master_id, @bifurcation_master_id, @period_no, @block, @lock, @description)
GO

CREATE PROCEDURE timetable_Delete
    @timetable_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_timetable WHERE timetable_id = @timetable_id
GO

CREATE PROCEDURE timetable_View
    @timetable_id varchar(50)
AS
SET NOCOUNT ON
SELECT timetable_id AS [Timetable ID], allotment_id AS [Allotment ID], teacher_id AS [Teacher ID], subject_id AS [Subject ID], division_id AS [Division ID], lab_division_id AS [Lab Division ID], day_id AS [Day ID], combined_master_id AS [Combined Master ID], bifurcation_master_id AS [Bifurcation Master ID], period_no AS [Period No], block AS [Block], lock AS [Lock], description AS [Description] FROM tbl_timetable WHERE timetable_id = @timetable_id
GO

CREATE PROCEDURE timetable_ViewAll
AS
SET NOCOUNT ON
SELECT timetable_id AS [Timetable ID], allotment_id AS [Allotment ID], teacher_id AS [Teacher ID], subject_id AS [Subject ID], division_id AS [Division ID], lab_division_id AS [Lab Division ID], day_id AS [Day ID], combined_master_id AS [Combined Master ID], bifurcation_master_id AS [Bifurcation Master ID], period_no AS [Period No], block AS [Block], lock AS [Lock], description AS [Description] FROM tbl_timetable ORDER BY CAST(timetable_id AS int)
GO

CREATE PROCEDURE timetable_MaxTimetableId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(timetable_id AS int)), 0) + 1 FROM tbl_timetable
GO

CREATE PROCEDURE user_login_Add
    @username varchar(100),
    @password varchar(200),
    @usertype varchar(20)
AS
SET NOCOUNT ON
INSERT INTO tbl_user_login (username, password, usertype) VALUES (@username, @password, @usertype)
GO

CREATE PROCEDURE user_login_Edit
    @username varchar(100),
    @password varchar(200),
    @usertype varchar(20)
AS
SET NOCOUNT ON
UPDATE tbl_user_login SET password = @password, usertype = @usertype WHERE username = @username
GO

CREATE PROCEDURE user_login_Delete
    @username varchar(100)
AS
SET NOCOUNT ON
DELETE FROM tbl_user_login WHERE username = @username
GO

CREATE PROCEDURE user_login_ViewAll
AS
SET NOCOUNT ON
SELECT username AS [User Name], password AS [Password], usertype AS [User Type] FROM tbl_user_login ORDER BY username
GO

CREATE PROCEDURE default_privilege_settings_Add
    @default_privilege_id varchar(50),
    @form_name varchar(100),
    @tabname varchar(100)
AS
SET NOCOUNT ON
INSERT INTO tbl_default_privilege_settings (default_privilege_id, form_name, tabname) VALUES (@default_privilege_id, @form_name, @tabname)
GO

CREATE PROCEDURE default_privilege_settings_MaxPrivilegeId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(default_privilege_id AS int)), 0) + 1 FROM tbl_default_privilege_settings
GO

CREATE PROCEDURE user_privilege_Add
    @privilege_id varchar(50),
    @username varchar(100),
    @form_name varchar(100),
    @tabname varchar(100)
AS
SET NOCOUNT ON
INSERT INTO tbl_user_privilege (privilege_id, username, form_name, tabname) VALUES (@privilege_id, @username, @form_name, @tabname)
GO

CREATE PROCEDURE user_privilege_MaxPrivilegeId
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(CAST(privilege_id AS int)), 0) + 1 FROM tbl_user_privilege
GO
-- ---------------------------------------------------------------- days
CREATE PROCEDURE days_Add
    @day_id varchar(50),
    @day_name varchar(50),
    @day_code varchar(10)
AS
SET NOCOUNT ON
INSERT INTO tbl_days (day_id, day_name, day_code) VALUES (@day_id, @day_name, @day_code)
GO

CREATE PROCEDURE days_Edit
    @day_id varchar(50),
    @day_name varchar(50),
    @day_code varchar(10)
AS
SET NOCOUNT ON
UPDATE tbl_days SET day_name = @day_name, day_code = @day_code WHERE day_id = @day_id
GO

CREATE PROCEDURE days_ViewByDayName
    @day_name varchar(50)
AS
SET NOCOUNT ON
SELECT day_id AS [Day Id], day_name AS [Day Name], day_code AS [Day Code] FROM tbl_days WHERE day_name = @day_name
GO

-- ---------------------------------------------------------------- users and privileges
CREATE PROCEDURE user_login_Duplication
    @username varchar(100)
AS
SET NOCOUNT ON
SELECT username FROM tbl_user_login WHERE username = @username
GO

-- Only active users can sign in (IsActive is NULL for users made in the program).
CREATE PROCEDURE user_login_View
    @username varchar(100)
AS
SET NOCOUNT ON
SELECT username AS [User Name], password AS [Password], usertype AS [User Type] FROM tbl_user_login WHERE username = @username AND ISNULL(IsActive, 1) = 1
GO

CREATE PROCEDURE loginUserViewAll
AS
SET NOCOUNT ON
SELECT username AS [User Name], usertype AS [User Type] FROM tbl_user_login WHERE usertype = 'User' ORDER BY username
GO

CREATE PROCEDURE user_privilege_Delete
    @tabname varchar(100),
    @username varchar(100)
AS
SET NOCOUNT ON
DELETE FROM tbl_user_privilege WHERE tabname = @tabname AND username = @username
GO

-- Column 2 is the form name: the callers read it by position.
CREATE PROCEDURE user_privilege_ViewAllByTabName
    @tabname varchar(100),
    @username varchar(100)
AS
SET NOCOUNT ON
SELECT privilege_id AS [Privilege Id], username AS [User Name], form_name AS [Form Name], tabname AS [Tab Name]
FROM tbl_user_privilege WHERE tabname = @tabname AND username = @username
GO

CREATE PROCEDURE user_privilege_ViewAllByUserName
    @username varchar(100)
AS
SET NOCOUNT ON
SELECT privilege_id AS [Privilege Id], username AS [User Name], form_name AS [Form Name], tabname AS [Tab Name]
FROM tbl_user_privilege WHERE username = @username
GO

CREATE PROCEDURE user_privilege_CheckPrivilege
    @username varchar(100),
    @form_name varchar(100)
AS
SET NOCOUNT ON
SELECT TOP 1 privilege_id FROM tbl_user_privilege WHERE username = @username AND form_name = @form_name
GO

CREATE PROCEDURE default_privilege_settings_Delete
    @tabname varchar(100)
AS
SET NOCOUNT ON
DELETE FROM tbl_default_privilege_settings WHERE tabname = @tabname
GO

-- Column 1 is the form name: the callers read it by position.
CREATE PROCEDURE default_privilege_settings_ViewAllByTabName
    @tabname varchar(100)
AS
SET NOCOUNT ON
SELECT default_privilege_id AS [Default Privilege Id], form_name AS [Form Name], tabname AS [Tab Name]
FROM tbl_default_privilege_settings WHERE tabname = @tabname
GO

-- ---------------------------------------------------------------- school
CREATE PROCEDURE StepEdit
    @step int
AS
SET NOCOUNT ON
UPDATE tbl_school SET step = @step
GO

CREATE PROCEDURE StepView
AS
SET NOCOUNT ON
SELECT ISNULL(MAX(step), 0) FROM tbl_school
GO

-- Empties every table the user fills (school, users, days and the masters copied from the main database stay).
CREATE PROCEDURE DeleteAllEnteredData
AS
SET NOCOUNT ON
DELETE FROM tbl_timetable
DELETE FROM tbl_allotment
DELETE FROM tbl_combined_teacher_class_details
DELETE FROM tbl_combined_teacher_class_master
DELETE FROM tbl_lab_bifurcation_details
DELETE FROM tbl_lab_bifurcation_master
DELETE FROM tbl_subject_period_settings
DELETE FROM tbl_room_day_settings
DELETE FROM tbl_substitution
UPDATE tbl_school SET step = 0
GO

-- ---------------------------------------------------------------- room categories, rooms, divisions
CREATE PROCEDURE room_category_DuplicationName
    @room_category_name varchar(100)
AS
SET NOCOUNT ON
SELECT room_category_id FROM tbl_room_category WHERE room_category_name = @room_category_name
GO

CREATE PROCEDURE room_category_ViewAllByEditable
AS
SET NOCOUNT ON
SELECT room_category_id AS [Room Category Id], room_category_name AS [Room Category Name], editable AS [Editable], description AS [Description]
FROM tbl_room_category WHERE editable = 1 ORDER BY room_category_name
GO

CREATE PROCEDURE room_DuplicationName
    @room_name varchar(100)
AS
SET NOCOUNT ON
SELECT room_id FROM tbl_room WHERE room_name = @room_name
GO

CREATE PROCEDURE room_ReturnsIdByName
    @room_name varchar(100)
AS
SET NOCOUNT ON
SELECT room_id FROM tbl_room WHERE room_name = @room_name
GO

CREATE PROCEDURE room_DeleteByRoomCategory
    @room_category_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_room WHERE room_category_id = @room_category_id
GO

-- True while no allotment names a division of the class: only then may its category change.
CREATE PROCEDURE AllotmentCheck
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_allotment a JOIN tbl_division d ON d.division_id = a.division_id WHERE d.room_id = @room_id) THEN 0 ELSE 1 END AS bit)
GO

CREATE PROCEDURE room_ViewAllRoom
AS
SET NOCOUNT ON
SELECT r.room_id AS [Room Id], r.room_category_id AS [Room Category], r.room_name AS [Room Name], r.description AS [Description], c.room_category_name AS [Room Category Name]
FROM tbl_room r LEFT JOIN tbl_room_category c ON c.room_category_id = r.room_category_id ORDER BY r.room_name
GO

-- Rooms of the category "Class" (the ordinary class rooms; labs and other rooms are other categories).
CREATE PROCEDURE room_ViewAllClasses
AS
SET NOCOUNT ON
SELECT r.room_id AS [Room Id], r.room_category_id AS [Room Category], r.room_name AS [Room Name], r.description AS [Description]
FROM tbl_room r JOIN tbl_room_category c ON c.room_category_id = r.room_category_id WHERE c.room_category_name = 'Class' ORDER BY r.room_name
GO

CREATE PROCEDURE room_ViewAllInRoomDaySettings
AS
SET NOCOUNT ON
SELECT r.room_id AS [Room Id], r.room_category_id AS [Room Category], r.room_name AS [Room Name], r.description AS [Description]
FROM tbl_room r WHERE r.room_id IN (SELECT room_id FROM tbl_room_day_settings) ORDER BY r.room_name
GO

CREATE PROCEDURE division_DeleteByRoomId
    @room_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_division WHERE room_id = @room_id
GO

CREATE PROCEDURE division_ReturnIdByName
    @division_name varchar(100)
AS
SET NOCOUNT ON
SELECT division_id FROM tbl_division WHERE division_name = @division_name
GO

CREATE PROCEDURE division_ViewByRoomId
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT division_id AS [Division Id], room_id AS [Room Id], division_name AS [Division Name], order_no AS [Order No], description AS [Description]
FROM tbl_division WHERE room_id = @room_id ORDER BY order_no, division_name
GO

-- Divisions whose room is not of the category "Lab".
CREATE PROCEDURE division_ViewAllExceptLab
AS
SET NOCOUNT ON
SELECT d.division_id AS [Division Id], d.room_id AS [Room Id], d.division_name AS [Division Name], d.order_no AS [Order No], d.description AS [Description]
FROM tbl_division d JOIN tbl_room r ON r.room_id = d.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE c.room_category_name <> 'Lab' ORDER BY d.order_no, d.division_name
GO

CREATE PROCEDURE division_ViewAllExcludeLab
AS
SET NOCOUNT ON
EXEC division_ViewAllExceptLab
GO

-- Name first and id second: the whole-timetable reports read them by position.
CREATE PROCEDURE ViewAllDivisionInRoomCategoryClass
AS
SET NOCOUNT ON
SELECT d.division_name AS [Division], d.division_id AS [Division Id], d.room_id AS [Room Id]
FROM tbl_division d JOIN tbl_room r ON r.room_id = d.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE c.room_category_name = 'Class' ORDER BY d.order_no, d.division_name
GO

CREATE PROCEDURE ViewAllDivisionInRoomCategoryExceptClass
AS
SET NOCOUNT ON
SELECT d.division_name AS [Division], d.division_id AS [Division Id], d.room_id AS [Room Id]
FROM tbl_division d JOIN tbl_room r ON r.room_id = d.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE c.room_category_name <> 'Class' ORDER BY d.order_no, d.division_name
GO

CREATE PROCEDURE ViewAllDivisionInRoomCategoryLab
AS
SET NOCOUNT ON
SELECT d.division_name AS [Division], d.division_id AS [Division Id], d.room_id AS [Room Id]
FROM tbl_division d JOIN tbl_room r ON r.room_id = d.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE c.room_category_name = 'Lab' ORDER BY d.order_no, d.division_name
GO

-- Class divisions and lab divisions together, for choosing the room of an allotment.
CREATE PROCEDURE ViewAllLabDivisionInRoomCategoryClassTable
AS
SET NOCOUNT ON
SELECT d.division_name AS [Division Name], d.division_id AS [Division Id], d.room_id AS [Room Id], c.room_category_name AS [Room Category Name]
FROM tbl_division d JOIN tbl_room r ON r.room_id = d.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE c.room_category_name <> 'Class' ORDER BY d.order_no, d.division_name
GO

-- For a room that is no class frmClassAllotment lists the allotments that use it as their lab (ViewLabDivisionDetailsForAllotment)
-- or, when there are none, those made in the division itself; it sums the third column as periods.
CREATE PROCEDURE ViewExtraDivisionDetailsForAllotment
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT s.subject_code AS [Subject Code], t.teacher_code AS [Teacher Code], a.no_of_periods AS [No of Periods], a.allotment_id AS [Allotment ID]
FROM tbl_allotment a LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id LEFT JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE a.division_id = @division_id ORDER BY s.subject_code
GO

CREATE PROCEDURE ViewLabDivisionDetailsForAllotment
    @lab_division_id varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Class], s.subject_code AS [Subject Code], a.no_of_periods AS [No of Periods], t.teacher_code AS [Teacher Code]
FROM tbl_allotment a LEFT JOIN tbl_division dv ON dv.division_id = a.division_id LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id
    LEFT JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE a.lab_division_id = @lab_division_id ORDER BY dv.order_no
GO
-- ---------------------------------------------------------------- room day settings
CREATE PROCEDURE room_day_settings_DeleteByRoomId
    @room_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_room_day_settings WHERE room_id = @room_id
GO

CREATE PROCEDURE ViewAllRoomDayByName
AS
SET NOCOUNT ON
SELECT s.room_day_id AS [Room Day ID], r.room_name AS [Room Name], d.day_name AS [Day Name], s.no_of_periods AS [No of Periods], s.description AS [Description]
FROM tbl_room_day_settings s JOIN tbl_room r ON r.room_id = s.room_id JOIN tbl_days d ON d.day_id = s.day_id ORDER BY r.room_name, CAST(s.day_id AS int)
GO

-- Every day with the room's periods on it (blank when the room has no setting for that day).
CREATE PROCEDURE ViewRoomDayByRoomId
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT d.day_id AS [Day ID], d.day_name AS [Day Name], d.day_code AS [Day Code], s.no_of_periods AS [No of Periods], s.room_day_id AS [Room Day ID]
FROM tbl_days d JOIN tbl_room_day_settings s ON s.day_id = d.day_id WHERE s.room_id = @room_id ORDER BY CAST(d.day_id AS int)
GO

CREATE PROCEDURE room_day_settings_ViewDayAndPeriodsByRoomID
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT d.day_id AS [Day ID], s.no_of_periods AS [No of Periods], d.day_name AS [Day Name]
FROM tbl_room_day_settings s JOIN tbl_days d ON d.day_id = s.day_id WHERE s.room_id = @room_id AND s.no_of_periods > 0 ORDER BY CAST(d.day_id AS int)
GO

-- Per day of the division's room: name, periods, code, id, and in column 9 the periods still free in the division that day.
CREATE PROCEDURE ViewAllDaysBasedOnDivisionID
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT d.day_name AS [Day Name], s.no_of_periods AS [No of Periods], d.day_code AS [Day Code], d.day_id AS [Day ID], s.room_day_id AS [Room Day ID],
    s.room_id AS [Room Id], dv.division_id AS [Division Id], dv.division_name AS [Division Name], s.description AS [Description],
    s.no_of_periods - (SELECT COUNT(DISTINCT t.period_no) FROM tbl_timetable t WHERE t.division_id = dv.division_id AND t.day_id = d.day_id AND ISNULL(t.allotment_id, '') <> '') AS [Remaining Periods]
FROM tbl_division dv JOIN tbl_room_day_settings s ON s.room_id = dv.room_id JOIN tbl_days d ON d.day_id = s.day_id
WHERE dv.division_id = @division_id AND s.no_of_periods > 0 ORDER BY CAST(d.day_id AS int)
GO

-- The same days ordered by the most free periods of the division and teacher first.
CREATE PROCEDURE ArrangeAllDaysBasedOnEmptyField
    @division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT d.day_name AS [Day Name], s.no_of_periods AS [No of Periods], d.day_code AS [Day Code], d.day_id AS [Day ID],
    (SELECT COUNT(*) FROM tbl_timetable t WHERE t.teacher_id = @teacher_id AND t.day_id = d.day_id AND ISNULL(t.allotment_id, '') = '' AND t.block = 0) AS [Empty Periods]
FROM tbl_division dv JOIN tbl_room_day_settings s ON s.room_id = dv.room_id JOIN tbl_days d ON d.day_id = s.day_id
WHERE dv.division_id = @division_id AND s.no_of_periods > 0
ORDER BY [Empty Periods] DESC, CAST(d.day_id AS int)
GO

-- The periods where both the teacher (an empty, unblocked slot) and the division are free, the least filled days of the
-- division first; the generator reads the period from column 0 and the day from column 1.
CREATE PROCEDURE ArrangeAllDaysBasedOnEmptyFieldNew
    @division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.period_no AS [Period No], t.day_id AS [Day ID],
    (SELECT COUNT(*) FROM tbl_timetable f WHERE f.division_id = @division_id AND f.day_id = t.day_id AND ISNULL(f.allotment_id, '') <> '') AS [Filled Periods]
FROM tbl_timetable t JOIN tbl_division dv ON dv.division_id = @division_id
    JOIN tbl_room_day_settings s ON s.room_id = dv.room_id AND s.day_id = t.day_id
WHERE t.teacher_id = @teacher_id AND ISNULL(t.allotment_id, '') = '' AND t.block = 0 AND t.period_no <= s.no_of_periods
    AND NOT EXISTS (SELECT 1 FROM tbl_timetable f WHERE (f.division_id = @division_id OR f.lab_division_id = @division_id) AND f.day_id = t.day_id
        AND f.period_no = t.period_no AND ISNULL(f.allotment_id, '') <> '')
ORDER BY [Filled Periods], CAST(t.day_id AS int), t.period_no
GO

-- Days of the rooms of a combined entry's divisions.
CREATE PROCEDURE CombinedEntyDaysView
    @combined_master_id varchar(50)
AS
SET NOCOUNT ON
SELECT d.day_name AS [Day Name], MIN(s.no_of_periods) AS [No of Periods], d.day_id AS [Day ID]
FROM tbl_combined_teacher_class_details c JOIN tbl_division dv ON dv.division_id = c.division_id
    JOIN tbl_room_day_settings s ON s.room_id = dv.room_id JOIN tbl_days d ON d.day_id = s.day_id
WHERE c.combined_master_id = @combined_master_id AND s.no_of_periods > 0
GROUP BY d.day_id, d.day_name ORDER BY CAST(d.day_id AS int)
GO

-- Day id, day name and the largest number of periods of any room on that day.
CREATE PROCEDURE ViewMaxPeriodonEachDay
AS
SET NOCOUNT ON
SELECT d.day_id AS [Day ID], d.day_name AS [Day Name], MAX(s.no_of_periods) AS [No of Periods]
FROM tbl_days d JOIN tbl_room_day_settings s ON s.day_id = d.day_id
GROUP BY d.day_id, d.day_name HAVING MAX(s.no_of_periods) > 0 ORDER BY CAST(d.day_id AS int)
GO

CREATE PROCEDURE ViewNoOfPeriodsByDivisionIdAndDayId
    @division_id varchar(50),
    @day_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(s.no_of_periods), 0) FROM tbl_division dv JOIN tbl_room_day_settings s ON s.room_id = dv.room_id
WHERE dv.division_id = @division_id AND s.day_id = @day_id
GO

CREATE PROCEDURE ViewSumOfTotalPeriodsByRoomID
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_room_day_settings WHERE room_id = @room_id
GO

-- ---------------------------------------------------------------- subjects and their periods per class
CREATE PROCEDURE subject_DuplicationCode
    @subject_code varchar(50)
AS
SET NOCOUNT ON
SELECT subject_id FROM tbl_subject WHERE subject_code = @subject_code
GO

CREATE PROCEDURE subject_ReturnIdByCode
    @subject_code varchar(50)
AS
SET NOCOUNT ON
SELECT subject_id FROM tbl_subject WHERE subject_code = @subject_code
GO

CREATE PROCEDURE subject_ViewByALphabet
    @subject_name varchar(100)
AS
SET NOCOUNT ON
SELECT subject_id AS [Subject ID], subject_code AS [Subject Code], subject_name AS [Subject Name], priority AS [Priority], subject_colour AS [Subject Colour], description AS [Description]
FROM tbl_subject WHERE subject_name LIKE @subject_name + '%' ORDER BY subject_name
GO

CREATE PROCEDURE subject_period_settings_DeleteByRoomId
    @room_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_subject_period_settings WHERE room_id = @room_id
GO

CREATE PROCEDURE subject_period_settings_ViewByRoomID
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT p.subject_period_id AS [Subject Period Id], p.room_id AS [Room Id], p.subject_id AS [Subject Id], p.no_of_periods AS [No Of Periods], p.description AS [Description]
FROM tbl_subject_period_settings p JOIN tbl_subject s ON s.subject_id = p.subject_id WHERE p.room_id = @room_id ORDER BY s.subject_code
GO

CREATE PROCEDURE ViewSubjectPeriodSumOfPeriodsByRoomID
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_subject_period_settings WHERE room_id = @room_id
GO

-- Teachers of each subject in the divisions of one class room.
CREATE PROCEDURE ViewReportSubjectWiseTeacher
    @room_id varchar(50)
AS
SET NOCOUNT ON
SELECT s.subject_code AS [Subject Code], s.subject_name AS [Subject Name], dv.division_name AS [Class], t.teacher_name AS [Teacher], a.no_of_periods AS [Periods]
FROM tbl_allotment a JOIN tbl_division dv ON dv.division_id = a.division_id JOIN tbl_subject s ON s.subject_id = a.subject_id
    JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE dv.room_id = @room_id ORDER BY s.subject_code, dv.order_no
GO

CREATE PROCEDURE ViewReportTeacherBySubject
    @room_id varchar(50),
    @subject_code varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Class], t.teacher_name AS [Teacher], a.no_of_periods AS [Periods]
FROM tbl_allotment a JOIN tbl_division dv ON dv.division_id = a.division_id JOIN tbl_subject s ON s.subject_id = a.subject_id
    JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE dv.room_id = @room_id AND s.subject_code = @subject_code ORDER BY dv.order_no
GO

-- ---------------------------------------------------------------- teachers
CREATE PROCEDURE teacher_DuplicationName
    @teacher_code varchar(50)
AS
SET NOCOUNT ON
SELECT teacher_id FROM tbl_teacher WHERE teacher_code = @teacher_code
GO

CREATE PROCEDURE teacher_ReturnIdByCode
    @teacher_code varchar(50)
AS
SET NOCOUNT ON
SELECT teacher_id FROM tbl_teacher WHERE teacher_code = @teacher_code
GO

CREATE PROCEDURE teacher_ViewAllByOrderNo
AS
SET NOCOUNT ON
SELECT teacher_id AS [Teacher ID], teacher_code AS [Teacher Code], teacher_name AS [Teacher Name], max_periods AS [Maximum Period], order_no AS [Order Number],
    gender AS [Gender], address AS [Address], phoneno AS [Phone Number], email_id AS [Email ID], teacher_colour AS [Teacher Colour], description AS [Description]
FROM tbl_teacher ORDER BY order_no, teacher_name
GO

CREATE PROCEDURE teacher_ViewAllByDifferntName
AS
SET NOCOUNT ON
SELECT teacher_id AS [Teacher ID], teacher_code + ' - ' + teacher_name AS [Teacher Name] FROM tbl_teacher ORDER BY teacher_name
GO

CREATE PROCEDURE teacher_ViewByAlphabet
    @teacher_name varchar(200)
AS
SET NOCOUNT ON
SELECT teacher_id AS [Teacher ID], teacher_code AS [Teacher Code], teacher_name AS [Teacher Name], max_periods AS [Maximum Period], order_no AS [Order Number],
    gender AS [Gender], address AS [Address], phoneno AS [Phone Number], email_id AS [Email ID], teacher_colour AS [Teacher Colour], description AS [Description]
FROM tbl_teacher WHERE teacher_name LIKE @teacher_name + '%' ORDER BY teacher_name
GO

CREATE PROCEDURE teacher_ViewByName
    @teacher_name varchar(200)
AS
SET NOCOUNT ON
EXEC teacher_ViewByAlphabet @teacher_name
GO

-- Teachers that have an allotment, for the teacher-wise editing.
CREATE PROCEDURE ViewTeacherListForTeacherEdit
AS
SET NOCOUNT ON
SELECT t.teacher_id AS [Teacher ID], t.teacher_code AS [Teacher Code], t.teacher_name AS [Teacher Name], t.order_no AS [Order Number]
FROM tbl_teacher t WHERE t.teacher_id IN (SELECT teacher_id FROM tbl_allotment) ORDER BY t.order_no, t.teacher_name
GO

-- ---------------------------------------------------------------- combined entries and lab bifurcations
CREATE PROCEDURE combined_teacher_class_details_DeleteByCombinedMasterId
    @combined_master_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_combined_teacher_class_details WHERE combined_master_id = @combined_master_id
GO

CREATE PROCEDURE ViewCombinedDetailsByCombinedMasterId
    @combined_master_id varchar(50)
AS
SET NOCOUNT ON
SELECT c.combined_details_id AS [Combined Details Id], s.subject_code AS [Subject Code], t.teacher_code AS [Teacher Code], dv.division_name AS [Division],
    c.division_id AS [Division Id], c.teacher_id AS [Teacher Id], c.subject_id AS [Subject Id], c.description AS [Description]
FROM tbl_combined_teacher_class_details c LEFT JOIN tbl_division dv ON dv.division_id = c.division_id
    LEFT JOIN tbl_teacher t ON t.teacher_id = c.teacher_id LEFT JOIN tbl_subject s ON s.subject_id = c.subject_id
WHERE c.combined_master_id = @combined_master_id
GO

CREATE PROCEDURE lab_bifurcation_details_DeleteByMasterID
    @bifurcation_master_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_lab_bifurcation_details WHERE bifurcation_master_id = @bifurcation_master_id
GO

CREATE PROCEDURE ViewAllLabBifurcationDetailsByMasterId
    @bifurcation_master_id varchar(50)
AS
SET NOCOUNT ON
SELECT b.bifurcation_details_id AS [Bifurcation Details Id], dv.division_name AS [Lab], t.teacher_code AS [Teacher Code], s.subject_code AS [Subject Code],
    b.lab_division_id AS [Lab Division Id], b.subject_id AS [Subject Id], b.teacher_id AS [Teacher Id], b.description AS [Description]
FROM tbl_lab_bifurcation_details b LEFT JOIN tbl_division dv ON dv.division_id = b.lab_division_id
    LEFT JOIN tbl_teacher t ON t.teacher_id = b.teacher_id LEFT JOIN tbl_subject s ON s.subject_id = b.subject_id
WHERE b.bifurcation_master_id = @bifurcation_master_id
GO

CREATE PROCEDURE ViewSumOfLabperiodsByDivision
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_lab_bifurcation_master WHERE division_id = @division_id
GO

-- ---------------------------------------------------------------- substitution
CREATE PROCEDURE substitution_DeleteByDate
    @substitution_date datetime
AS
SET NOCOUNT ON
DELETE FROM tbl_substitution WHERE substitution_date = @substitution_date
GO

CREATE PROCEDURE substitution_ViewByDate
    @substitution_date datetime
AS
SET NOCOUNT ON
SELECT s.substitution_id AS [Substitution ID], lt.teacher_name AS [Teacher on Leave], dv.division_name AS [Class], s.period_no AS [Period No],
    at.teacher_name AS [Substitute], s.description AS [Description]
FROM tbl_substitution s LEFT JOIN tbl_teacher lt ON lt.teacher_id = s.leave_teacher_id LEFT JOIN tbl_teacher at ON at.teacher_id = s.assign_teacher_id
    LEFT JOIN tbl_division dv ON dv.division_id = s.division_id
WHERE s.substitution_date = @substitution_date ORDER BY s.period_no
GO

CREATE PROCEDURE substitution_ViewLeaveTeacherByDate
    @substitution_date datetime
AS
SET NOCOUNT ON
SELECT DISTINCT s.leave_teacher_id AS [Teacher ID], t.teacher_name AS [Teacher Name]
FROM tbl_substitution s JOIN tbl_teacher t ON t.teacher_id = s.leave_teacher_id WHERE s.substitution_date = @substitution_date
GO

CREATE PROCEDURE rptSubstitutionList
    @dateFrm datetime,
    @dateTo datetime
AS
SET NOCOUNT ON
SELECT s.substitution_date AS [Date], lt.teacher_name AS [Teacher on Leave], dv.division_name AS [Class], s.period_no AS [Period No], at.teacher_name AS [Substitute]
FROM tbl_substitution s LEFT JOIN tbl_teacher lt ON lt.teacher_id = s.leave_teacher_id LEFT JOIN tbl_teacher at ON at.teacher_id = s.assign_teacher_id
    LEFT JOIN tbl_division dv ON dv.division_id = s.division_id
WHERE s.substitution_date BETWEEN @dateFrm AND @dateTo ORDER BY s.substitution_date, s.period_no
GO

CREATE PROCEDURE rptTeacherLeaveViewAll
    @fromdate datetime,
    @todate datetime
AS
SET NOCOUNT ON
SELECT t.teacher_name AS [Teacher], COUNT(DISTINCT s.substitution_date) AS [Days on Leave]
FROM tbl_substitution s JOIN tbl_teacher t ON t.teacher_id = s.leave_teacher_id
WHERE s.substitution_date BETWEEN @fromdate AND @todate GROUP BY t.teacher_name ORDER BY t.teacher_name
GO

CREATE PROCEDURE rptExtraWork
    @dateFrm datetime,
    @dateTo datetime
AS
SET NOCOUNT ON
SELECT t.teacher_name AS [Teacher], COUNT(*) AS [Extra Periods]
FROM tbl_substitution s JOIN tbl_teacher t ON t.teacher_id = s.assign_teacher_id
WHERE s.substitution_date BETWEEN @dateFrm AND @dateTo GROUP BY t.teacher_name ORDER BY t.teacher_name
GO
-- ---------------------------------------------------------------- allotment
-- Remaining periods are the allotted ones less those already placed in the timetable.
CREATE PROCEDURE allotment_EditRemainPeriods
    @allotment_id varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_allotment SET remaining_periods = no_of_periods - (SELECT COUNT(*) FROM tbl_timetable t WHERE t.allotment_id = @allotment_id)
WHERE allotment_id = @allotment_id
GO

CREATE PROCEDURE allotment_DeleteByBifurcationDetailsId
    @bifurcation_details_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE bifurcation_details_id = @bifurcation_details_id
GO

CREATE PROCEDURE allotment_DeleteByCombinedDetailsId
    @combined_details_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE combined_details_id = @combined_details_id
GO

-- Plain allotments only: combined (CBI) and lab-bifurcation rows are kept.
CREATE PROCEDURE allotment_DeleteByDivisionIdWithOutCBIandLAB
    @division_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE division_id = @division_id AND ISNULL(combined_details_id, '') = '' AND ISNULL(bifurcation_details_id, '') = ''
GO

CREATE PROCEDURE allotment_DeleteByTeacherIdWithOutCBIandLAB
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE teacher_id = @teacher_id AND ISNULL(combined_details_id, '') = '' AND ISNULL(bifurcation_details_id, '') = ''
GO

CREATE PROCEDURE allotment_DeleteNonCombainAndBifurByAllotID
    @allotment_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_allotment WHERE allotment_id = @allotment_id AND ISNULL(combined_details_id, '') = '' AND ISNULL(bifurcation_details_id, '') = ''
GO

CREATE PROCEDURE allotment_ViewByCombinedDetailsId
    @combined_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT allotment_id AS [Allotment ID], division_id AS [Division ID], subject_id AS [Subject ID], combined_details_id AS [Combined Details ID],
    bifurcation_details_id AS [Bifurcation Details ID], teacher_id AS [Teacher ID], lab_division_id AS [Lab Division ID], charge AS [Class Charge],
    no_of_periods AS [No of Periods], remaining_periods AS [Period Remaining], continous_periods AS [Continuous Periods], description AS [Description]
FROM tbl_allotment WHERE combined_details_id = @combined_details_id
GO

CREATE PROCEDURE allotment_ViewByLabbifurcationDetailsID
    @bifurcation_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT allotment_id AS [Allotment ID], division_id AS [Division ID], subject_id AS [Subject ID], combined_details_id AS [Combined Details ID],
    bifurcation_details_id AS [Bifurcation Details ID], teacher_id AS [Teacher ID], lab_division_id AS [Lab Division ID], charge AS [Class Charge],
    no_of_periods AS [No of Periods], remaining_periods AS [Period Remaining], continous_periods AS [Continuous Periods], description AS [Description]
FROM tbl_allotment WHERE bifurcation_details_id = @bifurcation_details_id
GO

-- The allotment columns in table order (0-11), then the lab-bifurcation master (12) and the subject's priority (13).
CREATE VIEW vw_allotment AS
SELECT a.allotment_id, a.division_id, a.subject_id, a.combined_details_id, a.bifurcation_details_id, a.teacher_id, a.lab_division_id, a.charge,
    a.no_of_periods, a.remaining_periods, a.continous_periods, a.description, b.bifurcation_master_id, s.priority
FROM tbl_allotment a LEFT JOIN tbl_lab_bifurcation_details b ON b.bifurcation_details_id = a.bifurcation_details_id
    LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id
GO

CREATE PROCEDURE allotment_ViewByDivisionId
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE division_id = @division_id ORDER BY CAST(allotment_id AS int)
GO

CREATE PROCEDURE allotment_ViewByTeacherId
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE teacher_id = @teacher_id ORDER BY CAST(allotment_id AS int)
GO

CREATE PROCEDURE allotment_BifurcationViewAll
AS
SET NOCOUNT ON
SELECT a.allotment_id, a.division_id, a.subject_id, a.combined_details_id, a.bifurcation_details_id, a.teacher_id, a.lab_division_id, a.charge,
    a.no_of_periods, a.remaining_periods, a.continous_periods, b.bifurcation_master_id
FROM tbl_allotment a JOIN tbl_lab_bifurcation_details b ON b.bifurcation_details_id = a.bifurcation_details_id
WHERE a.remaining_periods > 0 ORDER BY b.bifurcation_master_id
GO

CREATE PROCEDURE allotment_NotBifurcationViewAll
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE ISNULL(lab_division_id, '') <> '' AND ISNULL(bifurcation_details_id, '') = '' AND remaining_periods > 0
GO

CREATE PROCEDURE allotment_ChargeViewAll
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE charge = 1 AND remaining_periods > 0
GO

CREATE PROCEDURE allotment_CombinedEntryViewAll
AS
SET NOCOUNT ON
SELECT a.allotment_id, a.division_id, a.subject_id, a.combined_details_id, a.bifurcation_details_id, a.teacher_id, a.lab_division_id, a.charge,
    a.no_of_periods, a.remaining_periods, a.continous_periods, c.combined_master_id
FROM tbl_allotment a JOIN tbl_combined_teacher_class_details c ON c.combined_details_id = a.combined_details_id
WHERE a.remaining_periods > 0 ORDER BY c.combined_master_id
GO

CREATE PROCEDURE allotment_RemainingViewAll
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE remaining_periods > 0 ORDER BY remaining_periods DESC
GO

CREATE PROCEDURE allotment_RemainingWithPriorityViewAll
    @priority int
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE remaining_periods > 0 AND priority = @priority ORDER BY remaining_periods DESC
GO

-- Remaining allotments of teachers that have blocked periods.
CREATE PROCEDURE BlokedTeachersRemainingAllotmentViewAll
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE remaining_periods > 0 AND teacher_id IN (SELECT teacher_id FROM tbl_timetable WHERE block = 1)
GO

CREATE PROCEDURE ViewRemainingAllotmentForDivision
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT * FROM vw_allotment WHERE division_id = @division_id AND remaining_periods > 0
GO

CREATE PROCEDURE allotment_ChargeBasedOnDivision
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.teacher_name AS [Teacher Name], t.teacher_id AS [Teacher ID] FROM tbl_allotment a JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE a.division_id = @division_id AND a.charge = 1
GO

CREATE PROCEDURE allotment_ChargeBasedOnTeacherID
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Division Name], dv.division_id AS [Division ID] FROM tbl_allotment a JOIN tbl_division dv ON dv.division_id = a.division_id
WHERE a.teacher_id = @teacher_id AND a.charge = 1
GO

CREATE PROCEDURE allotment_RptViewByDivisionId
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT s.subject_name AS [Subject], t.teacher_name AS [Teacher], a.no_of_periods AS [Periods], a.continous_periods AS [Continuous Periods],
    CASE WHEN a.charge = 1 THEN 'Yes' ELSE '' END AS [Class Charge], l.division_name AS [Lab]
FROM tbl_allotment a LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id LEFT JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
    LEFT JOIN tbl_division l ON l.division_id = a.lab_division_id
WHERE a.division_id = @division_id ORDER BY s.subject_name
GO

CREATE PROCEDURE allotment_RptViewByTeacherId
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Class], s.subject_name AS [Subject], a.no_of_periods AS [Periods], a.continous_periods AS [Continuous Periods],
    CASE WHEN a.charge = 1 THEN 'Yes' ELSE '' END AS [Class Charge], l.division_name AS [Lab]
FROM tbl_allotment a LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id LEFT JOIN tbl_division dv ON dv.division_id = a.division_id
    LEFT JOIN tbl_division l ON l.division_id = a.lab_division_id
WHERE a.teacher_id = @teacher_id ORDER BY dv.order_no
GO

CREATE PROCEDURE allotment_ViewChargeClassAndTeacherBasedOnDivision
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Class], t.teacher_name AS [Class Teacher] FROM tbl_allotment a JOIN tbl_division dv ON dv.division_id = a.division_id
    JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE a.division_id = @division_id AND a.charge = 1
GO

-- All the periods allotted and those still to be placed (one row).
CREATE PROCEDURE TotalAndRemainingPeriodView
AS
SET NOCOUNT ON
SELECT SUM(no_of_periods) AS [Total Periods], SUM(remaining_periods) AS [Remaining Periods] FROM tbl_allotment
GO

-- Allotments of a class with their subject and teacher codes, for the class-wise editing.
CREATE PROCEDURE ViewAllotmentForClassEdit
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT s.subject_code AS [Subject Code], t.teacher_code AS [Teacher Code], a.no_of_periods AS [No of Periods], a.remaining_periods AS [Period Remaining],
    a.allotment_id AS [Allotment ID], a.subject_id AS [Subject ID], a.teacher_id AS [Teacher ID], a.division_id AS [Division ID], a.lab_division_id AS [Lab Division ID],
    a.combined_details_id AS [Combined Details ID], a.bifurcation_details_id AS [Bifurcation Details ID], a.bifurcation_details_id AS [Lab Bifurcation Details ID]
FROM tbl_allotment a LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id LEFT JOIN tbl_teacher t ON t.teacher_id = a.teacher_id
WHERE a.division_id = @division_id ORDER BY s.subject_code
GO

CREATE PROCEDURE ViewAllotmentForTeacherEdit
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT dv.division_name AS [Division Name], s.subject_code AS [Subject Code], a.no_of_periods AS [No of Periods], a.remaining_periods AS [Period Remaining],
    a.allotment_id AS [Allotment ID], a.subject_id AS [Subject ID], a.division_id AS [Division ID], a.lab_division_id AS [Lab Division ID],
    a.combined_details_id AS [Combined Details ID], a.bifurcation_details_id AS [Bifurcation Details ID], a.continous_periods AS [Continuous Periods]
FROM tbl_allotment a LEFT JOIN tbl_subject s ON s.subject_id = a.subject_id LEFT JOIN tbl_division dv ON dv.division_id = a.division_id
WHERE a.teacher_id = @teacher_id ORDER BY dv.order_no
GO

CREATE PROCEDURE ViewCombainedDetailsForEditing
    @combined_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT a.allotment_id AS [Allotment ID], a.subject_id AS [Subject ID], a.teacher_id AS [Teacher ID], a.division_id AS [Division ID], c.combined_master_id AS [Combined Master ID]
FROM tbl_combined_teacher_class_details c JOIN tbl_combined_teacher_class_details c2 ON c2.combined_master_id = c.combined_master_id
    JOIN tbl_allotment a ON a.combined_details_id = c2.combined_details_id
WHERE c.combined_details_id = @combined_details_id
GO

CREATE PROCEDURE ViewLabBifurcationDetailsForEditing
    @bifurcation_details_id varchar(50)
AS
SET NOCOUNT ON
SELECT a.allotment_id AS [Allotment ID], a.subject_id AS [Subject ID], a.lab_division_id AS [Lab Division ID], a.division_id AS [Division ID], a.teacher_id AS [Teacher ID],
    b.bifurcation_master_id AS [Bifurcation Master ID]
FROM tbl_lab_bifurcation_details b JOIN tbl_lab_bifurcation_details b2 ON b2.bifurcation_master_id = b.bifurcation_master_id
    JOIN tbl_allotment a ON a.bifurcation_details_id = b2.bifurcation_details_id
WHERE b.bifurcation_details_id = @bifurcation_details_id
GO

CREATE PROCEDURE allotment_SumOfPeriodsByDivisionID
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE division_id = @division_id
GO

CREATE PROCEDURE allotment_SumOfBifurPeriodsByDivisionID
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE division_id = @division_id AND ISNULL(bifurcation_details_id, '') <> ''
GO

-- Combined, lab-bifurcation and lab (CLBLAB) allotments of the division.
CREATE PROCEDURE allotment_SumofPeriodsbyDivisionIdForCLBLAB
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment
WHERE division_id = @division_id AND (ISNULL(combined_details_id, '') <> '' OR ISNULL(bifurcation_details_id, '') <> '' OR ISNULL(lab_division_id, '') <> '')
GO

-- The division's periods not counting the given teacher's.
CREATE PROCEDURE allotment_SumofPeriodsbyDivisionIdTwo
    @division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE division_id = @division_id AND teacher_id <> @teacher_id
GO

CREATE PROCEDURE allotment_SumofPeriodsbyLabDivisionId
    @lab_division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE lab_division_id = @lab_division_id
GO

CREATE PROCEDURE allotment_SumofPeriodsbyLabDivisionIdClassTwo
    @lab_division_id varchar(50),
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE lab_division_id = @lab_division_id AND division_id <> @division_id
GO

CREATE PROCEDURE allotment_SumofPeriodsbyLabDivisionIdTwo
    @lab_division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE lab_division_id = @lab_division_id AND teacher_id <> @teacher_id
GO

-- The teacher's periods in other divisions.
CREATE PROCEDURE allotment_SumOfPeriodsByTeacherId
    @teacher_id varchar(50),
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE teacher_id = @teacher_id AND division_id <> @division_id
GO
-- ---------------------------------------------------------------- timetable
-- tbl_timetable holds one slot per teacher, day and period (made when an allotment is saved); a slot is filled when
-- allotment_id is set, blocked when block = 1. Free: neither.
CREATE FUNCTION fn_TeacherFree (@teacher_id varchar(50), @day_id varchar(50), @period_no int) RETURNS bit
AS
BEGIN
    RETURN CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE teacher_id = @teacher_id AND day_id = @day_id AND period_no = @period_no
        AND (ISNULL(allotment_id, '') <> '' OR block = 1)) THEN 0 ELSE 1 END
END
GO

-- A division (class or lab) is free when no filled slot names it.
CREATE FUNCTION fn_DivisionFree (@division_id varchar(50), @day_id varchar(50), @period_no int) RETURNS bit
AS
BEGIN
    RETURN CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE (division_id = @division_id OR lab_division_id = @division_id) AND day_id = @day_id
        AND period_no = @period_no AND ISNULL(allotment_id, '') <> '') THEN 0 ELSE 1 END
END
GO

CREATE PROCEDURE timetable_Edit
    @allotment_id varchar(50),
    @teacher_id varchar(50),
    @subject_id varchar(50),
    @division_id varchar(50),
    @lab_division_id varchar(50),
    @day_id varchar(50),
    @combined_master_id varchar(50),
    @bifurcation_master_id varchar(50),
    @period_no int,
    @lock bit
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = @allotment_id, subject_id = @subject_id, division_id = @division_id, lab_division_id = @lab_division_id,
    combined_master_id = @combined_master_id, bifurcation_master_id = @bifurcation_master_id, lock = @lock
WHERE teacher_id = @teacher_id AND day_id = @day_id AND period_no = @period_no
GO

CREATE PROCEDURE timetable_BlockEdit
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no int,
    @bock bit
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET block = @bock WHERE teacher_id = @teacher_id AND day_id = @day_id AND period_no = @period_no
GO

CREATE PROCEDURE timetable_LockEdit
    @timetable_id varchar(50),
    @lock bit
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET lock = @lock WHERE timetable_id = @timetable_id
GO

CREATE PROCEDURE timetable_LockCombinedEdit
    @timetable_id varchar(50),
    @lock bit,
    @day_id varchar(50),
    @period_no varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET lock = @lock WHERE day_id = @day_id AND period_no = @period_no
    AND combined_master_id = (SELECT combined_master_id FROM tbl_timetable WHERE timetable_id = @timetable_id)
GO

CREATE PROCEDURE timetable_LockBifurcationEdit
    @timetable_id varchar(50),
    @lock bit,
    @day_id varchar(50),
    @period_no varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET lock = @lock WHERE day_id = @day_id AND period_no = @period_no
    AND bifurcation_master_id = (SELECT bifurcation_master_id FROM tbl_timetable WHERE timetable_id = @timetable_id)
GO

-- Removing an entry empties the slot (the teacher's slot itself stays).
CREATE PROCEDURE timetable_RemovePeriod
    @timetable_id varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = '', lock = 0
WHERE timetable_id = @timetable_id
GO

CREATE PROCEDURE timetable_RemoveCombinedPeriod
    @timetable_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = '', lock = 0
WHERE day_id = @day_id AND period_no = @period_no
    AND combined_master_id = (SELECT combined_master_id FROM tbl_timetable WHERE timetable_id = @timetable_id)
GO

CREATE PROCEDURE timetable_RemoveBifurcationPeriod
    @timetable_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = '', lock = 0
WHERE day_id = @day_id AND period_no = @period_no
    AND bifurcation_master_id = (SELECT bifurcation_master_id FROM tbl_timetable WHERE timetable_id = @timetable_id)
GO

CREATE PROCEDURE timetable_RemoveByAllotmentId
    @allotment_id varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = '', lock = 0
WHERE allotment_id = @allotment_id
GO

CREATE PROCEDURE timetable_RemoveByDivisionId
    @division_id varchar(50)
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = '', lock = 0
WHERE division_id = @division_id
GO

CREATE PROCEDURE timetable_RemoveByTeacherID
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
DELETE FROM tbl_timetable WHERE teacher_id = @teacher_id
GO

-- Empties every unlocked entry and gives the allotments their periods back.
CREATE PROCEDURE clearAll
AS
SET NOCOUNT ON
UPDATE tbl_timetable SET allotment_id = '', subject_id = '', division_id = '', lab_division_id = '', combined_master_id = '', bifurcation_master_id = ''
WHERE lock = 0
UPDATE tbl_allotment SET remaining_periods = no_of_periods - (SELECT COUNT(*) FROM tbl_timetable t WHERE t.allotment_id = tbl_allotment.allotment_id)
GO

CREATE PROCEDURE timetable_MaxOfPeriodNoByDayAndTeacherIDs
    @teacher_id varchar(50),
    @day_id varchar(50)
AS
SET NOCOUNT ON
SELECT MAX(period_no) FROM tbl_timetable WHERE teacher_id = @teacher_id AND day_id = @day_id
GO

-- True when every allotted period of the teacher has been placed.
CREATE PROCEDURE AllotmentTimetableCountCheck
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN (SELECT ISNULL(SUM(no_of_periods), 0) FROM tbl_allotment WHERE teacher_id = @teacher_id)
    = (SELECT COUNT(*) FROM tbl_timetable WHERE teacher_id = @teacher_id AND ISNULL(allotment_id, '') <> '') THEN 1 ELSE 0 END AS bit)
GO

-- True when the teacher has a slot at that day and period.
CREATE PROCEDURE timetable_CheckCombinedAddRow
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE teacher_id = @teacher_id AND day_id = @day_id AND period_no = @period_no) THEN 1 ELSE 0 END AS bit)
GO

-- True when the teacher is free for continuous_periods periods from period_no_start.
CREATE PROCEDURE ContinuousPeriodCheck
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no_start int,
    @continuous_periods int
AS
SET NOCOUNT ON
DECLARE @p int = @period_no_start, @free bit = 1
WHILE @p < @period_no_start + @continuous_periods AND @free = 1
BEGIN
    SET @free = dbo.fn_TeacherFree(@teacher_id, @day_id, @p)
    SET @p = @p + 1
END
SELECT @free
GO

CREATE PROCEDURE timetable_TeacherEmptyCheck
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no_start int,
    @continuous_periods int
AS
SET NOCOUNT ON
EXEC ContinuousPeriodCheck @teacher_id, @day_id, @period_no_start, @continuous_periods
GO

-- As ContinuousPeriodCheck, the period the teacher is moved out of (period_occupied) counting as free.
CREATE PROCEDURE ContinuousPeriodCheckForInterChange
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no_start int,
    @continuous_periods int,
    @period_occupied int
AS
SET NOCOUNT ON
DECLARE @p int = @period_no_start, @free bit = 1
WHILE @p < @period_no_start + @continuous_periods AND @free = 1
BEGIN
    IF @p <> @period_occupied SET @free = dbo.fn_TeacherFree(@teacher_id, @day_id, @p)
    SET @p = @p + 1
END
SELECT @free
GO

-- True when the teacher and the division are both free for continous_period periods from period_no_start.
CREATE PROCEDURE timetable_EmptyfieldCheck
    @teacher_id varchar(50),
    @division_id varchar(50),
    @day_id varchar(50),
    @period_no_start int,
    @continous_period int
AS
SET NOCOUNT ON
DECLARE @p int = @period_no_start, @free bit = 1
WHILE @p < @period_no_start + @continous_period AND @free = 1
BEGIN
    IF dbo.fn_TeacherFree(@teacher_id, @day_id, @p) = 0 OR dbo.fn_DivisionFree(@division_id, @day_id, @p) = 0
        OR NOT EXISTS (SELECT 1 FROM tbl_timetable WHERE teacher_id = @teacher_id AND day_id = @day_id AND period_no = @p)
        SET @free = 0
    SET @p = @p + 1
END
SELECT @free
GO

CREATE PROCEDURE timetable_EmptyLabCheck
    @lab_division_id varchar(50),
    @day_id varchar(50),
    @period_no int,
    @continous_period int
AS
SET NOCOUNT ON
DECLARE @p int = @period_no, @free bit = 1
WHILE @p < @period_no + @continous_period AND @free = 1
BEGIN
    SET @free = dbo.fn_DivisionFree(@lab_division_id, @day_id, @p)
    SET @p = @p + 1
END
SELECT @free
GO

-- True when every teacher and lab of the bifurcation (and its class) is free for the periods.
CREATE PROCEDURE timetable_EmptyBifurcationPeriodCheck
    @bifurcation_details_id varchar(50),
    @day_id varchar(50),
    @period_no_start int,
    @continuous_period int
AS
SET NOCOUNT ON
DECLARE @p int = @period_no_start, @free bit = 1
WHILE @p < @period_no_start + @continuous_period AND @free = 1
BEGIN
    IF EXISTS (SELECT 1 FROM tbl_lab_bifurcation_details b JOIN tbl_lab_bifurcation_details b2 ON b2.bifurcation_master_id = b.bifurcation_master_id
            JOIN tbl_lab_bifurcation_master m ON m.bifurcation_master_id = b.bifurcation_master_id
        WHERE b.bifurcation_details_id = @bifurcation_details_id
            AND (dbo.fn_TeacherFree(b2.teacher_id, @day_id, @p) = 0 OR dbo.fn_DivisionFree(b2.lab_division_id, @day_id, @p) = 0
                OR dbo.fn_DivisionFree(m.division_id, @day_id, @p) = 0))
        SET @free = 0
    SET @p = @p + 1
END
SELECT @free
GO

-- True when every teacher and class of the combined entry is free in the period.
CREATE PROCEDURE timetable_EmptyCombinedPeriodCheck
    @combined_details_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_combined_teacher_class_details c JOIN tbl_combined_teacher_class_details c2 ON c2.combined_master_id = c.combined_master_id
    WHERE c.combined_details_id = @combined_details_id
        AND (dbo.fn_TeacherFree(c2.teacher_id, @day_id, @period_no) = 0 OR dbo.fn_DivisionFree(c2.division_id, @day_id, @period_no) = 0)) THEN 0 ELSE 1 END AS bit)
GO

CREATE PROCEDURE timetable_CheckBifurcation
    @timetable_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE timetable_id = @timetable_id AND ISNULL(bifurcation_master_id, '') <> '') THEN 1 ELSE 0 END AS bit)
GO

CREATE PROCEDURE timetable_CheckCombined
    @timetable_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE timetable_id = @timetable_id AND ISNULL(combined_master_id, '') <> '') THEN 1 ELSE 0 END AS bit)
GO

CREATE PROCEDURE timetable_LabInDayCheck
    @division_id varchar(50),
    @day_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE division_id = @division_id AND day_id = @day_id AND ISNULL(lab_division_id, '') <> '') THEN 1 ELSE 0 END AS bit)
GO

CREATE PROCEDURE timetable_CheckPeriodExists
    @division_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT CAST(1 - dbo.fn_DivisionFree(@division_id, @day_id, @period_no) AS bit)
GO

CREATE PROCEDURE timetable_SubjectInDayCheck
    @division_id varchar(50),
    @day_id varchar(50),
    @subject_id varchar(50)
AS
SET NOCOUNT ON
SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tbl_timetable WHERE division_id = @division_id AND day_id = @day_id AND subject_id = @subject_id) THEN 1 ELSE 0 END AS bit)
GO

-- Days and periods of each class room, with a row per free (division, day, period).
CREATE VIEW vw_division_periods AS
SELECT dv.division_id, s.day_id, n.period_no
FROM tbl_division dv JOIN tbl_room_day_settings s ON s.room_id = dv.room_id
    JOIN (SELECT TOP 20 ROW_NUMBER() OVER (ORDER BY object_id) AS period_no FROM sys.objects) n ON n.period_no <= s.no_of_periods
GO

CREATE PROCEDURE FreeFirstPeriodInDivisions
AS
SET NOCOUNT ON
SELECT p.division_id AS [Division ID], p.day_id AS [Day ID], p.period_no AS [Period No]
FROM vw_division_periods p JOIN tbl_division dv ON dv.division_id = p.division_id
    JOIN tbl_room r ON r.room_id = dv.room_id JOIN tbl_room_category c ON c.room_category_id = r.room_category_id
WHERE p.period_no = 1 AND c.room_category_name = 'Class' AND dbo.fn_DivisionFree(p.division_id, p.day_id, 1) = 1
ORDER BY CAST(p.day_id AS int), dv.order_no
GO

CREATE PROCEDURE FreePeriodsGetByDivisionId
    @division_id varchar(50)
AS
SET NOCOUNT ON
SELECT p.day_id AS [Day ID], p.period_no AS [Period No], d.day_name AS [Day Name], p.division_id AS [Division ID],
    (SELECT COUNT(*) FROM vw_division_periods q WHERE q.division_id = p.division_id AND q.day_id = p.day_id AND dbo.fn_DivisionFree(q.division_id, q.day_id, q.period_no) = 1) AS [Free Periods In Day],
    (SELECT COUNT(*) FROM vw_division_periods q WHERE q.division_id = p.division_id AND q.day_id = p.day_id) AS [Periods In Day]
FROM vw_division_periods p JOIN tbl_days d ON d.day_id = p.day_id
WHERE p.division_id = @division_id AND dbo.fn_DivisionFree(p.division_id, p.day_id, p.period_no) = 1
ORDER BY CAST(p.day_id AS int), p.period_no
GO

-- Free slots of the teacher on a day.
CREATE PROCEDURE PeriodsReadyToFillForATeacher
    @day_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.period_no AS [Period No], t.day_id AS [Day ID], t.timetable_id AS [Timetable ID], t.teacher_id AS [Teacher ID]
FROM tbl_timetable t WHERE t.teacher_id = @teacher_id AND t.day_id = @day_id AND ISNULL(t.allotment_id, '') = '' AND t.block = 0 ORDER BY t.period_no
GO

-- Slots where both the teacher and the division are free.
CREATE PROCEDURE FreePeriodsOfATeacherInaDivision
    @division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.day_id AS [Day ID], t.period_no AS [Period No], t.timetable_id AS [Timetable ID]
FROM tbl_timetable t JOIN vw_division_periods p ON p.division_id = @division_id AND p.day_id = t.day_id AND p.period_no = t.period_no
WHERE t.teacher_id = @teacher_id AND ISNULL(t.allotment_id, '') = '' AND t.block = 0 AND dbo.fn_DivisionFree(@division_id, t.day_id, t.period_no) = 1
ORDER BY CAST(t.day_id AS int), t.period_no
GO

-- The teacher's entries in the division, in tbl_timetable's column order (the generator reads them by position).
CREATE PROCEDURE PeriodsOfTeacherInDivisionViewAll
    @division_id varchar(50),
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.timetable_id AS [Timetable ID], t.allotment_id AS [Allotment ID], t.teacher_id AS [Teacher ID], t.subject_id AS [Subject ID], t.division_id AS [Division ID],
    t.lab_division_id AS [Lab Division ID], t.day_id AS [Day ID], t.combined_master_id AS [Combined Master ID], t.bifurcation_master_id AS [Bifurcation Master ID],
    t.period_no AS [Period No], t.block AS [Block], t.lock AS [Lock], t.description AS [Description]
FROM tbl_timetable t WHERE t.teacher_id = @teacher_id AND t.division_id = @division_id ORDER BY CAST(t.day_id AS int), t.period_no
GO

-- One row per slot of the teacher, a day's slots together: day id, day name, period.
CREATE PROCEDURE ViewAllDaysBasedOnTeacherID
    @teacher_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.day_id AS [Day ID], d.day_name AS [Day Name], t.period_no AS [Period No]
FROM tbl_timetable t JOIN tbl_days d ON d.day_id = t.day_id WHERE t.teacher_id = @teacher_id
ORDER BY CAST(t.day_id AS int), t.period_no
GO

-- Read by position: 0 subject code, 1 subject colour, 2 timetable id, 3 lock (frmClassWiseEditing); 4 teacher id, 5 subject id,
-- 6 allotment id, 7 division id, 9 day id, 12 period, 14 description (frmTimeTableGenerator); 15 teacher code (reports).
CREATE PROCEDURE ViewClassTimetableofSinglePeriod
    @division_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT s.subject_code AS [Subject Code], s.subject_colour AS [Subject Colour], t.timetable_id AS [Timetable ID], t.lock AS [Lock], t.teacher_id AS [Teacher ID],
    t.subject_id AS [Subject ID], t.allotment_id AS [Allotment ID], t.division_id AS [Division ID], t.lab_division_id AS [Lab Division ID], t.day_id AS [Day ID],
    t.combined_master_id AS [Combined Master ID], t.bifurcation_master_id AS [Bifurcation Master ID], t.period_no AS [Period No], t.block AS [Block],
    t.description AS [Description], tr.teacher_code AS [Teacher Code]
FROM tbl_timetable t LEFT JOIN tbl_subject s ON s.subject_id = t.subject_id LEFT JOIN tbl_teacher tr ON tr.teacher_id = t.teacher_id
WHERE t.division_id = @division_id AND t.day_id = @day_id AND t.period_no = @period_no AND ISNULL(t.allotment_id, '') <> ''
GO

CREATE PROCEDURE ViewLabTimetableofSinglePeriod
    @lab_division_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT dv.division_name + ' - ' + s.subject_code AS [Class], t.timetable_id AS [Timetable ID], t.lock AS [Lock], t.teacher_id AS [Teacher ID]
FROM tbl_timetable t LEFT JOIN tbl_subject s ON s.subject_id = t.subject_id LEFT JOIN tbl_division dv ON dv.division_id = t.division_id
WHERE t.lab_division_id = @lab_division_id AND t.day_id = @day_id AND t.period_no = @period_no AND ISNULL(t.allotment_id, '') <> ''
GO

-- The teacher's slot, read by position: 0 class, 1 subject code, 2 block, 3 timetable id, 4 lock, 5 division id, 7 subject id,
-- 8 allotment id, 11 combined master, 12 bifurcation master, 14 description.
CREATE PROCEDURE ViewTeacherTimetableofSinglePeriod
    @teacher_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT ISNULL(dv.division_name, '') AS [Division Name], ISNULL(s.subject_code, '') AS [Subject Code], t.block AS [Block], t.timetable_id AS [Timetable ID], t.lock AS [Lock],
    t.division_id AS [Division ID], t.teacher_id AS [Teacher ID], t.subject_id AS [Subject ID], t.allotment_id AS [Allotment ID], t.day_id AS [Day ID],
    t.period_no AS [Period No], t.combined_master_id AS [Combined Master ID], t.bifurcation_master_id AS [Bifurcation Master ID], t.lab_division_id AS [Lab Division ID],
    t.description AS [Description]
FROM tbl_timetable t LEFT JOIN tbl_subject s ON s.subject_id = t.subject_id LEFT JOIN tbl_division dv ON dv.division_id = t.division_id
WHERE t.teacher_id = @teacher_id AND t.day_id = @day_id AND t.period_no = @period_no
GO

CREATE PROCEDURE ViewTeacherTimetableofDay
    @teacher_id varchar(50),
    @day_id varchar(50)
AS
SET NOCOUNT ON
SELECT t.period_no AS [Period No], ISNULL(dv.division_name, '') AS [Division Name], ISNULL(s.subject_code, '') AS [Subject Code], t.timetable_id AS [Timetable ID]
FROM tbl_timetable t LEFT JOIN tbl_subject s ON s.subject_id = t.subject_id LEFT JOIN tbl_division dv ON dv.division_id = t.division_id
WHERE t.teacher_id = @teacher_id AND t.day_id = @day_id ORDER BY t.period_no
GO

-- Teachers with a free slot at that day and period.
CREATE PROCEDURE ViewFreeTeacherFromTimetableByPeriod
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT tr.teacher_code AS [Teacher Code], tr.teacher_name AS [Teacher Name], tr.teacher_id AS [Teacher ID]
FROM tbl_teacher tr WHERE EXISTS (SELECT 1 FROM tbl_timetable t WHERE t.teacher_id = tr.teacher_id AND t.day_id = @day_id AND t.period_no = @period_no
    AND ISNULL(t.allotment_id, '') = '' AND t.block = 0)
ORDER BY tr.teacher_name
GO

-- Teachers of the division that are free at that day and period.
CREATE PROCEDURE ViewFreeTeacherTimetableByPeriod
    @division_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT DISTINCT tr.teacher_code AS [Teacher Code], tr.teacher_name AS [Teacher Name], tr.teacher_id AS [Teacher ID]
FROM tbl_allotment a JOIN tbl_teacher tr ON tr.teacher_id = a.teacher_id
WHERE a.division_id = @division_id AND dbo.fn_TeacherFree(tr.teacher_id, @day_id, @period_no) = 1
GO

CREATE PROCEDURE ViewTimetableIDForTeacherEdit
    @division_id varchar(50),
    @day_id varchar(50),
    @period_no int
AS
SET NOCOUNT ON
SELECT t.timetable_id AS [Timetable ID], t.teacher_id AS [Teacher ID], t.allotment_id AS [Allotment ID], t.lock AS [Lock]
FROM tbl_timetable t WHERE t.division_id = @division_id AND t.day_id = @day_id AND t.period_no = @period_no AND ISNULL(t.allotment_id, '') <> ''
GO
