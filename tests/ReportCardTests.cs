/*
 * Requests the report card page with a comma-separated rollno list and checks the rendered grid.
 * The page must show one header row, a spanned roll number and name for each student, and the
 * error text when a roll number has no student.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>ReportCardMatric_IX_And_X_.aspx on tests/data.sql.</summary>
public class ReportCardTests
{
    readonly Browser browser = new Browser();

    [Fact]
    public async Task The_report_card_shows_one_header_and_the_marks_of_each_student_named()
    {
        string page = await browser.Get("ReportCardMatric_IX_And_X_.aspx?rollno=1001,1002,IX'A-03");

        Assert.Single(Regex.Matches(page, "<th>Roll No</th><th>Name</th><th>Subject</th><th>Marks</th>"));
        // Roll number and name are spanned over two rows of the grid and written once, ahead of
        // the first subject's row.
        Assert.Matches("rowspan=\"2\" colspan=\"1\">1001</td><td rowspan=\"2\" colspan=\"1\">Anitha</td><td>Data Structures</td><td style=\"text-align:center;\">78.00</td>", page);
        Assert.Matches(">1002</td>.*>Balu</td>.*>Mechanics</td><td[^>]*>45.00</td>", page);
        // The apostrophe in the roll number comes back HTML-encoded, as HttpUtility.HtmlEncode
        // writes it.
        Assert.Contains(">IX&#39;A-03</td>", page);
        Assert.DoesNotContain("Exception", page);
    }

    [Fact]
    public async Task A_roll_number_with_no_student_shows_the_error_and_the_others_still_bind()
    {
        string page = await browser.Get("ReportCardMatric_IX_And_X_.aspx?rollno=9999,1002");

        // ADO.NET gives this message when row 0 of an empty table is read, and the page shows it
        // while binding the other roll numbers.
        Assert.Contains("There is no row at position 0.", page);
        Assert.Contains(">Balu</td>", page);
    }
}
