/*
 * Drives the my-profile page of a running site as a browser would. It reads the rendered form,
 * changes fields and posts it back with the event target set to a control, so that control's
 * server event fires. The tests check the values shown on load and whether the save button or a
 * redirect appears for each user. They also check that a save needs an accepted proof document,
 * which is stored in the upload folder. Finally they check that changing the country reloads the
 * states and that cancel shows the stored values again.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace TAProj.Tests;

public class MyProfileViewTests
{
    const string Page = "Masters/TA_UI_Master_MyProfileView.aspx";

    static string UploadFolder()
    {
        // Walks up from the test's base directory to the first folder holding Web.config, taken as
        // the site root. It throws if no folder above has one.
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "Web.config")))
            dir = dir.Parent!;
        return Path.Combine(dir.FullName, "Transactions", "LeaveApplicationUploadFiles");
    }

    // Signs in and reads the page's form, set to post back through target.
    static async Task<(Site, Dictionary<string, string>)> PostBackForm(string employeeCode, string target)
    {
        var site = await Site.SignIn(employeeCode);
        var form = Site.Form(await site.Get(Page));
        // Web Forms reads __EVENTTARGET to raise the named control's postback event, here a button
        // click or a list change.
        form["__EVENTTARGET"] = target;
        return (site, form);
    }

    [Fact]
    public async Task ShowsProfileAndSaveByRight()
    {
        var html = await (await Site.SignIn("E001")).Get(Page);
        var form = Site.Form(html);
        Assert.Equal(("Ravi", "Kumar", "12 MG Road, Kochi", "9847012345"), (form["txt_EmpFirstName"], form["txt_LastName"], form["txt_ContactAddress"], form["txt_MobileNo"]));
        Assert.Equal(("14/05/1988", "rbtn_Married"), (form["txt_dob"], form["MaritalStatus"]));
        Assert.Equal(("1", "1", "1", "2"), (form["ddlReligion"], form["ddl_Country"], form["ddl_State"], form["ddl_City"]));
        Assert.Contains("id=\"btn_Myprofile_Save\"", html);

        // E002 sees the page without the save button and E003 is sent to the landing page, so each
        // user's rights decide what they get.
        Assert.DoesNotContain("id=\"btn_Myprofile_Save\"", await (await Site.SignIn("E002")).Get(Page));
        var response = await (await Site.SignIn("E003")).Client.GetAsync(Page);
        Assert.Equal("/Masters/MasterLandingPage.aspx", response.Headers.Location!.OriginalString);
    }

    [Fact]
    public async Task SaveStoresChangesAndProofDocument()
    {
        var (site, form) = await PostBackForm("E004", "btn_Myprofile_Save");
        form["txt_MobileNo"] = "9000000001";
        // Listing the files before posting lets the single new file be found afterwards.
        var before = Directory.GetFiles(UploadFolder());
        var html = await (await site.Post(Page, form, "proof.pdf", "%PDF-1.4"u8.ToArray())).Content.ReadAsStringAsync();
        Assert.Contains("alert('My Profile details updated successfully')", html);
        Assert.Equal("9000000001", Site.Form(await site.Get(Page))["txt_MobileNo"]);
        var saved = Assert.Single(Directory.GetFiles(UploadFolder()).Except(before));
        // The stored name is myprf_, then the employee id 4, eight digits, six digits and the
        // uploaded extension.
        Assert.Matches("^myprf_4_\\d{8}_\\d{6}\\.pdf$", Path.GetFileName(saved));
    }

    [Theory]
    [InlineData(null, "alert('Upload the required document to update my profile details in the system.')")]
    [InlineData("proof.txt", "alert('Please Upload only PDF,DOC,JPEG.JPG extension file format')")]
    public async Task SaveRefusesMissingOrWrongDocument(string? fileName, string alert)
    {
        var (site, form) = await PostBackForm("E004", "btn_Myprofile_Save");
        form["txt_MobileNo"] = "9111111111";
        Assert.Contains(alert, await (await site.Post(Page, form, fileName, "proof"u8.ToArray())).Content.ReadAsStringAsync());
        // A refused save must leave the stored mobile number as it was.
        Assert.NotEqual("9111111111", Site.Form(await site.Get(Page))["txt_MobileNo"]);
    }

    [Fact]
    public async Task CountryChangeListsItsStates()
    {
        var (site, form) = await PostBackForm("E001", "ddl_Country");
        form["ddl_Country"] = "2";
        var states = Regex.Match(await (await site.Post(Page, form)).Content.ReadAsStringAsync(), "<select name=\"ddl_State\".*?</select>", RegexOptions.Singleline).Value;
        // Country 2 must list exactly its two states, sorted by title after the -Select- entry.
        Assert.Equal(new[] { "-Select-", "Abu Dhabi", "Dubai" }, Regex.Matches(states, ">([^<]+)</option>").Select(m => m.Groups[1].Value));
    }

    [Fact]
    public async Task CancelShowsSavedProfileAgain()
    {
        var (site, form) = await PostBackForm("E001", "btn_Cancel");
        form["txt_PhoneNo"] = "000";
        form["MaritalStatus"] = "rbtn_Single";
        var shown = Site.Form(await (await site.Post(Page, form)).Content.ReadAsStringAsync());
        // Both edits are dropped, and the page shows the stored phone number and marital status
        // again.
        Assert.Equal(("0484-2345678", "rbtn_Married"), (shown["txt_PhoneNo"], shown["MaritalStatus"]));
    }
}
