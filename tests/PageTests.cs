/*
 * End-to-end tests of the demo web form. PageHost starts the page once for the whole PageTests
 * class and stops it afterwards. Visitor acts as a browser with its own cookie session, and the
 * facts read the rendered HTML for the invoice shown, its fields and the effect of the navigator.
 * One fact instead builds the page object directly and inspects its DataSet after
 * InitializeComponent. The checks use regular expressions that depend on the exact markup ASP.NET
 * renders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// The page in its host: fastcgi-mono-server4 and nginx on free loopback ports, started by start.sh.
public class PageHost : IDisposable
{
    /// <summary>
    /// Found once, by walking up from the test output folder to the folder that holds start.sh;
    /// Bash runs its scripts there.
    /// </summary>
    public static readonly string Root = FindRoot();
    public readonly string Address;
    private readonly string run;

    public PageHost()
    {
        // Each port comes from binding port 0 on loopback and closing the listener again. The temp
        // folder named after the port is passed to start.sh here and later to its stop command.
        int port = FreePort(), fastcgiPort = FreePort();
        run = Path.Combine(Path.GetTempPath(), "dbwebcontrolsdemo-test-" + port);
        Bash("start.sh " + port + " " + fastcgiPort + " " + run, true);
        Address = "http://127.0.0.1:" + port + "/WebForm1.aspx";
        // Polls every 500 ms, up to 120 times or about a minute, until the page answers 200; if it
        // never does, the constructor still returns and the tests fail on their own requests.
        for (int i = 0; i < 120 && !Answers(); i++)
            System.Threading.Thread.Sleep(500);
    }

    public void Dispose()
    {
        Bash("start.sh stop " + run, false);
    }

    /// <summary>
    /// Any exception, such as a refused connection while the host is still starting, counts as not
    /// ready.
    /// </summary>
    private bool Answers()
    {
        try
        {
            using (var client = new HttpClient())
                return client.GetAsync(Address).Result.StatusCode == HttpStatusCode.OK;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static void Bash(string args, bool hostOnly)
    {
        var info = new ProcessStartInfo("bash", args) { WorkingDirectory = Root, UseShellExecute = false };
        // Only the start call gets HOST_ONLY=1; the stop call runs without it.
        if (hostOnly)
            info.EnvironmentVariables["HOST_ONLY"] = "1";
        Process.Start(info).WaitForExit();
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        // Trimming the trailing slash makes GetDirectoryName step to the parent, so "/x/bin/"
        // yields "/x".
        while (!File.Exists(Path.Combine(dir, "start.sh")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }
}

// A visitor: one session cookie, and postbacks that send back the page's own form fields.
public class Visitor
{
    /// <summary>
    /// The cookie container keeps the session cookie, so edits made by one Visitor stay in its
    /// session, while a new Visitor starts from fresh data.
    /// </summary>
    private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
    private readonly string address;
    public string Html;

    public Visitor(string address)
    {
        this.address = address;
        Html = client.GetStringAsync(address).Result;
    }

    public string Field(string pattern)
    {
        // Returns the first capture group of the first match, or an empty string when nothing
        // matches.
        return Regex.Match(Html, pattern).Groups[1].Value;
    }

    /// <summary>
    /// Rebuilds the form a browser would send: hidden and text inputs in either attribute order,
    /// with HTML entities decoded, plus the checked radio and the selected option of each list. The
    /// given name/value pairs then override these, so they must come in pairs.
    /// </summary>
    public string Post(params string[] nameValues)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input type=\"(?:hidden|text)\" (?:value=\"([^\"]*)\" .*?name=\"([^\"]+)\"|name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\")"))
            fields[m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value] = WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[1].Value : m.Groups[4].Value);
        foreach (Match m in Regex.Matches(Html, "type=\"radio\" name=\"([^\"]+)\" value=\"([^\"]*)\" checked"))
            fields[m.Groups[1].Value] = m.Groups[2].Value;
        foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>\\s*(?:<option value=\"[^\"]*\">[^<]*</option>\\s*)*<option selected=\"selected\" value=\"([^\"]*)\""))
            fields[m.Groups[1].Value] = m.Groups[2].Value;
        for (int i = 0; i < nameValues.Length; i += 2)
            fields[nameValues[i]] = nameValues[i + 1];
        // Html is replaced before the status check, so a failing postback still leaves its
        // response in Html.
        HttpResponseMessage response = client.PostAsync(address, new FormUrlEncodedContent(fields)).Result;
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return Html;
    }

    public string Navigate(string button)
    {
        // Posting the field DBWebNavigator1$Next with the value Next raises the Command of the
        // child button with that ID.
        return Post("DBWebNavigator1$" + button, button);
    }

    public string Sum()
    {
        return Field("value=\"([^\"]*)\"[^>]*name=\"DBWebTextBox1\"");
    }

    public string Invoice()
    {
        return Field("<span id=\"DBWebLabel1\">([^<]*)</span>");
    }
}

public class PageTests : IClassFixture<PageHost>
{
    private readonly PageHost host;

    public PageTests(PageHost host)
    {
        this.host = host;
    }

    [Fact]
    public void InitializeComponentFillsTheTablesFromTheDatabase()
    {
        // InitializeComponent and DataSet2 are private, so reflection reaches them without a host.
        var page = new WebForm1.TWebForm1();
        typeof(WebForm1.TWebForm1).GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);
        var data = (DataSet)typeof(WebForm1.TWebForm1).GetField("DataSet2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        Assert.Equal(3, data.Tables["NAKLS"].Rows.Count);
        Assert.Equal(typeof(double), data.Tables["NAKLS"].Columns["NSUM"].DataType);
        Assert.Equal(1250.5, data.Tables["NAKLS"].Rows[0]["NSUM"]);
        Assert.Equal(new DateTime(2004, 3, 15), data.Tables["NAKLS"].Rows[0]["NDATE"]);
        Assert.Equal("Purchase", data.Tables["TYPES"].Rows[0]["TNAME"]);
        var firms = data.Tables["FIRMS"].Rows;
        Assert.Equal(new object[] { "Alfa Books", "Meridian Paper", "Vostok Trading" }, new[] { firms[0]["FNAME"], firms[1]["FNAME"], firms[2]["FNAME"] });
    }

    [Fact]
    public void OpeningThePageShowsTheFirstInvoice()
    {
        var visitor = new Visitor(host.Address);
        Assert.Equal("1", visitor.Invoice());
        Assert.Contains("2004 March", visitor.Html);
        Assert.Matches("<td [^>]*background-color:Silver[^>]*><a [^>]*>15</a>", visitor.Html);
        Assert.Equal("1", visitor.Field("name=\"DBWebRadioButtonList1\" value=\"([^\"]*)\" checked"));
        Assert.Contains(">Purchase</label>", visitor.Html);
        Assert.Matches("<option selected=\"selected\" value=\"2\">Alfa Books</option>\\s*<option value=\"3\">Meridian Paper</option>\\s*<option value=\"1\">Vostok Trading</option>", visitor.Html);
        // The sum is shown with a comma as the decimal separator, so 1250.5 in the data appears as
        // 1250,5.
        Assert.Equal("1250,5", visitor.Sum());
        Assert.Equal("1000", visitor.Field("value=\"([^\"]*)\"[^>]*name=\"DBWebTextBox2\""));
        Assert.Contains("<span id=\"Label5\">Sum</span>", visitor.Html);
    }

    [Fact]
    public void TheNavigatorMovesThroughTheInvoices()
    {
        var visitor = new Visitor(host.Address);
        // Prior on the first row and Next on the last leave the row where it is.
        visitor.Navigate("Prior");
        Assert.Equal("1", visitor.Invoice());
        visitor.Navigate("Next");
        Assert.Equal("2", visitor.Invoice());
        Assert.Equal("830", visitor.Sum());
        visitor.Navigate("Last");
        Assert.Equal("3", visitor.Invoice());
        visitor.Navigate("Next");
        Assert.Equal("3", visitor.Invoice());
        visitor.Navigate("Prior");
        Assert.Equal("2", visitor.Invoice());
        visitor.Navigate("First");
        Assert.Equal("1", visitor.Invoice());
    }

    [Fact]
    public void EditsStayInTheVisitorsDataAcrossPostbacks()
    {
        // Each post names the changed control in __EVENTTARGET. After moving to row 2 and back,
        // every edit is still shown, yet a new Visitor still sees 1250,5, so the edits live only
        // in this session.
        var visitor = new Visitor(host.Address);
        visitor.Post("__EVENTTARGET", "DBWebTextBox1", "DBWebTextBox1", "99,25");
        visitor.Post("__EVENTTARGET", "DBWebRadioButtonList1_2", "DBWebRadioButtonList1", "3");
        visitor.Post("__EVENTTARGET", "DBWebDropDownList1", "DBWebDropDownList1", "1");
        visitor.Post("__EVENTTARGET", "DBWebCalendar1", "__EVENTARGUMENT", "1540");
        visitor.Navigate("Next");
        Assert.Equal("2", visitor.Invoice());
        visitor.Navigate("First");
        Assert.Equal("99,25", visitor.Sum());
        Assert.Equal("3", visitor.Field("name=\"DBWebRadioButtonList1\" value=\"([^\"]*)\" checked"));
        Assert.Equal("1", visitor.Field("<option selected=\"selected\" value=\"([^\"]*)\""));
        Assert.Contains("2004 March", visitor.Html);
        Assert.Matches("<td [^>]*background-color:Silver[^>]*><a [^>]*>20</a>", visitor.Html);
        Assert.Equal("1250,5", new Visitor(host.Address).Sum());
    }

    [Fact]
    public void AValueTheDataRefusesIsShownInTheErrorBox()
    {
        var visitor = new Visitor(host.Address);
        visitor.Post("__EVENTTARGET", "DBWebTextBox1", "DBWebTextBox1", "abc");
        // "color:Black;" is removed so the style match does not depend on it, and the next line
        // checks that it was there; the refused "abc" leaves the sum at 1250,5.
        Assert.Matches("<div style=\"[^\"]*background-color:Azure;border-color:Red;[^\"]*\">[^<]*<p>NSUM: [^<]+</p>", visitor.Html.Replace("color:Black;", ""));
        Assert.Contains("color:Black", visitor.Html);
        Assert.Equal("1250,5", visitor.Sum());
    }
}
