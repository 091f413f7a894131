-- Stands in for a VIP payroll company database: only the employee table and columns that the
-- VIP sync (Sync/frmVIPSync) writes, one column per VIP column name in tblVIPColumn.
CREATE TABLE EMPLOYEE (
    EmployeeCode varchar(50),
    EmployeeTitle varchar(50),
    Initials varchar(50),
    FullNames varchar(100),
    KnownAsName varchar(50),
    Surname varchar(100),
    Department varchar(50),
    Paypoint varchar(50),
    JobGradeCode varchar(50),
    JobTitleCode varchar(50),
    Category varchar(50),
    RSCCode varchar(50),
    Manager varchar(50),
    IDNumber varchar(50),
    DateOfBirth varchar(50),
    DateEngaged varchar(50),
    TerminationDate varchar(50),
    HomeTelNo varchar(50),
    WorkTelNo varchar(50),
    CellPhoneNo varchar(50),
    EMailAddress varchar(100)
);
