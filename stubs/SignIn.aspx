<%-- Stand-in for the product's sign-in, which is not part of this code: it takes an employee code, with no
     password, and fills the session keys that the pages read, from the database and Web.config. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Import Namespace="System.Data" %>
<script runat="server">
    protected void btn_SignIn_Click(object sender, EventArgs e)
    {
        DataSet ds = DataAccess.GetDataSet("SELECT e.EmpAutoId, e.UserGroup_Id, g.UserGroup_Name, e.Grade_Level, g.Level_Rights"
            + " FROM Employee e JOIN UserGroup g ON g.UserGroup_Id = e.UserGroup_Id WHERE e.Employee_Code = @code", "@code", txt_EmpCode.Text.Trim());
        if (ds.Tables[0].Rows.Count == 0)
        {
            lbl_Message.Text = "Unknown employee code.";
            return;
        }
        DataRow row = ds.Tables[0].Rows[0];
        Session["EmpAutoId"] = Convert.ToInt32(row["EmpAutoId"]);
        Session["userGroup_Id"] = Convert.ToInt32(row["UserGroup_Id"]);
        Session["UserGroupName"] = Convert.ToString(row["UserGroup_Name"]);
        Session["GradeLevel"] = Convert.ToString(row["Grade_Level"]);
        Session["LevelRights"] = Convert.ToString(row["Level_Rights"]);
        Session["Session_ActiveLanguage"] = ConfigurationManager.AppSettings["ActiveLanguage"];
        Session["MDateFormat"] = ConfigurationManager.AppSettings["MDateFormat"];
        Session["IDateFormat"] = ConfigurationManager.AppSettings["IDateFormat"];
        Response.Redirect(Request.QueryString["ReturnUrl"] ?? "~/Masters/TA_UI_Master_MyProfileView.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server"><title>Sign in</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lbl_EmpCode" runat="server" AssociatedControlID="txt_EmpCode" Text="Employee code" />
        <asp:TextBox ID="txt_EmpCode" runat="server" />
        <asp:Button ID="btn_SignIn" runat="server" Text="Sign in" OnClick="btn_SignIn_Click" />
        <asp:Label ID="lbl_Message" runat="server" />
    </form>
</body>
</html>
