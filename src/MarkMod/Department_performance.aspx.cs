/*
 * Builds a department performance report from feedback and mark-entry tables, along with print and
 * Excel export. On first load the page fills the college, department and test lists, and
 * BindcollegeSetting stores the college and group codes in ViewState. BindStudentList turns the
 * checked departments into a quoted list of user codes kept in Session. Choosing a test runs
 * settingsForGraph, which stores the category, exam, batch, month and year in Session.
 * btnGo_Click1 reads all of those Session values to fill FpSpread1, so a test must be chosen
 * before Go. The print and Excel handlers both render that grid.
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
using DravanoDataAccess;
using System.Drawing;
using Gios.Pdf;
using System.Data.SqlClient;

public partial class Department_performance : System.Web.UI.Page
{
    #region

    /// <summary>
    /// One shared data-access object; the da property returns this same instance, so calls through
    /// d2 and da reach one object.
    /// </summary>
    DAccess2 d2 = new DAccess2();
    DAccess2 da { get { return d2; } }
    DataSet ds = new DataSet();
    DataSet ds1 = new DataSet();
    DataSet dsTest = new DataSet();
    DataSet dsFromDate = new DataSet();
    DataSet dsToDate = new DataSet();
    DataSet dsUser = new DataSet();
    DataSet dsMonthName = new DataSet();
    DataSet dsdays = new DataSet();
    Hashtable Hat = new Hashtable();
    Hashtable hat_degree = new System.Collections.Hashtable();
    hrdaccess hr = new hrdaccess();
    string GroupUser = "";
    /// <summary>
    /// These are plain fields, so they are recreated on every request. Page_Load sets collegecode
    /// again each time, and BindcollegeSetting copies both values into ViewState so later postbacks
    /// can read them.
    /// </summary>
    int selectedindex = 0, collegecode = 0, grpcode = 0;

    HostBuffer Host = new HostBuffer();
    /// <summary>
    /// Kept in ViewState so it survives postbacks; Convert.ToString turns a missing entry into an
    /// empty string, not null.
    /// </summary>
    string usercode { get { return Convert.ToString(ViewState["usercode"]); } set { ViewState["usercode"] = value; } }
    string ll_home_value = "";
    TableItemStyle style = new TableItemStyle();
    /// <summary>
    /// A text cell type that btnGo_Click1 assigns to grid column 2.
    /// </summary>
    FarPoint.Web.Spread.TextCellType Cell = new FarPoint.Web.Spread.TextCellType();


    #endregion
    #region---
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so collegecode starts from the master-value
        // lookup. On first load, Session["collegecode"] then replaces it.
        collegecode = Convert.ToInt32(GetCorrespondingKey("CollegeCode", "Padmin"));

        // The print control's settings are loaded on each request, before any handler can call
        // loadspreaddetails on it.
        Printcontrol.loadsettings();
        if (!IsPostBack)
        {
            Session["PageName"] = this.Request.Url.ToString();

            // Each registration row becomes a college item. The list is hidden below, but
            // BindcollegeSetting and settingsForGraph still read its selected value, which is the
            // first item by default.
            string sqlquery = "select * from registration";
            DataSet ds = d2.select_method_wo_parameter(sqlquery, "Text");
            ddlcollege.DataSource = ds;
            ddlcollege.DataTextField = "Institution_Name";
            ddlcollege.DataValueField = "college_code";
            ddlcollege.DataBind();


            // Session["usercode"] and Session["collegecode"] must already be set; a missing entry
            // makes ToString throw here.
            usercode = Session["usercode"].ToString();
            collegecode = Convert.ToInt32(Session["collegecode"].ToString());
            ddlcollege.Visible = false;
            // Must run before any test is chosen, because it writes the ViewState CollegeCode and
            // GrpCode values that settingsForGraph later puts into its query.
            BindcollegeSetting();

            bindtest();
        }
    }
    protected void ddlcollege_SelectedIndexChanged(object sender, EventArgs e)
    {

        usercode = Session["usercode"].ToString();
        // On a college change the code comes from the dropdown rather than Session, and both lists
        // are rebuilt for that college.
        collegecode = Convert.ToInt32(ddlcollege.SelectedItem.Value);
        BindcollegeSetting();

        bindtest();

    }

    protected void btnGo_Click1(object sender, EventArgs e)
    {
        #region---
        try
        {
            FpSpread1.Sheets[0].SheetName = " ";
            FpSpread1.Visible = false;
            string query = "";
            // The query is built only when a test is selected.
            if (ddlTest.Text != "")
            {
                // Every filter after the joins comes from Session: the user list from
                // BindStudentList and the category, exam, batch, month and year from
                // settingsForGraph. FormNoSubjectno joins user code, form number, subject number
                // and entry code with hyphens; for example 12, 3, 45 and 7 give "12-3-45-7".
                query = "select DFAI.halforfull,DFA.subject_no,sm.subject_name,Stud_Type,sm.subjecttype, s.subject,DFAI.Form_No,sm.Subject_Code,CONVERT(varchar(30), DFAI.user_code)+'-'+ CONVERT(varchar(30),DFAI.Form_No)+'-'+ CONVERT(varchar(30), M.subject_no)+'-'+ CONVERT(varchar(30), DFAI.Entry_Code) AS FormNoSubjectno from Feedback_Form_Builder BD,Feedback_Category FB,Feedback_Form_Assign_Semster FAG,Feedback_Form_Assign DFA ,Feedback_Form_Assign_Users_Indivitual DFAI,Mark_Entry M,subject S,Exam_type E,Registration R,Sub_sem SU ,Subject_Configuration SC,Subjecttype sm where R.Batch_Year=DFA.batch and FB.Category_Code=FAG.Category_Code and FAG.Category_Code=DFA.Category_Code and FAG.Batchyear=DFA.batch and FAG.Semester=DFA.Semester  and DFA.Category_Code=DFAI.Category_Code and BD.Category_Code=DFA.Category_Code and E.Exam_Code=Feedback_Category_Code and E.Exam_Month=MONTH(CONVERT(DATETIME,datefrom,103))  and E.Exam_Year=YEAR(CONVERT(DATETIME,DFA.datefrom,103))  and DFA.user_code=DFAI.user_code and DFA.user_code=M.user_code and DFA.form_no=DFAI.Form_No  and M.Form_Code=DFA.Form_No and S.Exam_Code=E.Exam_Code and M.Subject_No=S.Subject_No and ControlType  <>'5' and sm.Subject_Code=SU.Subject_Code and M.Subject_No=SU.Subject_No and Sub_ContinueSem<>'-1' and s.syll_code=SC.Syll_code and sm.Subject_no=SC.Subject_no and FAG.semester=SC.Semester and SC.Semester=SU.semester and SC.subType_no= sm.subType_no and IncludeforResult<>'0' and re_registration<>'1'   and DFAI.user_code in (" + Session["userlist_for_graph"] + ") and BD.Category_Code='" + Session["FormCategory"] + "' and E.Exam_Code='" + Session["ExamName"] + "' and R.Batch_Year='" + Session["batch"] + "' and M.Exam_Month='" + Session["Exam_Month"] + "' and M.Exam_year ='" + Session["Exam_Year"] + "' ";
            }
            DataSet dset = da.select_method_wo_parameter(query, "Text");

            FpSpread1.Visible = false;

            // The grid is reset and shown only when rows come back; otherwise it stays hidden from
            // the step above.
            if (dset.Tables.Count > 0 && dset.Tables[0].Rows.Count > 0)
            {
                btnsave.Enabled = true;
                btnPrintMaster.Enabled = true;
                FpSpread1.Visible = true;
                FSet.Visible = true;
                FpSpread1.Sheets[0].RowCount = 0;
                FpSpread1.Sheets[0].ColumnCount = 0;
                FpSpread1.CommandBar.Visible = false;
                FpSpread1.Sheets[0].SheetCorner.ColumnCount = 0;

                style.ForeColor = System.Drawing.Color.White;
                style.Font.Bold = true;
                style.Font.Name = "Book Antiqua";
                style.Font.Size = FontUnit.Medium;
                style.HorizontalAlign = HorizontalAlign.Center;
                style.VerticalAlign = VerticalAlign.Middle;
                FpSpread1.Width = 400;
                FpSpread1.Height = 400;
                // The grid starts with no columns (reset above), so adding four leaves exactly
                // four header cells to label.
                FpSpread1.Sheets[0].ColumnCount += 4;
                FpSpread1.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";
                FpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Subjectname";
                FpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Present%";
                FpSpread1.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Absence%";

                // Each span starts at the given row and column and covers one row and two columns,
                // so columns 0 and 1 are merged in rows 0 and 1.
                FpSpread1.Sheets[0].SpanModel.Add(0, 0, 1, 2);
                FpSpread1.Sheets[0].SpanModel.Add(1, 0, 1, 2);
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).Font.Bold = true;
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).Font.Name = "Book Antiqua";
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).Font.Size = FontUnit.Medium;
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).ForeColor = System.Drawing.Color.White;
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).HorizontalAlign = HorizontalAlign.Center;
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(0).BackColor = System.Drawing.Color.GhostWhite;
                FpSpread1.Sheets[0].ColumnHeader.Rows.Get(1).BackColor = System.Drawing.Color.GhostWhite;
                // Row 0 stays blank. Each match adds a row for its data and then one more, so the
                // first subject lands in row 1 and the second in row 3.
                FpSpread1.Sheets[0].RowCount = 1;
                int sno = 0;
                string Acess_Degree = GetCorrespondingKey("dashPublic", "Padmin");

                for (int row = 0; row < dset.Tables[0].Rows.Count; row++)
                {
                    // This key is the four-part value built by the main query for this row.
                    var Reg = dset.Tables[0].Rows[row]["FormNoSubjectno"].ToString();
                    // When no department is checked, BindStudentList stores an empty list, so this
                    // check skips every row and the grid gets no data rows.
                    if (Convert.ToString(Session["userlist_for_graph"]) != "")
                    {

                        // Runs one extra query for each result row. It looks for Mark_Entry rows
                        // whose user-subject-entry key equals Reg, with the same Session filters.
                        string topper_useful = "select CONVERT(varchar(30), DFAI.user_code)+'-'+ CONVERT(varchar(30), A.subject_no) + '-'+ CONVERT(varchar(30), DFAI.Entry_Code) AS FormNoSubjectno from Mark_Entry M,Feedback_Form_Assign A,Feedback_Form_Assign_Users_Indivitual DFAI where A.Form_no=M.Form_Code and A.user_code=M.user_code and DFAI.user_code=M.user_code and DFAI.Form_No=A.Form_no and  DFAI.user_code in (" + Session["userlist_for_graph"] + ") and A.Category_Code='" + Session["FormCategory"] + "' and Exam_Code='" + Session["ExamName"] + "' and batch='" + Session["batch"] + "' and Exam_Month='" + Session["Exam_Month"] + "' and Exam_year ='" + Session["Exam_Year"] + "' and CONVERT(varchar(30), DFAI.user_code)+'-'+ CONVERT(varchar(30), A.subject_no) + '-'+ CONVERT(varchar(30), DFAI.Entry_Code)='" + Reg + "' ";
                        DataSet dsTopperStudents = d2.select_method_wo_parameter(topper_useful, "Text");

                        // A subject is listed only when that lookup returns at least one row. sno
                        // counts listed subjects, not result rows.
                        if (dsTopperStudents.Tables[0].Rows.Count > 0)
                        {
                            sno++;
                            FpSpread1.Sheets[0].RowCount++;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].Text = sno.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 0].Font.Bold = false;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 1].Text = dset.Tables[0].Rows[row]["Subject_Name"].ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 1, 1].Font.Bold = false;
                            FpSpread1.Sheets[0].RowHeader.Visible = false;
                            FpSpread1.Sheets[0].Columns[2].CellType = Cell;
                            FpSpread1.Sheets[0].RowCount++;
                        }
                    }
                }
                // Setting the page size to the row count shows every row on a single page.
                FpSpread1.Sheets[0].PageSize = FpSpread1.Sheets[0].Rows.Count;
            }

        }
        catch (Exception ex)
        {
            // Any failure in building the report is shown in lblerr instead of reaching the user
            // as an error page.
            lblerr.Text = ex.Message;
            lblerr.Visible = true;
        }
        #endregion
    }

    protected void btnprintmaster_Click(object sender, EventArgs e)
    {
        try
        {
            string pagename = "Timmetable_Analysis.aspx";
            string degreedetails = "Degree Report ";

            // Both parts of this caption take the selected test's text.
            string batc = "Degree :" + ddlTest.SelectedItem.Text + "  Batch:" + ddlTest.SelectedItem.Text;

            // Passes the grid as it was last filled, so Go should have run first or the printout
            // is empty.
            Printcontrol.loadspreaddetails(FpSpread1, pagename, batc);
            Printcontrol.Visible = true;

            Hat.Clear();
            // These entries become the report header lines, passed in under the "HeaderString" key
            // below.
            Hat.Add("Clg", ddlcollege.SelectedItem.Text);
            Hat.Add("Degreedetails", "Department_Performance-" + ddlTest.SelectedItem.Text);
            Hat.Add("StudentWise Failure Mark ", "StudentWise Failure Mark ");
            Hashtable hatPrintInfo = new Hashtable();
            hatPrintInfo.Add("HeaderString", Hat);
            hatPrintInfo.Add("GridView", FpSpread1);
            hatPrintInfo.Add("DegreeDetails", degreedetails);
            // The print date is today in day/month/year form.
            hatPrintInfo.Add("DateValue", DateTime.Now.Date.ToString("dd/MM/yyyy"));
            hatPrintInfo.Add("IsTranspose", "1");
            hatPrintInfo.Add("FromPage", "MarkMod;;Timmetable_Analysis.aspx");
            // Host receives the whole hashtable, with the header values, the grid itself and
            // layout flags such as IsTranspose.
            Host.LoadWithMasterPagePrintContentInfo(hatPrintInfo);
            Printcontrol.ShowSetting = false;
        }


        catch
        {

        }
    }



    protected void bindtest()
    {
        // Clearing first keeps the list from duplicating, since both Page_Load and a college
        // change call this method.
        this.ddlTest.Items.Clear();

        // Each test is one distinct code/name pair from Category_Exam; the name is shown and the
        // code is the item value.
        dsTest = da.select_method_wo_parameter("select Distinct Feedback_Category_Code,Feedback_Category_Name from Category_Exam ", "Text");
        if (dsTest.Tables[0].Rows.Count > 0)
        {
            for (int i = 0; i < dsTest.Tables[0].Rows.Count; i++)
            {
                ddlTest.Items.Add(new ListItem(dsTest.Tables[0].Rows[i]["Feedback_Category_Name"].ToString(), dsTest.Tables[0].Rows[i]["Feedback_Category_Code"].ToString()));
            }
        }


        // Selects the second entry, so the query must return at least two tests for this
        // assignment to succeed.
        ddlTest.SelectedIndex = 1;
    }
    #endregion


    /// <summary>
    /// Settings For Graph
    /// </summary>
    public void settingsForGraph()
    {
        try
        {
            // Both buttons start disabled here; btnGo_Click1 enables them again only when its
            // query returns rows.
            btnsave.Enabled = false;
            btnPrintMaster.Enabled = false;

            // The rest of the method runs only when the college's configured reporting type names
            // this page.
            string Graph1name = d2.GetFunction("select Reporting_Type from Frame_Reporting where settings_name='Dash-Board Public' and setting_type=4 and college_code=" + ddlcollege.SelectedItem.Value + "");
            if (Graph1name == "Department_performance")
            {
                // Selecting a test starts the Session values and UI below afresh for that test.
                hat_degree.Clear();
                Session["FormCategory"] = ddlTest.SelectedItem.Value;

                string Format_Code = d2.GetFunction("Select Format_Code from Feedback_Form_Assign_Semster Fa,Category_Exam Ed Where Fa.Category_Code=Ed.Feedback_Category_Code and ed.Feedback_Category_Code='" + Session["FormCategory"] + "'");
                // A format code of "0" is reported as feedback not yet given, and no other Session
                // values are set.
                if (Format_Code == "0")
                {
                    lblerr.Text = "****All The Member's Feedback Not Given Yet.";
                    lblerr.Visible = true;
                }
                else
                {
                    // ExamName and FormCategory both take the selected test's value.
                    Session["ExamName"] = ddlTest.SelectedItem.Value;
                    // ddldepartment's values are department names, so "batch" holds a department
                    // name here.
                    Session["batch"] = ddldepartment.SelectedItem.Value;
                    // The master code found for the test's name under "Part_Type" is used as the
                    // exam criteria number.
                    string month = GetCorrespondingKey(ddlTest.SelectedItem.Text, "Part_Type");
                    string queryt = "select E.Exam_year,E.Exam_month from Exam_type e,Exmtt em where e.exam_code=em.exam_code and e.criteria_no=" + month + "";
                    DataSet ds = da.select_method_wo_parameter(queryt, "Text");
                    // Only the first matching row is used. When no row matches, the earlier
                    // Exam_Month and Exam_Year stay in Session.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        Session["Exam_Month"] = ds.Tables[0].Rows[0]["Exam_month"].ToString();
                        Session["Exam_Year"] = ds.Tables[0].Rows[0]["Exam_year"].ToString();
                    }

                    // The college and group codes come from ViewState, where BindcollegeSetting
                    // stored them on an earlier request.
                    string query = "select * from UserSettings where Application_Code in (select Application_Code from Application where College_code in (" + ViewState["CollegeCode"] + ") and HeaderIDName='subject' AND FormCode ='" + Session["FormCategory"] + "' AND MARK_EXAM ='" + Session["ExamName"] + "' AND Batch ='" + Session["batch"] + "' AND Term ='" + Session["Term_Text_Val"] + "') and UserCode in (select Userapplied from Uniusermark where College_code in (" + ViewState["CollegeCode"] + ") and UserApproval in (" + ViewState["GrpCode"] + ") and Usermarkstatus ='Pending')";

                    DataSet Dsfeedback = da.select_method_wo_parameter(query, "Text");
                    if (Dsfeedback.Tables.Count > 0 && Dsfeedback.Tables[0].Rows.Count > 0)
                    {
                        Session["FeedbackUserCode"] = Convert.ToString(Dsfeedback.Tables[0].Rows[0]["UserCode"]);
                    }

                    string subject = d2.GetFunction("Select Header_Name from UserSettings where UserCode in (" + usercode + ") AND Header_Name ='Borderline' and Application_code in (select Application_code from Application where Header_deleted=92 and batch in ('" + ddldepartment.SelectedValue + "') and form_code in(" + ddlTest.SelectedValue + ") and College_Code =" + collegecode + ")");
                    // The header list is shown only when this lookup returns "Header_Field_Value"
                    // and Session["Superduperallotcode"] is "15"; in every other case the single
                    // checkbox is shown.
                    if (subject == "Header_Field_Value" && Convert.ToString(Session["Superduperallotcode"]) == "15")
                    {
                        cbheader.Visible = false;
                        cblheader.Visible = true;
                    }
                    else
                    {
                        cbheader.Visible = true;
                        cblheader.Visible = false;
                    }

                    Session["FeedbackUserCode"] = null;
                    string currentFormCount = "0";
                    // Value "0" counts distinct theory subject names and any other value counts
                    // practical ones. Both counts are limited to the batch's current semester in
                    // Registration.
                    if (rblExamType.SelectedValue == "0")
                    {
                        DataSet Dshlist = da.select_method_wo_parameter("Select count (DISTINCT sm.Subject_Name) as currentFormCount from subject s,Syllabus_Master sm,Sub_Sem ss where sm.Subject_Code=ss.Subject_Code and s.subject_name=sm.Subject_Name and s.syll_code=sm.Syll_code and s.syll_code=sm.Syll_code and s.subType_no in (select sb.subType_no from subjecttype sb where sb.type='Theory') and sm.degree_code='" + ll_home_value + "' and sm.batch_year=(select distinct batch_year from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "') and ss.Semester=(select distinct r.current_semester from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "') and sm.semester=(select distinct r.current_semester from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "')", "Text");
                        currentFormCount = Dshlist.Tables[0].Rows[0]["currentFormCount"].ToString();
                    }
                    else
                    {
                        DataSet Dshlist = da.select_method_wo_parameter("Select count (DISTINCT sm.Subject_Name) as currentFormCount from subject s,Syllabus_Master sm,Sub_Sem ss where sm.Subject_Code=ss.Subject_Code and s.subject_name=sm.Subject_Name and s.syll_code=sm.Syll_code and s.subType_no in (select sb.subType_no from subjecttype sb where sb.type='Practical') and sm.degree_code='" + ll_home_value + "' and sm.batch_year=(select distinct batch_year from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "') and ss.Semester=(select distinct r.current_semester from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "') and sm.semester=(select distinct r.current_semester from Registration r where r.Batch_Year='" + ddldepartment.SelectedValue + "')", "Text");
                        currentFormCount = Dshlist.Tables[0].Rows[0]["currentFormCount"].ToString();

                    }

                    int totalCount = Convert.ToInt32(currentFormCount) + 2;

                    if (totalCount != 0)
                    {
                        lblErrorMsg.Visible = false;
                        divMainContent.Visible = true;
                    }
                    else
                    {
                        divMainContent.Visible = false;
                        lblErrorMsg.Text = "Please select the Failures";
                        lblErrorMsg.Visible = true;
                    }

                    // Stores the raw subject count, without the 2 added to totalCount.
                    Session["ParticipateCount"] = currentFormCount;
                }
            }

            else
            {
                btnsave.Enabled = false;
                btnPrintMaster.Enabled = false;
            }
        }
        catch (Exception ex)
        {

        }
    }

    public void BindcollegeSetting()
    {

        // Resets the page to its starting layout; the main content stays hidden until a test is
        // chosen.
        Panel1.Visible = true;
        Panel4.Visible = false;
        Panel12.Visible = false;
        Panel14.Visible = false;
        divMainContent.Visible = false;
        btnGo.Visible = true;
        // This local variable hides the GroupUser field of the same name.
        string GroupUser = Session["usercode"].ToString();
        string[] grpstaff;

        // A user code of the form "user;group" is split; for example "25;3" gives grpcode 3 and
        // GroupUser "25". Without exactly one semicolon, grpcode keeps its current value, which is
        // 0 on a fresh request.
        grpstaff = GroupUser.Split(';');
        if (grpstaff.Length == 2)
        {
            grpcode = Convert.ToInt16(grpstaff[1]);
            GroupUser = grpstaff[0];
        }
        ViewState["CollegeCode"] = collegecode;
        ViewState["GrpCode"] = grpcode;
        string college = "";
        // With no college items, college stays empty and the IN clauses below are left with
        // nothing inside them.
        if (ddlcollege.Items.Count > 0)
        {
            college = ddlcollege.SelectedItem.Value;
        }

        string strdegree = "";

        // A department is listed only when its "Course-Department" text is among the user's course
        // rights for that college.
        strdegree = "select distinct dt.Dept_Name,c.Course_Id from Degree g,Course c,Department dt where g.Course_Id=c.Course_Id and dt.Dept_Code=g.Dept_Code  and c.Course_Name +'-'+ dt.Dept_Name IN (select LinkValue from usercourserights where usercode='" + GroupUser + "' and college_code in(" + college + ")) and g.college_code in(" + college + ") order by c.Course_Id ";

        DataSet dsdegree;
        dsdegree = da.select_method_wo_parameter(strdegree, "Text");
        if (dsdegree.Tables[0].Rows.Count > 0)
        {
            // Both lists are bound to the same rows in the same order, so index i points to the
            // same department in each. cbdegree_CheckedChanged relies on this.
            cblDepartment.DataSource = dsdegree;
            cblDepartment.DataTextField = "Dept_Name";
            cblDepartment.DataValueField = "Dept_Name";
            cblDepartment.DataBind();

            ddldepartment.DataSource = dsdegree;
            ddldepartment.DataTextField = "Dept_Name";
            ddldepartment.DataValueField = "Dept_Name";
            ddldepartment.DataBind();

        }
        // Rebuilds the Session user list to match the department list just bound.
        BindStudentList();

    }
    protected void cbdegree_CheckedChanged(object sender, EventArgs e)
    {
        // Checks or clears every department in both lists by shared index, then rebuilds the user
        // list.
        if (cbdegree.Checked == true)
        {
            for (int i = 0; i < cblDepartment.Items.Count; i++)
            {
                cblDepartment.Items[i].Selected = true;
                ddldepartment.Items[i].Selected = true;
            }

        }
        else
        {
            for (int i = 0; i < cblDepartment.Items.Count; i++)
            {
                cblDepartment.Items[i].Selected = false;
                ddldepartment.Items[i].Selected = false;
            }

        }
        BindStudentList();
    }
    /// <summary>
    /// These selection handlers only rebuild the Session user list; the grid is refreshed only when
    /// Go is pressed.
    /// </summary>
    protected void cblDegree_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindStudentList();
    }

    protected void cbdegree1_CheckedChanged(object sender, EventArgs e)
    {
        BindStudentList();
    }

    protected void cblDegree1_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindStudentList();
    }

    protected void cbdegree2_CheckedChanged(object sender, EventArgs e)
    {
        BindStudentList();
    }

    protected void cblDegree2_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindStudentList();
    }

    public void BindStudentList()
    {
        string departments = "";
        // Quotes each checked department and joins them with commas, for example 'CSE','ECE',
        // ready for an SQL IN clause.
        foreach (ListItem item in cblDepartment.Items)
        {
            if (item.Selected == true)
            {
                departments += (departments == "" ? "'" : ",'") + item.Value + "'";
            }
        }
        string userlist = "";
        if (departments != "")
        {
            // Finds every user code registered under a degree in any checked department.
            DataSet dsstudents = d2.select_method_wo_parameter("select distinct r.user_code from Registration r,Degree g,Department dt where r.degree_code=g.Degree_Code and g.Dept_Code=dt.Dept_Code and dt.Dept_Name in (" + departments + ")", "Text");
            foreach (DataRow dr in dsstudents.Tables[0].Rows)
            {
                // User codes are quoted and joined the same way, since btnGo_Click1 and
                // settingsForGraph place this string straight inside IN (...).
                userlist += (userlist == "" ? "'" : ",'") + dr["user_code"] + "'";
            }
        }
        // With no department checked, an empty string is stored here.
        Session["userlist_for_graph"] = userlist;
    }

    protected void cblDepartment_SelectedIndexChanged(object sender, EventArgs e)
    {

        int uncheked = 0;
        // A manual change clears the select-all checkbox.
        cbdegree.Checked = false;
        foreach (ListItem item in cblDepartment.Items)
        {
            if (item.Selected == true)
            {
                // Item values equal their text, so setting Text selects the item with that name;
                // the last checked item wins.
                cblDepartment.Text = item.Text;
                ddldepartment.Text = item.Text;
            }
            else
            {
                uncheked += 1;

            }
        }
        // This second pass runs when any item is unchecked. Session["Dept_Name"] ends as the last
        // item's text, whether or not that item is checked.
        if (uncheked > 0)
        {
            foreach (ListItem item in cblDepartment.Items)
            {
                if (item.Selected == true)
                {
                    cblDepartment.Text = item.Text;
                    ddldepartment.Text = item.Text;
                    Session["Dept_Name"] = item.Text;
                }
                else
                {
                    Session["Dept_Name"] = item.Text;

                }
            }
        }
        BindStudentList();
    }

    public string GetCorrespondingKey(string value, string criteria)
    {
        // Returns the MasterCode stored for the value and criteria pair. The page uses it for the
        // college code, the dashboard setting and the exam criteria number.
        return d2.GetFunction("select MasterCode from CO_MasterValues where MasterValue='" + value + "' and MasterCriteria='" + criteria + "'");
    }

    protected void ddlTest_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the test only sets up Session values and visibility; the grid is built when Go
        // is pressed.
        settingsForGraph();
    }

    protected void btnxl_Click(object sender, EventArgs e)
    {
        string reportname = txtexcelname.Text.Trim();
        // A report name is required because it becomes the download file name.
        if (reportname == "")
        {
            lblerr.Text = "Please Enter Your Report Name";
            lblerr.Visible = true;
            return;
        }
        System.IO.StringWriter excel = new System.IO.StringWriter();
        // The grid is rendered to HTML text, and that text is sent as the .xls attachment's
        // content.
        FpSpread1.RenderControl(new HtmlTextWriter(excel));
        Response.Clear();
        Response.ContentType = "application/vnd.ms-excel";
        Response.AddHeader("Content-Disposition", "attachment; filename=" + reportname + ".xls");
        Response.Write(excel.ToString());
        // Ending the response stops the page's normal output from being appended to the file.
        Response.End();
    }
}
