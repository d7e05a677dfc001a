/*
 * Builds a spreadsheet report card for the students listed in the comma-separated rollno query
 * value. Page_Load calls bindstudentmark once per roll number. The first call sets up a
 * four-column header through a shared flag, and each call appends that student's subject marks
 * below the rows of earlier students. An exception while binding a student is written to the error
 * label and shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DravanoDataAccess;

public partial class ReportCardMatric_IX_And_X_ : System.Web.UI.Page
{
    DAccess2 d2 = new DAccess2();
    /// <summary>
    /// Makes the header setup run only for the first student bound in this request.
    /// </summary>
    bool booleanheaderformat1 = true;

    protected void Page_Load(object sender, EventArgs e)
    {
        // For "101,102" there are two calls in that order, so 101's block comes first.
        foreach (string rollno in Request.QueryString["rollno"].Split(','))
        {
            bindstudentmark(rollno);
        }
    }

    #region Binding text file values to report card

    public void bindstudentmark(string rollno)
    {

        try
        {
            if (booleanheaderformat1)
            {
                bindheaderformat1();
                // The flag is cleared only after the header setup succeeds, so a failed attempt is
                // retried for the next roll number.
                booleanheaderformat1 = false;
            }
            bindvaluesformat1(rollno);
        }
        catch(Exception e)
        {
            lblerrormsg.Text = Convert.ToString(e);
            lblerrormsg.Visible = true;
        }
        
    }

    public void bindheaderformat1()
    {
        lblheading.Text = "Report Card - Matric IX and X";
        FpSpread1.Sheets[0].RowHeader.Visible = false;
        FpSpread1.Sheets[0].ColumnCount = 4;
        FpSpread1.Sheets[0].ColumnHeader.Cells[0, 0].Text = "Roll No";
        FpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Name";
        FpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Subject";
        FpSpread1.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Marks";
    }

    public void bindvaluesformat1(string rollno)
    {
        System.Collections.Hashtable hat = new System.Collections.Hashtable();
        hat.Add("@rollno", rollno);
        DataSet dsstudent = d2.select_method("select Roll_No,Stud_Name,user_code from Registration where Roll_No=@rollno", hat, "Text");
        // Only the first matching registration row is used.
        DataRow student = dsstudent.Tables[0].Rows[0];
        DataSet dsmarks = d2.select_method_wo_parameter("select s.subject_name,m.marks_obtained from Mark_Entry m,subject s where m.Subject_No=s.Subject_No and m.user_code='" + student["user_code"] + "' order by s.subject_name", "Text");
        // New rows start after the existing ones, which stacks each student's block under earlier
        // students.
        int firstrow = FpSpread1.Sheets[0].RowCount;
        // Reserves at least one row so the roll number and name still appear when there are no
        // marks. Three marks give three rows, and none gives one.
        int rows = Math.Max(1, dsmarks.Tables[0].Rows.Count);
        FpSpread1.Sheets[0].RowCount += rows;
        FpSpread1.Sheets[0].Cells[firstrow, 0].Text = Convert.ToString(student["Roll_No"]);
        FpSpread1.Sheets[0].Cells[firstrow, 1].Text = Convert.ToString(student["Stud_Name"]);
        // Merges the roll number and name cells down the student's whole block.
        FpSpread1.Sheets[0].SpanModel.Add(firstrow, 0, rows, 1);
        FpSpread1.Sheets[0].SpanModel.Add(firstrow, 1, rows, 1);
        for (int row = 0; row < dsmarks.Tables[0].Rows.Count; row++)
        {
            FpSpread1.Sheets[0].Cells[firstrow + row, 2].Text = Convert.ToString(dsmarks.Tables[0].Rows[row]["subject_name"]);
            FpSpread1.Sheets[0].Cells[firstrow + row, 3].Text = Convert.ToString(dsmarks.Tables[0].Rows[row]["marks_obtained"]);
            FpSpread1.Sheets[0].Cells[firstrow + row, 3].HorizontalAlign = HorizontalAlign.Center;
        }
    }
    #endregion
}
