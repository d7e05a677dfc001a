-- Test rows, shaped to the pages' queries: college 13 with two departments, two tests (only the
-- first has a form format), two students with two subjects each, and a college 14. A test's code is
-- its exam code, and a department's name is the batch of its students and forms.
INSERT INTO Registration VALUES
    (101, '1001', 'Anitha', 13, 'Dravano College of Arts', 10, 'Computer Science', 1, 'Day Scholar', 0),
    (102, '1002', 'Balu', 13, 'Dravano College of Arts', 20, 'Physics', 1, 'Day Scholar', 0),
    (103, 'IX''A-03', 'Chitra', 14, 'Second College', 30, '2025', 1, 'Day Scholar', 0);
INSERT INTO CO_MasterValues VALUES (5, 'Cycle Test 1', 'Part_Type');
INSERT INTO Course VALUES (1, 'B.Sc');
INSERT INTO Department VALUES (1, 'Computer Science'), (2, 'Physics'), (3, 'Chemistry');
INSERT INTO Degree VALUES (10, 1, 1, 13), (20, 1, 2, 13), (30, 1, 3, 14);
INSERT INTO usercourserights VALUES ('1', 13, 'B.Sc-Computer Science'), ('1', 13, 'B.Sc-Physics'), ('1', 14, 'B.Sc-Chemistry');
INSERT INTO Frame_Reporting VALUES (13, 'Dash-Board Public', 4, 'Department_performance');
INSERT INTO Category_Exam VALUES (1, 'Cycle Test 1'), (2, 'Model Exam');
INSERT INTO Feedback_Category VALUES (1, 1);
INSERT INTO Feedback_Form_Builder VALUES (1);
INSERT INTO Feedback_Form_Assign_Semster VALUES (1, 1, 'Computer Science', 1), (1, 1, 'Physics', 1);
INSERT INTO Exam_type VALUES (1, 3, 2026, 5);
INSERT INTO Exmtt VALUES (1);
INSERT INTO subject VALUES (7, 'Data Structures', 'Data Structures', 1, 1, 1), (8, 'Mechanics', 'Mechanics', 1, 1, 1);
INSERT INTO Sub_Sem VALUES ('CS101', 7, 1, 0, 1), ('PH101', 8, 1, 0, 1);
INSERT INTO subjecttype VALUES (1, 'Theory', 'Theory', 'CS101', 7, 'Data Structures'), (1, 'Theory', 'Theory', 'PH101', 8, 'Mechanics');
INSERT INTO Subject_Configuration VALUES (1, 7, 1, 1, 1), (1, 8, 1, 1, 1);
-- a form a student and subject (none for Balu's Data Structures); the form's subject_no is
-- form-subject, as Go's topper query compares it
INSERT INTO Feedback_Form_Assign VALUES (1, 101, 1, 'Computer Science', 1, '1-7', '15/03/2026'),
    (2, 101, 1, 'Computer Science', 1, '2-8', '15/03/2026'), (4, 102, 1, 'Physics', 1, '4-8', '15/03/2026');
INSERT INTO Feedback_Form_Assign_Users_Indivitual VALUES (1, 101, 1, 1, 'Full'), (2, 101, 1, 2, 'Full'),
    (4, 102, 1, 4, 'Full');
INSERT INTO Mark_Entry VALUES (101, 1, 7, 1, 3, 2026, 78), (101, 2, 8, 1, 3, 2026, 65),
    (102, 3, 7, 1, 3, 2026, 82), (102, 4, 8, 1, 3, 2026, 45);
