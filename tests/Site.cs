using System.Net;
using System.Text.RegularExpressions;

namespace TAProj.Tests;

// A browser-like client of the running site at SITE_URL: keeps its cookies, reads and posts back Web Forms.
public class Site
{
    /// <summary>
    /// SITE_URL overrides the default. Keep the trailing slash so that relative paths append to it.
    /// </summary>
    static readonly Uri BaseUrl = new(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");

    /// <summary>
    /// Redirects are not followed, so tests can check 302 responses and their Location.
    /// </summary>
    public HttpClient Client { get; } = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = BaseUrl };

    public static async Task<Site> SignIn(string employeeCode)
    {
        var site = new Site();
        var form = Form(await site.Get("stubs/SignIn.aspx"));
        form["txt_EmpCode"] = employeeCode;
        form["btn_SignIn"] = "Sign in";
        // A successful sign-in answers with a redirect.
        Assert.Equal(HttpStatusCode.Found, (await site.Post("stubs/SignIn.aspx", form)).StatusCode);
        return site;
    }

    public Task<string> Get(string path) => Client.GetStringAsync(path);

    // Posts the form as a browser does, with a file for fu_proofDoc when one is given.
    public Task<HttpResponseMessage> Post(string path, Dictionary<string, string> form, string? fileName = null, byte[]? file = null)
    {
        var content = new MultipartFormDataContent();
        foreach (var (name, value) in form)
            content.Add(new StringContent(value), name);
        if (fileName != null)
            content.Add(new ByteArrayContent(file!), "fu_proofDoc", fileName);
        return Client.PostAsync(path, content);
    }

    // What a browser would post from the page: inputs (checked radios only) and each list's selected value.
    public static Dictionary<string, string> Form(string html)
    {
        var form = new Dictionary<string, string>();
        // Only self-closing input tags are read.
        foreach (Match input in Regex.Matches(html, "<input ([^>]*)/>"))
        {
            var attributes = Regex.Matches(input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value));
            var type = attributes.GetValueOrDefault("type");
            // Buttons are left out so that only __EVENTTARGET or a field set by the test raises an
            // event. Unchecked radios are left out, as a browser does.
            if (type is "submit" or "file" || (type == "radio" && !attributes.ContainsKey("checked")))
                continue;
            form[attributes["name"]] = attributes.GetValueOrDefault("value", "");
        }
        foreach (Match select in Regex.Matches(html, "<select name=\"(\\w+)\".*?</select>", RegexOptions.Singleline))
        {
            // Falls back to the first option when none is selected, as a browser does. Both
            // patterns rely on this exact attribute order.
            var option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!option.Success)
                option = Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
            form[select.Groups[1].Value] = option.Groups[1].Value;
        }
        return form;
    }
}
