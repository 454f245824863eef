/*
 * Lets the signed-in employee view and edit their own profile, using the employee id held in
 * Session["EmpAutoID"]. Captions are localised on every request from the resource set named by
 * Session["Session_ActiveLanguage"]. On first load the page first checks rights: it redirects when
 * no rights rows come back, and hides the save button without modify rights. It then fills the
 * religion and country lists, and BindEmpDetailByEmpID fills the form, cascades the country, state
 * and city lists, and copies the editable values into My_* Session keys. Saving needs a proof
 * document of an allowed type up to 5 MB. The form is then compared with those Session values, and
 * only when one differs are the name, address, phone and marital fields sent to
 * InsertUpdateMyProfileDetails and the document stored under a unique name.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text.RegularExpressions;


using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
public partial class TA_UI_Master_MyProfileView : Base.BasePage
{
    #region "Variable Declaration"
    /// <summary>
    /// objCommon is used only for the menu call in Page_Load, objEmployee carries every data read
    /// and the profile update, and objCheckUser supplies the rights DataSet for this page.
    /// </summary>
    cls_Common objCommon = new cls_Common();
    EmployeeEventData objEmployee = new EmployeeEventData();
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    /// <summary>
    /// Rights for this page; UserRights fills it on first load and caches it in ViewState under
    /// vs_ds_Checkuser.
    /// </summary>
    DataSet ds_Checkuser = new DataSet();

    #endregion
    #region "variables"
    /// <summary>
    /// Rebuilt on every request in Page_Load from the session's language name, then read by
    /// BindLabelNames together with the thread culture held in ci.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    String strGender;
    /// <summary>
    /// Employee whose profile is shown and saved; stays 0 when Session["EmpAutoID"] is missing,
    /// since Convert.ToString of a null session value yields an empty string and the conversion is
    /// skipped.
    /// </summary>
    int empAutoID = 0;
    /// <summary>
    /// Set by BindEmpDetailByEmpID as the country, state and city cascade resolves; the save
    /// handler declares its own locals with these names and reads them from Session instead.
    /// </summary>
    int intCountry = 0;
    int intState = 0;
    int intNativeplace = 0;
    /// <summary>
    /// Result of the last GetEmployeeDetailsbyId call; only row 0 of table 0 is read.
    /// </summary>
    DataSet ds_Empdetails = null;
    #endregion

    #region "Events"
    /// <summary>
    /// A new page instance serves each request, so rm, ci and empAutoID must be set again on every
    /// request, postbacks included. Rights, list binding and the form fill run only on the first
    /// GET, so a postback keeps the values the user typed.
    /// </summary>
    protected override void Page_Load(object sender, EventArgs e)
    {
        try
        {
            base.Page_Load(sender, e);
            GC.Collect();
            String strActiveLanguage = Convert.ToString(Session["Session_ActiveLanguage"]);
            rm = new ResourceManager(strActiveLanguage, Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
            // BindLabelNames writes to Items[0] of the three location lists, so each must already
            // hold an item at index 0. On first load BindCountries later replaces the country list
            // with its own "-Select-" entry, and on postbacks the localised text is reapplied to
            // the restored lists.
            BindLabelNames(ci);
            if (Convert.ToString(Session["EmpAutoID"]) != "")
            {
                empAutoID = Convert.ToInt32(Session["EmpAutoID"]);
            }
            // Order matters: BindReligion and BindCountries must fill their lists before
            // BindEmpDetailByEmpID selects the stored religion and country in them.
            if (!Page.IsPostBack)
            {
               
                objCommon.menu("Employee_Master", "1800");
                UserRights();
                // Carries the session's IDateFormat to the browser through the hidden field.
                Hidden1.Value = Convert.ToString(Session["IDateFormat"]);
                BindReligion();
                BindCountries();
               
                BindEmpDetailByEmpID(empAutoID);
                
            }
        }
        catch (Exception ex)
        {
            // Any failure in the steps above is passed to Message as the full exception text.
            Message(ex.ToString());
        }
        
    }

    /// <summary>
    /// Asks checkRights for this page's rights for the user's group once, then reuses the copy
    /// cached in ViewState on later calls. No rows sends the user to MasterLandingPage.aspx. With a
    /// row, the save button shows only when modifyPrv is exactly 1, so DBNull or 0 hides it.
    /// </summary>
    private void UserRights()
    {
        if (this.ViewState["vs_ds_Checkuser"] == null)
        {
            ds_Checkuser = objCheckUser.checkRights((int)Base.ApplicationPage.Masters_Myprofile, 
                Convert.ToInt32(Session["userGroup_Id"]), "");
            this.ViewState["vs_ds_Checkuser"] = ds_Checkuser;
        }
        else
        {
            ds_Checkuser = (DataSet)this.ViewState["vs_ds_Checkuser"];
        }
        if (ds_Checkuser.Tables[0].Rows.Count > 0)
        {
            if (ds_Checkuser.Tables[0].Rows[0]["modifyPrv"] != DBNull.Value && Convert.ToInt32(ds_Checkuser.Tables[0].Rows[0]["modifyPrv"]) == 1)
                btn_Myprofile_Save.Visible = true;
            else
                btn_Myprofile_Save.Visible = false;
        }
        else
        {
            Response.Redirect("MasterLandingPage.aspx");
        }
    }

    /// <summary>
    /// Fills the captions from rm for the given culture; GetString returns null for a key missing
    /// from the resource set, which leaves that caption blank. The header is set from a fixed
    /// string rather than a resource.
    /// </summary>
    private void BindLabelNames(CultureInfo ci)
    {
        try
        {
            lbl_Man.Text = rm.GetString("IndicatesMandatoryFields", ci);
            // The two non-breaking space entities pad the button captions ahead of the resource
            // text.
            btn_Myprofile_Save.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Save", ci);
            btn_Cancel.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Cancel", ci);
            lbl_HeaderMyProfileView.Text = "My Profile";
            lbl_BloodGroup.Text = rm.GetString("EmployeeMaster_BloodGroup", ci);
            lbl_City.Text = rm.GetString("Masters_Generic_City", ci);
            lbl_ContactAddress.Text = rm.GetString("EmployeeMaster_ContactAddress", ci);
            lbl_Country.Text = rm.GetString("Masters_Generic_Country", ci);
            lbl_DateofBirth.Text = rm.GetString("EmployeeMaster_DateOfBirth", ci);
            lbl_DateofBirthAsPerRec.Text = rm.GetString("EmployeeMaster_DateOfBirthAsPerRecord", ci);
            lbl_District.Text = rm.GetString("EmployeeMaster_District", ci);
            lbl_EmailID.Text = rm.GetString("EmployeeMaster_EmailId", ci);
            lbl_EmployeeFirstName.Text = rm.GetString("email_EmployeeName", ci);
            lbl_FathersName.Text = rm.GetString("EmployeeMaster_FathersName", ci);
            lbl_LastName.Text = rm.GetString("EmployeeMaster_LastName", ci);
            lbl_Maritalstatus.Text = rm.GetString("EmployeeMaster_MaritalStatus", ci);
            lbl_MiddleName.Text = rm.GetString("EmployeeMaster_MiddleName", ci);
            lbl_MobileNumber.Text = rm.GetString("EmployeeMaster_MobileNumber", ci);
            lbl_MothersName.Text = rm.GetString("EmployeeMaster_MothersName", ci);
            lbl_Nationality.Text = rm.GetString("EmployeeMaster_Nationality", ci);
            lbl_PermanentAddress.Text = rm.GetString("EmployeeMaster_PermanentAddress", ci);
            lbl_PersonalMailID.Text = rm.GetString("EmployeeMaster_PersionalMailId", ci);
            lbl_PhoneNumber.Text = rm.GetString("EmployeeMaster_PhoneNumber", ci);
            lbl_Religion.Text = rm.GetString("EmployeeMaster_Religion", ci);
            lbl_State.Text = rm.GetString("Masters_Generic_State", ci);
            rbtn_Married.Text = rm.GetString("rbtn_EmployeeMaster_Married", ci);
            rbtn_Single.Text = rm.GetString("rbtn_EmployeeMaster_Single", ci);
            ddl_Country.Items[0].Text = rm.GetString("Select", ci);
            ddl_State.Items[0].Text = rm.GetString("Select", ci);
            ddl_City.Items[0].Text = rm.GetString("Select", ci);
           
        }
        catch (Exception ex)
        {
            // Rethrows to the caller, Page_Load, whose catch reports it through Message.
            throw ex;
        }
    }

    /// <summary>
    /// Save runs in stages, and each stage ends the request with a browser alert when it fails. A
    /// document must be attached, its extension must match an allowed one, its size must be from 1
    /// byte to 5 MB, and the upload folder must exist. Only then are the editable fields compared
    /// with the Session values and, when one differs, written to the database; after that the
    /// document is stored and the page reloaded.
    /// </summary>
    protected void btn_Myprofile_Save_Click(object sender, EventArgs e)
    {
        try
        {

            if (fu_proofDoc.HasFile == true)
            {
                string fileExtension="";
                // 5 × 1024 × 1024 bytes.
                Int32 size = 5242880;//i.e 5MB
                // Lower-cased only for this check; the stored file later takes the extension as
                // posted, so "Proof.PDF" passes as ".pdf" but is saved ending in ".PDF".
                String lowerExtension = System.IO.Path.GetExtension(fu_proofDoc.FileName).ToLowerInvariant();
                if (!lowerExtension.Contains(".jpeg") && !lowerExtension.Contains(".jpg") && !lowerExtension.Contains(".pdf") && !lowerExtension.Contains(".doc") && !lowerExtension.Contains(".docx"))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('Please Upload only PDF,DOC,JPEG.JPG extension file format');", true);
                    return;
                }
                Int32 fileLength = fu_proofDoc.PostedFile.ContentLength;
                // An empty upload is rejected as well as an oversized one; a file of 5242880 bytes
                // passes, one of 5242881 bytes fails.
                if ((fileLength == 0) || (fileLength > size))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('Maximum upload file size is 5MB.');", true);
                    return;
                }
                try
                {
                    fileExtension = System.IO.Path.GetExtension(fu_proofDoc.PostedFile.FileName);
                    // Proof documents go into the leave application upload folder. The page does
                    // not create this folder, so a missing folder stops the save before anything
                    // is written.
                    DirectoryInfo folder = new DirectoryInfo(Server.MapPath(@"~/Transactions/LeaveApplicationUploadFiles"));
                    if (!(folder.Exists))
                    {
                        ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('The Application doest not contain Leave Application Upload Files folder, please create it');", true);
                        return;
                    }
                }
                catch (Exception exp)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('File Could not be uploaded');", true);
                    return;
                }

                // Same rule as CheckMstatus: Married wins if both radios are checked, and neither
                // leaves the value empty.
                String Mstatus = "";
                if ((rbtn_Single.Checked == true))
                {
                    Mstatus = "Single";
                }
                if ((rbtn_Married.Checked == true))
                {
                    Mstatus = "Married";
                }

                // Compares eight values with the copies BindEmpDetailByEmpID put in Session:
                // first, middle and last name, both addresses, marital status, phone and mobile. A
                // Session key that was never set reads as an empty string, so a blank stored
                // middle name matches a blank box. When none of the eight differ, the handler ends
                // with no update, no file and no alert.
                if (Convert.ToString(txt_EmpFirstName.Text) != Convert.ToString(Session["My_fstNme"]) || Convert.ToString(txt_MiddleName.Text) != Convert.ToString(Session["My_mNme"]) || Convert.ToString(txt_LastName.Text) != Convert.ToString(Session["My_lstNme"]) || Convert.ToString(txt_ContactAddress.Text) != Convert.ToString(Session["My_ConAddr"]) || Convert.ToString(txt_PermanentAddress.Text) != Convert.ToString(Session["My_PermAddr"]) || Convert.ToString(Mstatus) != Convert.ToString(Session["My_Mstate"]) || Convert.ToString(txt_PhoneNo.Text) != Convert.ToString(Session["My_PhnNo"]) || Convert.ToString(txt_MobileNo.Text) != Convert.ToString(Session["My_mobileNo"]))
                {
                    int intReligion = Convert.ToInt32(ddlReligion.SelectedValue);
        
                    int? intCountry = null, intState = null, intCity = null;
                    if (Session["country"] != null)
                        intCountry = Convert.ToInt32(Session["country"]);
                    if (Session["state"] != null)
                        intState = Convert.ToInt32(Session["state"]);
                    if (Session["city"] != null)
                        intCity = Convert.ToInt32(Session["city"]);
                    string strPerEmail = string.Empty;
                   string strDistrict = txt_District.Text.ToString();
                    int empAutoNo = Convert.ToInt32(Request.QueryString["Emp_Id"]);
                    string strMstatus = CheckMstatus(rbtn_Single, rbtn_Married);
                    // Keys are @-prefixed parameter names read by InsertUpdateMyProfileDetails.
                    // The employee id comes from the session-derived empAutoID, not from the
                    // Emp_Id query string.
                    Hashtable htUpdate = new Hashtable();
                   
                    htUpdate.Add("@EmpAutoId", empAutoID);
                    htUpdate.Add("@Employee_FirstName", txt_EmpFirstName.Text.ToString().Trim());
                    
                    htUpdate.Add("@Employee_MiddleName", txt_MiddleName.Text.ToString().Trim());
                   
                    htUpdate.Add("@Employee_LastName", txt_LastName.Text.ToString());

                    htUpdate.Add("@Contact_Address", txt_ContactAddress.Text.ToString().Trim());
                    htUpdate.Add("@Permanent_Address", txt_PermanentAddress.Text.ToString().Trim());
                   
                    htUpdate.Add("@Phone_Number", txt_PhoneNo.Text.ToString().Trim());
                    htUpdate.Add("@Mobile_Number", txt_MobileNo.Text.ToString().Trim());
                    // strMstatus equals the Mstatus compared above, because both apply the same
                    // radio rule.
                    htUpdate.Add("@Marital_status", strMstatus);

                    objEmployee.InsertUpdateMyProfileDetails(htUpdate);
                    
                    string file, filename,strExtension;
                    strExtension = fileExtension;

                    // The name joins the employee id and the current local time, giving
                    // myprf_42_<ddMMyyyy>_<hhmmss>.pdf for employee 42. hh is the 12-hour clock,
                    // so two saves twelve hours apart on one day give the same base name, and
                    // AppendFileNumberIfExists then adds a number.
                    file = Server.MapPath("~/Transactions/LeaveApplicationUploadFiles/") + "myprf_" + empAutoID + "_" + DateTime.Now.ToString("ddMMyyyy_hhmmss") + strExtension;

                    filename = AppendFileNumberIfExists(file, strExtension);
                    fu_proofDoc.SaveAs(filename);
                    string message;
                    // location.replace reloads the page with a fresh GET and no new history entry,
                    // so Page_Load rebuilds the form from the database.
                    message = "alert('My Profile details updated successfully');location.replace('/Masters/TA_UI_Master_MyProfileView.aspx');";
                    Page.ClientScript.RegisterStartupScript(GetType(), "alertBox", message, true);

                    // Rebinding here also refreshes the Session values used by the next
                    // comparison.
                    BindEmpDetailByEmpID(empAutoID);
                }
            }
            else
            { 
                // Nothing is saved without an attached document, whatever the fields hold.
                ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('Upload the required document to update my profile details in the system.');", true);
                return;
            }
        }

        catch (Exception ex)
        {
            Message(ex.ToString());
        }
    }

    /// <summary>
    /// Returns the path unchanged when no file exists there. Otherwise it strips a trailing (n)
    /// from the name and counts up from n until a name is free. With name.pdf taken it tries "name
    /// (1).pdf", then "name (2).pdf"; with "name(3).pdf" taken it tries "name(4).pdf". An empty ext
    /// takes the extension from the path itself.
    /// </summary>
    private string AppendFileNumberIfExists(string @file,string ext)
    {
        
        //append file no if file exists
        if (File.Exists(@file))
        {
            string ApplicationPath = Path.GetDirectoryName(@file);
            string strFileName = Path.GetFileNameWithoutExtension(@file);
            string fle_ext = string.Empty;
            if (ext == string.Empty)
            {
                fle_ext = Path.GetExtension(@file);
            }
            else {
                fle_ext = ext;
            }

            int num = 0;
            //remove brackets
            Regex re = new Regex(@"\(([0-9]+)\)$");
            Match m = re.Match(strFileName);
            // A name that already ends in (n) keeps whatever spacing it had before the brackets:
            // "name (3)" becomes "name " plus "(4)". Other names get a single space before the
            // number.
            string spCase = " ";//if filename(1).pdf or file name (1).pdf
            if (m.Success)
            {
                spCase = string.Empty;
                string digivalue = m.Groups[1].Captures[0].Value;
                num = int.Parse(digivalue);
                strFileName = strFileName.Replace("(" + digivalue + ")", "");
            }
            do
            {
                num++;
                // Argument 3 is the spacer, which is why the format indices run {0}{3}({1}){2}:
                // name, spacer, bracketed number, extension.
                @file = Path.Combine(ApplicationPath, string.Format("{0}{3}({1}){2}", strFileName, num, fle_ext, spCase));
            }
            while (File.Exists(@file));
        }
        return @file;
    }

    /// <summary>
    /// Returns "Female" when r2 is checked, else "Male" when r1 is, else an empty string; the
    /// second radio wins if both are checked.
    /// </summary>
    private string CheckGender(RadioButton r1, RadioButton r2)
    {
        String gender = "";
        if ((r1.Checked == true))
        {
            gender = "Male";
        }
        if ((r2.Checked == true))
        {
            gender = "Female";
        }
        return gender;
    }

    private string CheckMstatus(RadioButton r1, RadioButton r2)
    {
        String Mstatus = "";
        if ((r1.Checked == true))
        {
            Mstatus = "Single";
        }
        if ((r2.Checked == true))
        {
            Mstatus = "Married";
        }
        return Mstatus;
    }
    /// <summary>
    /// Reloads the stored values into the form. A field whose stored value is null or empty is not
    /// assigned, so it keeps what the user typed.
    /// </summary>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        BindEmpDetailByEmpID(empAutoID);
    }

    #endregion

    #region "Methods"
   
    /// <summary>
    /// Binds religions with Name as text and Id as value and adds no placeholder, so the first
    /// religion is selected until BindEmpDetailByEmpID picks the stored one. Each item gets a title
    /// attribute equal to its text, which browsers show as a tooltip.
    /// </summary>
    private void BindReligion()
    {
        DataSet ds1 = new DataSet();
        ds1 = objEmployee.SelectReligion();
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ddlReligion.DataSource = ds1;
                ddlReligion.DataTextField = "Name";
                ddlReligion.DataValueField = "Id";
                ddlReligion.DataBind();
               
            }
            ds1.Dispose();
        }
        foreach (ListItem item in ddlReligion.Items)
        {
            item.Attributes.Add("title", item.Text);
        }
    }
    /// <summary>
    /// Clears and rebinds countries with Title as text and ID as value, then puts a "-Select-" item
    /// with value "0" first; the cascade treats "0" as no country. When SelectCountries returns
    /// null the list stays empty with no placeholder.
    /// </summary>
    private void BindCountries()
    {
        DataSet ds1 = new DataSet();
        ds1 = objEmployee.SelectCountries();
        ddl_Country.Items.Clear();
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ddl_Country.DataSource = ds1;
                ddl_Country.DataTextField = "Title";
                ddl_Country.DataValueField = "ID";
                ddl_Country.DataBind();
               
            }
            ddl_Country.Items.Insert(0, new ListItem("-Select-", "0"));
        }
        foreach (ListItem item in ddl_Country.Items)
        {
            item.Attributes.Add("title", item.Text);
        }
    }
    /// <summary>
    /// Same pattern for the states of one country; the "0" placeholder value is what the cascade
    /// checks before loading cities.
    /// </summary>
    private void fillStateddl(int country)
    {
        DataSet ds1 = new DataSet();
        ds1 = objEmployee.SelectStates(country);
        ddl_State.Items.Clear();
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ddl_State.DataSource = ds1;
                ddl_State.DataTextField = "Title";
                ddl_State.DataValueField = "ID";
                ddl_State.DataBind();
               
            }
            ddl_State.Items.Insert(0, new ListItem("-Select-", "0"));
            ds1.Dispose();
        }
        foreach (ListItem item in ddl_State.Items)
        {
            item.Attributes.Add("title", item.Text);
        }
    }
    /// <summary>
    /// Same pattern for the cities of one state; called only from the cascade in
    /// BindEmpDetailByEmpID.
    /// </summary>
    private void fillCityddl(int state)
    {
        DataSet ds1 = new DataSet();
        ds1 = objEmployee.SelectCities(state);
        ddl_City.Items.Clear();
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ddl_City.DataSource = ds1;
                ddl_City.DataTextField = "Title";
                ddl_City.DataValueField = "ID";
                ddl_City.DataBind();
               
            }
            ddl_City.Items.Insert(0, new ListItem("-Select-", "0"));
            ds1.Dispose();
        }
        foreach (ListItem item in ddl_City.Items)
        {
            item.Attributes.Add("title", item.Text);
        }
    }
    #endregion

    /// <summary>
    /// Reloads the state list for the chosen country; choosing "-Select-" passes 0 to SelectStates.
    /// The city list is left as it was.
    /// </summary>
    protected void ddl_Country_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            int country = Convert.ToInt32(ddl_Country.SelectedValue);
            fillStateddl(country);
        }
        catch (Exception ex)
        {
            // Rethrows; this handler shows no error of its own.
            throw ex;
        }
    }

    /// <summary>
    /// Reads row 0 of table 0 for the employee and copies each column into its control only when
    /// the value is neither DBNull nor empty, so a missing value leaves the control's previous
    /// text. The eight values the save handler compares are stored under My_* Session keys at the
    /// same points, so an empty column never overwrites its Session copy. Any exception is passed
    /// to Message.
    /// </summary>
    private void BindEmpDetailByEmpID(int empAutoID)
    {
        try
        {
            ds_Empdetails = new DataSet();
            ds_Empdetails= objEmployee.GetEmployeeDetailsbyId(empAutoID);
            if (ds_Empdetails != null)
            {
                if (ds_Empdetails.Tables.Count > 0)
                {
                    if (ds_Empdetails.Tables[0].Rows.Count > 0)
                    {
                        if (ds_Empdetails.Tables[0].Rows[0]["Employee_FirstName"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_FirstName"]) != "")
                        {
                            txt_EmpFirstName.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_FirstName"]);
                            Session["My_fstNme"] = txt_EmpFirstName.Text;
                        }
                       
                        if (ds_Empdetails.Tables[0].Rows[0]["Employee_MiddleName"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_MiddleName"]) != "")
                        {
                            txt_MiddleName.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_MiddleName"]);
                            Session["My_mNme"] = txt_MiddleName.Text;
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Employee_LastName"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_LastName"]) != "")
                        {
                            txt_LastName.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Employee_LastName"]);
                            Session["My_lstNme"] = txt_LastName.Text;
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Father_name"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Father_name"]) != "")
                        {
                            txt_FatherName.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Father_name"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Mother_name"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Mother_name"]) != "")
                        {
                            txt_MotherName.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Mother_name"]);
                        }

                        DateTime dob = new DateTime();
                        DateTime dobrecord = new DateTime();

                        if (ds_Empdetails.Tables[0].Rows[0]["DateofBirth"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["DateofBirth"]) != "")
                        {
                            dob = Convert.ToDateTime(ds_Empdetails.Tables[0].Rows[0]["DateofBirth"]);
                            // Formatted with the session's MDateFormat pattern; an empty pattern
                            // falls back to the culture's general "G" format.
                            txt_dob.Text = dob.ToString(Convert.ToString(Session["MDateFormat"]));
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["DateofBirth_Record"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["DateofBirth_Record"]) != "")
                        {
                            dobrecord = Convert.ToDateTime(ds_Empdetails.Tables[0].Rows[0]["DateofBirth_Record"]);
                            txt_dobrecord.Text = dobrecord.ToString(Convert.ToString(Session["MDateFormat"]));
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Blood_Group"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Blood_Group"]) != "")
                        {
                            txt_BloodGroup.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Blood_Group"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["EmailId"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["EmailId"]) != "")
                        {
                            txt_EmailID.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["EmailId"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Contact_Address"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Contact_Address"]) != "")
                        {
                            txt_ContactAddress.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Contact_Address"]);
                            Session["My_ConAddr"] = txt_ContactAddress.Text;
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Permanent_Address"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Permanent_Address"]) != "")
                        {
                            txt_PermanentAddress.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Permanent_Address"]);
                            Session["My_PermAddr"] = txt_PermanentAddress.Text;
                        }

                        if (ds_Empdetails.Tables[0].Rows[0]["Phone_Number"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Phone_Number"]) != "")
                        {
                            txt_PhoneNo.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Phone_Number"]);
                            Session["My_PhnNo"] = txt_PhoneNo.Text;
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Mobile_Number"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Mobile_Number"]) != "")
                        {
                            txt_MobileNo.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Mobile_Number"]);
                            Session["My_mobileNo"] = txt_MobileNo.Text;
                        }
                        String Mstatus = "";
                        if (ds_Empdetails.Tables[0].Rows[0]["Marital_status"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Marital_status"]) != "")
                        {
                            Mstatus = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Marital_status"]);
                            Session["My_Mstate"] = Mstatus;
                        }
                        // Only the exact strings "Single" and "Married" check a radio, so any
                        // other stored value leaves both unchecked. Both radios are assigned even
                        // when the column is empty, so a blank status clears them.
                        rbtn_Single.Checked = Mstatus == "Single";
                        rbtn_Married.Checked = Mstatus == "Married";
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Nationality"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Nationality"]) != "")
                        {
                            txt_Nationality.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Nationality"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["ReligionId"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["ReligionId"]) != "")
                        {
                            // The stored religion is selected only when its list item is enabled.
                            if (ddlReligion.Items.FindByValue(Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["ReligionId"])).Enabled == true)
                                ddlReligion.SelectedValue = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["ReligionId"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["Personal_mailid"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Personal_mailid"]) != "")
                        {
                            txt_PerEmailId.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Personal_mailid"]);
                        }
                        
                        if (ds_Empdetails.Tables[0].Rows[0]["District"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["District"]) != string.Empty)
                        {
                            txt_District.Text = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["District"]);

                        }
                        // Rebuilt here so every call, including Cancel and after Save, starts the
                        // cascade from a fresh country list.
                        BindCountries();
                        string country = string.Empty, state = string.Empty, city = string.Empty;
                        // Each level is selected from its stored value, and only a non-zero
                        // selection sets its Session key and loads the next list. For country 5
                        // with state 0, Session["country"] is set and states are loaded, but the
                        // state stays on "-Select-", Session["state"] is not set and cities are
                        // not reloaded.
                        if (ds_Empdetails.Tables[0].Rows[0]["country"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["country"]) != "")
                        {
                            ddl_Country.SelectedValue = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["country"]);
                            country = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["country"]);
                            if (country != "0")
                            {
                                intCountry = Convert.ToInt32(ddl_Country.SelectedValue);
                                Session["country"] = ddl_Country.SelectedValue;
                                fillStateddl(intCountry);
                                if (ds_Empdetails.Tables[0].Rows[0]["state"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["state"]) != "")
                                {
                                    ddl_State.SelectedValue = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["state"]);
                                    state = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["state"]);
                                    if (state != "0")
                                    {
                                        intState = Convert.ToInt32(ddl_State.SelectedValue);
                                        Session["state"] = ddl_State.SelectedValue;
                                        fillCityddl(intState);
                                        if (ds_Empdetails.Tables[0].Rows[0]["Native_Place"] != DBNull.Value && Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Native_Place"]) != "")
                                        {
                                            ddl_City.SelectedValue = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Native_Place"]);
                                            city = Convert.ToString(ds_Empdetails.Tables[0].Rows[0]["Native_Place"]);
                                            if (city != "0")
                                            {
                                                intNativeplace = Convert.ToInt32(ddl_City.SelectedValue);
                                                Session["city"] = ddl_City.SelectedValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Message(ex.ToString());
        }
    }

    /// <summary>
    /// Path.GetFullPath treats the virtual request path as a file-system path on the process's
    /// current drive rather than mapping it through Server.MapPath. Request.Url.AbsolutePath gives
    /// the URL path without the query string.
    /// </summary>
    protected void hh_Click(object sender, EventArgs e)
    {
        String file = Path.GetFullPath(Request.Path);
        String name = HttpContext.Current.Request.Url.AbsolutePath; 
    }
}
