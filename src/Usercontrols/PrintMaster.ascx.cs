using System;
using System.Collections;
using System.IO;
using System.Web.UI;
using FarPoint.Web.Spread;

/// <summary>
/// Print view: the header and the grid that a page loads into it, with the print content that the
/// page hands to HostBuffer, ready for the browser's print.
/// </summary>
public partial class Usercontrols_PrintMaster : System.Web.UI.UserControl
{
    FpSpread spread;

    public bool ShowSetting
    {
        get { return pnlSetting.Visible; }
        set { pnlSetting.Visible = value; }
    }

    /// <summary>Each request starts with the print view closed, as the pages place it.</summary>
    public void loadsettings()
    {
        Visible = false;
    }

    public void loadspreaddetails(FpSpread spread, string pagename, string header)
    {
        this.spread = spread;
        lblPageName.Text = pagename;
        lblHeader.Text = header;
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        Hashtable printContentInfo = (Hashtable)Context.Items[HostBuffer.PrintContentInfo];
        // Nothing is filled unless the page both loaded a grid and handed over print content in
        // this request.
        if (spread == null || printContentInfo == null)
            return;
        // HeaderString must be present as a Hashtable. Without it, the next line throws
        // NullReferenceException.
        Hashtable headerString = (Hashtable)printContentInfo["HeaderString"];
        lblCollege.Text = Convert.ToString(headerString["Clg"]);
        lblDegreeDetails.Text = Convert.ToString(printContentInfo["DegreeDetails"]) + Convert.ToString(headerString["Degreedetails"]);
        lblDate.Text = Convert.ToString(printContentInfo["DateValue"]);
        StringWriter grid = new StringWriter();
        // This renders a copy of the grid into the print view's markup, so the page then shows the
        // grid twice.
        spread.RenderControl(new HtmlTextWriter(grid));
        ltlGrid.Text = grid.ToString();
    }
}
