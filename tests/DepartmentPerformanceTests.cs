/*
 * Drives the Department Performance page over HTTP, the way a user would. Each test signs in
 * through Browser, posts back the controls it changes, and checks the returned HTML for the rows
 * of tests/data.sql. Go chains the usual sequence of sign-in, department ticks, test choice and
 * the Go click. Grid cuts the spread's table out of a page, so that text assertions can't match
 * elsewhere on the page.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>MarkMod/Department_performance.aspx, over HTTP through the sign-in page, on tests/data.sql.</summary>
public class DepartmentPerformanceTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own Browser and cookie
    /// session.
    /// </summary>
    readonly Browser browser = new Browser();

    static string Grid(string page)
    {
        // Singleline lets .*? cross line breaks, and the lazy match stops at the first </table>,
        // which is the end of the grid's single table.
        return Regex.Match(page, "<table id=\"ctl00_MainContent_FpSpread1\".*?</table>", RegexOptions.Singleline).Value;
    }

    /// <summary>Signs in, ticks the departments (all when none is named), chooses Cycle Test 1 and clicks Go.</summary>
    async Task<string> Go(string department = null)
    {
        string page = await browser.SignIn();
        // Check box list items post as cblDepartment$index: Physics is item 1, and any other name
        // is item 0.
        page = department == null ? await browser.PostBack(page, "cbdegree", "on")
            : await browser.PostBack(page, "cblDepartment$" + (department == "Physics" ? 1 : 0), department);
        page = await browser.PostBack(page, "ddlTest", "1");
        return await browser.Click(page, "btnGo", "Go");
    }

    [Fact]
    public async Task Signing_in_opens_the_page_with_the_tests_and_the_departments_of_the_users_rights_in_the_college()
    {
        string page = await browser.SignIn();

        Assert.Contains(">Cycle Test 1</option>", page);
        Assert.Contains(">Model Exam</option>", page);
        Assert.Contains(">Computer Science</label>", page);
        Assert.Contains(">Physics</label>", page);
        Assert.DoesNotContain("Chemistry", page);
        Assert.Contains("id=\"ctl00_MainContent_btnGo\"", page);
    }

    [Fact]
    public async Task Select_all_ticks_every_department()
    {
        string page = await browser.PostBack(await browser.SignIn(), "cbdegree", "on");

        Assert.Matches("checked=\"checked\"[^>]*value=\"Computer Science\"", page);
        Assert.Matches("checked=\"checked\"[^>]*value=\"Physics\"", page);
    }

    [Fact]
    public async Task Go_lists_a_row_for_each_mark_entry_of_the_students_and_forms_of_the_department_or_shows_its_error()
    {
        string all = Grid(await Go());
        Assert.Contains("<th>S.No</th><th>Subjectname</th><th>Present%</th><th>Absence%</th>", all);
        // With every department ticked, the serial numbers reach 2 but not 3, which means exactly
        // two mark rows.
        Assert.Contains(">2</td>", all);
        Assert.DoesNotContain(">3</td>", all);
        Assert.Matches(">(Data Structures|Mechanics)</td>", all);

        // A new instance gives this run a fresh Browser, so the Physics choice doesn't follow the
        // all-departments session above.
        string physics = Grid(await new DepartmentPerformanceTests().Go("Physics"));
        Assert.Contains(">1</td>", physics);
        Assert.DoesNotContain(">2</td>", physics);

        Browser other = new Browser();
        // Here no department is ticked before Go, and the error label must then carry some text.
        string none = await other.Click(await other.PostBack(await other.SignIn(), "ddlTest", "1"), "btnGo", "Go");
        Assert.Matches("id=\"ctl00_MainContent_lblerr\"[^>]*>[^<]+<", none);
    }

    [Fact]
    public async Task Choosing_a_test_shows_the_choices_for_it_or_says_that_its_feedback_is_not_given()
    {
        string page = await browser.PostBack(await browser.PostBack(await browser.SignIn(), "cbdegree", "on"), "ddlTest", "1");
        Assert.Contains("ctl00_MainContent_divMainContent", page);
        Assert.DoesNotContain("Feedback Not Given Yet", page);

        // Test 2 has no feedback in the data, so choosing it swaps the choices for the notice.
        page = await browser.PostBack(page, "ddlTest", "2");
        Assert.Contains("****All The Member's Feedback Not Given Yet.", page);
    }

    [Fact]
    public async Task Print_shows_the_college_the_report_line_the_date_and_the_grid()
    {
        string page = await browser.Click(await Go(), "BtnPrint", "Print");

        Assert.Contains(">Dravano College of Arts</span>", page);
        Assert.Contains("Degree Report Department_Performance-Cycle Test 1", page);
        Assert.Contains("Degree :Cycle Test 1  Batch:Cycle Test 1", page);
        Assert.Matches(@"lblDate"">\d\d/\d\d/\d{4}<", page);
        // The grid's header appears twice: once in the page and once in the copy that the print
        // view renders into its literal.
        Assert.Equal(2, Regex.Matches(page, "<th>S.No</th>").Count);
    }

    [Fact]
    public async Task Export_sends_the_grid_as_an_excel_file_named_from_the_report_name_or_asks_for_the_name()
    {
        string page = await Go();
        // Both fields go in one post, so the report name is present when the export button fires.
        // Click would set only the button.
        string excel = await browser.Post(page, new() { [Browser.Main + "txtexcelname"] = "dept", [Browser.Main + "btnExcel"] = "Export To Excel" });
        Assert.Equal("application/vnd.ms-excel", browser.Response.Content.Headers.ContentType.MediaType);
        // Headers are joined because GetValues may return more than one Content-Disposition value.
        Assert.Contains("filename=dept.xls", string.Join(";", browser.Response.Content.Headers.GetValues("Content-Disposition")));
        Assert.StartsWith("<table", excel.Trim());
        Assert.Matches(">(Data Structures|Mechanics)</td>", excel);

        // This post reuses the Go page, whose report name box was never filled, so the page asks
        // for the name.
        page = await browser.Click(page, "btnExcel", "Export To Excel");
        Assert.Contains("Please Enter Your Report Name", page);
    }

    [Fact]
    public async Task Changing_the_college_after_choosing_a_test_binds_its_departments()
    {
        string page = await browser.PostBack(await browser.PostBack(await browser.SignIn(), "ddlTest", "1"), "ddlcollege", "14");

        Assert.Contains(">Chemistry</label>", page);
        Assert.DoesNotContain(">Physics</label>", page);
        Assert.Contains(">Cycle Test 1</option>", page);
    }
}
