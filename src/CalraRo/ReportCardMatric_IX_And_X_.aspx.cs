using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ReportCardMatric_IX_And_X_ : System.Web.UI.Page
{
    #region Binding text file values to report card

    public void bindstudentmark(string rollno)
    {

        try
        {
            if (booleanheaderformat1)
            {
                bindheaderformat1();
                booleanheaderformat1 = false;
            }
            bindvaulesformat1(rollno);
        }
        catch(Exception e)
        {
            lblerrormsg.Text = Convert.ToString(e);
            lblerrormsg.Visible = true;
        }
        
    }
    #endregion
}
