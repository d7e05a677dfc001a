-- Tables and columns that the pages' queries name, in their plainest form.
CREATE TABLE Registration (user_code int, Roll_No varchar(20), Stud_Name varchar(100), college_code int,
    Institution_Name varchar(100), degree_code int, Batch_Year varchar(50), current_semester int,
    Stud_Type varchar(20), re_registration int);
CREATE TABLE CO_MasterValues (MasterCode int, MasterValue varchar(100), MasterCriteria varchar(50));
CREATE TABLE Course (Course_Id int, Course_Name varchar(50));
CREATE TABLE Department (Dept_Code int, Dept_Name varchar(100));
CREATE TABLE Degree (Degree_Code int, Course_Id int, Dept_Code int, college_code int);
CREATE TABLE usercourserights (usercode varchar(20), college_code int, LinkValue varchar(200));
CREATE TABLE Frame_Reporting (college_code int, settings_name varchar(50), setting_type int, Reporting_Type varchar(50));
CREATE TABLE Category_Exam (Feedback_Category_Code int, Feedback_Category_Name varchar(100));
CREATE TABLE Feedback_Category (Category_Code int, Feedback_Category_Code int);
CREATE TABLE Feedback_Form_Builder (Category_Code int);
CREATE TABLE Feedback_Form_Assign_Semster (Category_Code int, Format_Code int, Batchyear varchar(50), Semester int);
CREATE TABLE Feedback_Form_Assign (Form_No int, user_code int, Category_Code int, batch varchar(50), Semester int,
    subject_no varchar(30), datefrom varchar(10));
CREATE TABLE Feedback_Form_Assign_Users_Indivitual (Form_No int, user_code int, Category_Code int, Entry_Code int,
    halforfull varchar(10));
CREATE TABLE Exam_type (Exam_Code int, Exam_Month int, Exam_Year int, criteria_no int);
CREATE TABLE Exmtt (exam_code int);
CREATE TABLE Mark_Entry (user_code int, Form_Code int, Subject_No int, Exam_Code int, Exam_Month int, Exam_Year int,
    marks_obtained numeric(5, 2));
CREATE TABLE subject (Subject_No int, subject_name varchar(100), subject varchar(100), syll_code int, subType_no int,
    Exam_Code int);
CREATE TABLE Sub_Sem (Subject_Code varchar(20), Subject_No int, Semester int, Sub_ContinueSem int, ControlType int);
CREATE TABLE subjecttype (subType_no int, type varchar(20), subjecttype varchar(20), Subject_Code varchar(20),
    Subject_No int, subject_name varchar(100));
CREATE TABLE Subject_Configuration (Syll_code int, Subject_No int, Semester int, subType_no int, IncludeforResult int);
CREATE TABLE Syllabus_Master (Syll_code int, Subject_Code varchar(20), Subject_Name varchar(100), degree_code varchar(20),
    batch_year varchar(50), semester int);
CREATE TABLE Application (Application_Code int, College_code int, HeaderIDName varchar(50), FormCode varchar(20),
    MARK_EXAM varchar(20), Batch varchar(50), Term varchar(20), Header_deleted int, form_code int);
CREATE TABLE UserSettings (Application_Code int, UserCode int, Header_Name varchar(50));
CREATE TABLE Uniusermark (Userapplied int, College_code int, UserApproval int, Usermarkstatus varchar(20));
