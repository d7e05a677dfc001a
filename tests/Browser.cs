using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

/// <summary>
/// Posts a Web Forms page back as a browser does: the hidden fields, the ticked boxes, the chosen
/// options and the text of the page it was given, with the changes a test makes.
/// </summary>
public class Browser
{
    /// <summary>
    /// Name prefix of the controls inside the master page's MainContent placeholder.
    /// </summary>
    public const string Main = "ctl00$MainContent$";
    /// <summary>
    /// The SITE environment variable points the tests at another server.
    /// </summary>
    static readonly string Site = Environment.GetEnvironmentVariable("SITE") ?? "http://127.0.0.1:8080/";
    /// <summary>
    /// The cookie container keeps the sign-in session between the requests of one Browser.
    /// </summary>
    readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };

    public HttpResponseMessage Response { get; private set; }
    public string Path { get; private set; }

    public async Task<string> Get(string path)
    {
        Path = path;
        Response = await client.GetAsync(path);
        return await Response.Content.ReadAsStringAsync();
    }

    /// <summary>Signs in through the sign-in stand-in and returns the Department Performance page.</summary>
    public async Task<string> SignIn()
    {
        string page = await Get("Default.aspx");
        page = await Post(page, new Dictionary<string, string> { ["txtusercode"] = "1", ["txtcollegecode"] = "13", ["btnLogin"] = "Sign in" });
        // The page comes back from Default.aspx, so later posts are sent to the Department
        // Performance page's path.
        Path = "MarkMod/Department_performance.aspx";
        return page;
    }

    /// <summary>A postback from the control named (its short ID on the Department Performance page).</summary>
    public Task<string> PostBack(string page, string control, string value = null)
    {
        var changes = new Dictionary<string, string> { ["__EVENTTARGET"] = Main + control };
        if (value != null)
            changes[Main + control] = value;
        return Post(page, changes);
    }

    public Task<string> Click(string page, string button, string text)
    {
        return Post(page, new Dictionary<string, string> { [Main + button] = text });
    }

    public async Task<string> Post(string page, Dictionary<string, string> changes)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
        {
            string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
            // Submit buttons are left out, since only the clicked one is sent. Boxes and radios
            // are sent only when checked, as "on" when they have no value.
            if (name != null && type != "submit" && ((type != "checkbox" && type != "radio") || input.Value.Contains("checked=")))
                form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? (type == "text" ? "" : "on"));
        }
        foreach (Match select in Regex.Matches(page, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
        {
            // Only an option written in exactly this attribute order is recognised. A select with
            // none chosen is not sent.
            Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (option.Success)
                form[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
        }
        foreach (var change in changes)
            form[change.Key] = change.Value;
        Response = await client.PostAsync(Path, new FormUrlEncodedContent(form));
        return await Response.Content.ReadAsStringAsync();
    }

    static string Attribute(string tag, string name)
    {
        // The leading space keeps "name" from matching inside a longer attribute name.
        Match value = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return value.Success ? value.Groups[1].Value : null;
    }
}
