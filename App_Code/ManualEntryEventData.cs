using System;
using System.Data;

public class ManualEntryEventData
{
    // Tables: [0] the employee with that code within the levels (comma-separated ids); [1] the current leave year;
    // [2] the employee's work-from-home days in it and their limit; [3] their probation days and the date it ends.
    public DataSet SelectEmpName(int EmpAutoId, string EmpCode, string UserGroupName, string GradeLevel, string Level, int Flag, string isFrom)
    {
        // Four statements in one batch become the four tables, in the order listed above.
        return DataAccess.GetDataSet(
            "SELECT Employee_FirstName || ' ' || Employee_LastName AS \"Employee Name\", EmpAutoId AS Employee_Id, Gender FROM Employee"
            + " WHERE Employee_Code = @code AND (',' || @levels || ',') LIKE ('%,' || Level_Id || ',%');"
            + " SELECT FromDate, ToDate FROM LeaveYear WHERE date('now') BETWEEN FromDate AND ToDate;"
            + " SELECT (SELECT SUM(t.NumberOfDays) FROM LeaveTaken t, Employee e, LeaveYear y WHERE e.Employee_Code = @code"
            + " AND t.EmpAutoId = e.EmpAutoId AND t.LeaveType_Id = lt.LeaveType_Id AND date('now') BETWEEN y.FromDate AND y.ToDate"
            + " AND t.LeaveDate BETWEEN y.FromDate AND y.ToDate) AS NumWHFDays, Yearly_Allowance AS limtCount"
            + " FROM LeaveType lt WHERE LeaveType_Name = 'Work From Home';"
            + " SELECT Probation_Days AS NumberOfDays, date(Joining_Date, '+' || Probation_Days || ' days') AS EndDate FROM Employee WHERE Employee_Code = @code",
            "@code", EmpCode, "@levels", Level);
    }

    // The parent of the employee's level, 0 when it has none.
    public int GettingParentLevelidUsingEmpAutoID(int EmpAutoId)
    {
        // GetScalar's null, from a missing employee or a NULL parent, becomes 0 through
        // Convert.ToInt32.
        return Convert.ToInt32(DataAccess.GetScalar("SELECT l.Parent_Level_Id FROM Employee e JOIN Level l ON l.Level_Id = e.Level_Id WHERE e.EmpAutoId = @id", "@id", EmpAutoId));
    }

    // True while the employee's compassionate leave in the current leave year is under its yearly allowance.
    public bool ValidateEmployeeLeaveCount(string EmployeeId)
    {
        // The comparison gives 1 or 0 in SQLite; IFNULL counts no leave as 0. Without a
        // "Compassionate" row GetScalar gives null, which converts to 0 and so false.
        return Convert.ToInt32(DataAccess.GetScalar(
            "SELECT (SELECT IFNULL(SUM(t.NumberOfDays), 0) FROM LeaveTaken t, LeaveYear y WHERE t.EmpAutoId = @id AND t.LeaveType_Id = lt.LeaveType_Id"
            + " AND date('now') BETWEEN y.FromDate AND y.ToDate AND t.LeaveDate BETWEEN y.FromDate AND y.ToDate) < lt.Yearly_Allowance"
            + " FROM LeaveType lt WHERE lt.LeaveType_Name = 'Compassionate'", "@id", EmployeeId)) == 1;
    }
}
