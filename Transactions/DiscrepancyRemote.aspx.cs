/*
 * Validates a remote discrepancy entry's in and out timestamps for an asynchronous caller. The
 * page reads the dates and times from the query string, converts the dates using the session's
 * date format, and writes a plain-text verdict as the entire response.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using Base;

public partial class Transactions_DiscrepancyRemote : BasePage
{
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        string Date1InputValue = "";
        string TimeInput1InputValue = "";
        string Date2InputValue = "";
        string TimeInput2InputValue = "";

        // A missing parameter leaves its value as the empty string rather than null, so the
        // concatenation below never meets a null.
        if (Request.QueryString["inDate"] != null)
        {
            Date1InputValue = Convert.ToString(Request.QueryString["inDate"]);
        }
        if (Request.QueryString["inTime"] != null)
        {
            TimeInput1InputValue = Convert.ToString(Request.QueryString["inTime"]);
        }
        if (Request.QueryString["outDate"] != null)
        {
            Date2InputValue = Convert.ToString(Request.QueryString["outDate"]);
        }
        if (Request.QueryString["outTime"] != null)
        {
            TimeInput2InputValue = Convert.ToString(Request.QueryString["outTime"]);
        }
        string dateformat = System.Convert.ToString(Session["MDateFormat"]);
        cls_Common objCls = new cls_Common();
        Date1InputValue = objCls.DateConvertion(dateformat, Date1InputValue);
        Date2InputValue = objCls.DateConvertion(dateformat, Date2InputValue);

        // Date and time are joined with a space before parsing, and text that DateTime.Parse
        // cannot read throws an exception instead of producing a message.
        DateTime IN = DateTime.Parse(Date1InputValue + " " + TimeInput1InputValue);
        DateTime OUT = DateTime.Parse(Date2InputValue + " " + TimeInput2InputValue);
        // Only an in-time that is strictly later is rejected. Equal timestamps make Compare return
        // 0 and take the Success branch.
        if (DateTime.Compare(IN, OUT) > 0)
        {
            Response.Clear();
            Response.Write("InDate and Time is greater than OutDate and Time for " + System.Convert.ToString(IN) + " And " + System.Convert.ToString(OUT));
            Response.End();
        }
        else
        {
            Response.Clear();
            Response.Write("Success");
            Response.End();
        }
    }
}
