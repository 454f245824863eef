-- Schema and seed of the site's SQLite database; host/site.sh builds App_Data/TAProj.db from it.
CREATE TABLE UserGroup (UserGroup_Id INTEGER PRIMARY KEY, UserGroup_Name TEXT, Level_Rights TEXT);
CREATE TABLE UserRights (Page_Id INTEGER, UserGroup_Id INTEGER, modifyPrv INTEGER);
CREATE TABLE Level (Level_Id INTEGER PRIMARY KEY, Level_Name TEXT, Parent_Level_Id INTEGER, Successive_Days INTEGER);
CREATE TABLE Religion (Id INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Country (ID INTEGER PRIMARY KEY, Title TEXT);
CREATE TABLE State (ID INTEGER PRIMARY KEY, Title TEXT, Country_Id INTEGER);
CREATE TABLE City (ID INTEGER PRIMARY KEY, Title TEXT, State_Id INTEGER);
CREATE TABLE Employee (EmpAutoId INTEGER PRIMARY KEY, Employee_Code TEXT UNIQUE, UserGroup_Id INTEGER, Level_Id INTEGER,
    Grade_Level TEXT, Gender TEXT, Joining_Date TEXT, Probation_Days INTEGER,
    Employee_FirstName TEXT, Employee_MiddleName TEXT, Employee_LastName TEXT, Father_name TEXT, Mother_name TEXT,
    DateofBirth TEXT, DateofBirth_Record TEXT, Blood_Group TEXT, EmailId TEXT, Personal_mailid TEXT,
    Contact_Address TEXT, Permanent_Address TEXT, Phone_Number TEXT, Mobile_Number TEXT, Marital_status TEXT,
    Nationality TEXT, ReligionId INTEGER, District TEXT, country INTEGER, state INTEGER, Native_Place INTEGER);
CREATE TABLE LeaveYear (FromDate TEXT, ToDate TEXT);
CREATE TABLE LeaveType (LeaveType_Id INTEGER PRIMARY KEY, LeaveType_Name TEXT, Yearly_Allowance INTEGER);
CREATE TABLE LeaveTaken (EmpAutoId INTEGER, LeaveType_Id INTEGER, LeaveDate TEXT, NumberOfDays INTEGER);

INSERT INTO UserGroup VALUES (1, 'Admin', '1,2,3'), (2, 'Employee', '3'), (3, 'Guest', '3');
INSERT INTO UserRights VALUES (1801, 1, 1), (1801, 2, 0);
INSERT INTO Level VALUES (1, 'Head Office', NULL, 5), (2, 'Sales', 1, 3), (3, 'Support', 1, 4);
INSERT INTO Religion VALUES (1, 'Hindu'), (2, 'Christian'), (3, 'Muslim'), (4, 'Other');
INSERT INTO Country VALUES (1, 'India'), (2, 'United Arab Emirates');
INSERT INTO State VALUES (1, 'Kerala', 1), (2, 'Karnataka', 1), (3, 'Dubai', 2), (4, 'Abu Dhabi', 2);
INSERT INTO City VALUES (1, 'Kochi', 1), (2, 'Thrissur', 1), (3, 'Bengaluru', 2), (4, 'Dubai', 3), (5, 'Abu Dhabi', 4);
INSERT INTO Employee VALUES
 (1, 'E001', 1, 2, 'G1', 'Male', '2020-04-01', 90, 'Ravi', 'Shankar', 'Kumar', 'Mohan Kumar', 'Lakshmi Kumar',
  '1988-05-14', '1988-05-15', 'O+', 'ravi.kumar@example.com', 'ravi@example.org', '12 MG Road, Kochi', '4 Temple Street, Thrissur',
  '0484-2345678', '9847012345', 'Married', 'Indian', 1, 'Ernakulam', 1, 1, 2),
 (2, 'E002', 2, 3, 'G3', 'Female', '2022-07-11', 0, 'Anita', 'Rose', 'Thomas', 'George Thomas', 'Mary Thomas',
  '1994-11-02', '1994-11-02', 'A+', 'anita.thomas@example.com', 'anita@example.org', '7 Park Lane, Bengaluru', '7 Park Lane, Bengaluru',
  '080-5551234', '9900112233', 'Single', 'Indian', 2, 'Bengaluru Urban', 1, 2, 3),
 (3, 'E003', 3, 3, 'G3', 'Male', '2023-01-09', 180, 'Omar', 'Ali', 'Hassan', 'Ali Hassan', 'Fatima Hassan',
  '1990-03-21', '1990-03-21', 'B+', 'omar.hassan@example.com', 'omar@example.org', 'Villa 3, Jumeirah, Dubai', 'Villa 3, Jumeirah, Dubai',
  '04-3334455', '0501234567', 'Married', 'Emirati', 3, 'Jumeirah', 2, 3, 4),
 (4, 'E004', 1, 3, 'G2', 'Female', '2021-02-15', 90, 'Meera', 'Devi', 'Nair', 'Gopal Nair', 'Sita Nair',
  '1992-08-30', '1992-08-30', 'AB+', 'meera.nair@example.com', 'meera@example.org', '21 Beach Road, Kochi', '21 Beach Road, Kochi',
  '0484-7654321', '9895098950', 'Single', 'Indian', 1, 'Ernakulam', 1, 1, 1);
-- the current leave year, and leave taken in it
INSERT INTO LeaveYear VALUES (date('now', 'start of year'), date('now', 'start of year', '+1 year', '-1 day'));
INSERT INTO LeaveType VALUES (1, 'Compassionate', 3), (2, 'Work From Home', 12);
INSERT INTO LeaveTaken VALUES (1, 2, date('now', 'start of year', '+5 days'), 2), (1, 1, date('now', 'start of year', '+20 days'), 1),
    (2, 1, date('now', 'start of year', '+40 days'), 3);
