/*
 * Answers asynchronous employee lookups with plain-text responses. Page_Load inspects the query
 * string and either checks an employee's leave count, writing true or false, or resolves the
 * caller's level rights and looks the employee up, writing one comma-separated line of details.
 * Every path clears the response and ends it, so none of the page markup is sent. The lookup also
 * stores the successive-days count in session state.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Data;
using Base;

public partial class Transactions_EmployeeName : BasePage
{
    /// <summary>
    /// These four fields are never assigned in the shown code, so their positions in the output
    /// line stay empty.
    /// </summary>
    private string EmpDesignation = "";
    private string ReportingTo_Name = "";
    private string LeaveApproval_Name = "";
    private string DepartmentName = "";
    private ManualEntryEventData objManualEntryEventData = new ManualEntryEventData();
    private string isFrom = string.Empty;
    private LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();


    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        if (Convert.ToString(Request.QueryString["EmpId"]) != "")
        {

            // A non-empty EmployeeIdLeaveforCompanssionate takes precedence over EmpId and
            // switches to the leave-count check.
            if ((Convert.ToString(Request.QueryString["EmployeeIdLeaveforCompanssionate"]) != "") && (Convert.ToString(Request.QueryString["EmployeeIdLeaveforCompanssionate"]) != null) && (Convert.ToString(Request.QueryString["EmployeeIdLeaveforCompanssionate"]) != string.Empty))
            {
                string EmployeeID = Convert.ToString(Request.QueryString["EmployeeIdLeaveforCompanssionate"]);
                if ((EmployeeID != null) && (EmployeeID != string.Empty))
                {
                    GetEmployeeLeaveforCompa(EmployeeID);
                }
            }
            else
            {
                EmpCode = Convert.ToString(Request.QueryString["EmpId"]);
                LevelId = Convert.ToString(Request.QueryString["LevelId"]);
                if (Request.QueryString["isFrom"] != null)
                {
                    isFrom = Request.QueryString["isFrom"].ToString();
                }
                Rpt_Common objRptCommon = new Rpt_Common();
                // The numeric level id and the session's LevelRights produce the node string that
                // SelectEmpName receives as its level filter. A non-numeric LevelId makes
                // Convert.ToInt32 throw.
                level = objRptCommon.getNodes(Convert.ToInt32(LevelId), Convert.ToString(Session["LevelRights"]));
                GetEmployeeName(EmpCode, level, isFrom);
            }
        }
        else
        {
            Response.Clear();
            Response.End();
        }
    }


    /// <summary>
    /// These hold per-request working values that GetEmployeeName fills and writes out in its
    /// response.
    /// </summary>
    string EmpCode, EmpName, LevelId, level, Gender, YearStartDate, YearTodate, isEnablePPWHF, isEligibleDateToApply;

    int employeeId, NumofWFH, limtCount, DaysForSuccessive, NewLevelId;

    private void GetEmployeeLeaveforCompa(string EmployeeID)
    {
        if (EmployeeID != "")
        {
            bool IsvalidID = objManualEntryEventData.ValidateEmployeeLeaveCount(EmployeeID);
            Response.Clear();
            Response.Write(IsvalidID == true ? "true" : "false");
            Response.End();
        }
        else
        {
            Response.Clear();
            Response.Write("Invalid Employee ID");
            Response.End();
        }
    }

    private void GetEmployeeName(string EmpCode, string level, string isFrom)
    {
        DataSet ds = new DataSet();
        // The session supplies the caller's identity, group and grade, so the result depends on
        // who is logged in.
        ds = objManualEntryEventData.SelectEmpName(Convert.ToInt32(Session["EmpAutoId"]), EmpCode, Convert.ToString(Session["UserGroupName"]), Convert.ToString(Session["GradeLevel"]), level, 0, isFrom);
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {

                EmpName = Convert.ToString(ds.Tables[0].Rows[0]["Employee Name"]);
                employeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["Employee_Id"]);

                Gender = Convert.ToString(ds.Tables[0].Rows[0]["Gender"]);
                // Tables 1 to 3 are read at row 0 without a row-count check, so each must hold at
                // least one row.
                YearStartDate = Convert.ToString(ds.Tables[1].Rows[0]["FromDate"]);
                YearTodate = Convert.ToString(ds.Tables[1].Rows[0]["ToDate"]);
                // A DBNull converts to the empty string, so a missing count becomes 0, while a
                // stored 4 stays 4.
                NumofWFH = Convert.ToInt32(Convert.ToString(ds.Tables[2].Rows[0]["NumWHFDays"]) == "" ? 0 : ds.Tables[2].Rows[0]["NumWHFDays"]);
                limtCount = Convert.ToInt32(Convert.ToString(ds.Tables[2].Rows[0]["limtCount"]) == "" ? 0 : ds.Tables[2].Rows[0]["limtCount"]);
                // A NumberOfDays of 0 gives N. Any other value, such as 7 or an empty cell, gives
                // Y.
                isEnablePPWHF = Convert.ToString(ds.Tables[3].Rows[0]["NumberOfDays"]) == "0" ? "N" : "Y";
                isEligibleDateToApply = Convert.ToString(ds.Tables[3].Rows[0]["EndDate"]);
                NewLevelId = objManualEntryEventData.GettingParentLevelidUsingEmpAutoID(employeeId);
                DaysForSuccessive = objLeaveApplicationEventData.GetSuccessiveDaysCount(NewLevelId);

                // Stored in session state, where it outlives this request.
                Session["DaysForSuccessive"] = DaysForSuccessive;

                Response.Clear();
                // Thirteen values in fixed order, joined by commas, so position carries the
                // meaning: name, id, four empty fields, gender, year start and end, WFH days, the
                // Y/N flag, end date and limit count.
                Response.Write(EmpName + "," + employeeId + "," + EmpDesignation + "," + ReportingTo_Name + "," + LeaveApproval_Name + "," + DepartmentName + "," + Gender + "," + YearStartDate + "," + YearTodate + "," + NumofWFH + "," + isEnablePPWHF + "," + isEligibleDateToApply + "," + limtCount);
                Response.End();
            }
            else
            {
                Response.Clear();
                Response.Write("Invalid Employee ID");
                Response.End();
            }
            ds.Dispose();
        }
    }
}
