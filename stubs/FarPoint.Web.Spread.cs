// Stand-in for FarPoint Spread for Web Forms (FarPoint.Web.Spread.dll), which no registry serves:
// only the members the pages call. FpSpread keeps its sheets in view state and renders the first
// sheet as an HTML table: column header captions, cell text, alignment and bold, spans, row header.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    [ParseChildren(true), PersistChildren(false)]
    public class FpSpread : WebControl
    {
        List<SheetView> sheets = new List<SheetView>();
        CommandBar commandBar = new CommandBar();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<SheetView> Sheets { get { return sheets; } }
        public CommandBar CommandBar { get { return commandBar; } }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Table; } }

        protected override object SaveViewState() { return new Pair(base.SaveViewState(), sheets); }

        protected override void LoadViewState(object savedState)
        {
            Pair state = (Pair)savedState;
            base.LoadViewState(state.First);
            sheets = (List<SheetView>)state.Second;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = sheets[0];
            for (int row = 0; row < sheet.ColumnHeader.RowCount; row++)
            {
                writer.Write("<tr>" + (sheet.RowHeader.Visible ? "<th></th>" : ""));
                for (int column = 0; column < sheet.ColumnCount; column++)
                    writer.Write("<th>" + HttpUtility.HtmlEncode(sheet.ColumnHeader.Cells[row, column].Text) + "</th>");
                writer.Write("</tr>");
            }
            for (int row = 0; row < sheet.RowCount; row++)
            {
                writer.Write("<tr>" + (sheet.RowHeader.Visible ? "<th>" + (row + 1) + "</th>" : ""));
                for (int column = 0; column < sheet.ColumnCount; column++)
                {
                    Span span = sheet.SpanModel.Find(s => row >= s.Row && row < s.Row + s.RowCount && column >= s.Column && column < s.Column + s.ColumnCount);
                    if (span != null && (span.Row != row || span.Column != column))
                        continue;
                    Cell cell = sheet.Cells[row, column];
                    string style = (cell.HorizontalAlign != HorizontalAlign.NotSet ? "text-align:" + cell.HorizontalAlign.ToString().ToLower() + ";" : "")
                        + (cell.Font.Bold ? "font-weight:bold;" : "");
                    writer.Write("<td" + (span != null ? " rowspan=\"" + span.RowCount + "\" colspan=\"" + span.ColumnCount + "\"" : "")
                        + (style != "" ? " style=\"" + style + "\"" : "") + ">" + HttpUtility.HtmlEncode(cell.Text) + "</td>");
                }
                writer.Write("</tr>");
            }
        }
    }

    public class CommandBar
    {
        /// <summary>
        /// This stub never renders the command bar, so setting Visible changes nothing, whereas
        /// FarPoint Spread shows its command bar unless it is hidden.
        /// </summary>
        public bool Visible { get; set; }
    }

    [Serializable]
    public class SheetView : Area
    {
        public string SheetName { get; set; }
        public Color GridLineColor { get; set; }
        /// <summary>
        /// RenderContents ignores PageSize and writes every row on one page, whereas FarPoint
        /// Spread pages the sheet's rows by it.
        /// </summary>
        public int PageSize { get; set; }
        public Cells Columns = new Cells();
        public Area ColumnHeader = new Area { RowCount = 1 };
        public Area RowHeader = new Area { Visible = true };
        public Area SheetCorner = new Area();
        public SpanModel SpanModel = new SpanModel();
    }

    /// <summary>A sheet's data area, or one of its headers.</summary>
    [Serializable]
    public class Area
    {
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public bool Visible { get; set; }
        public Cells Cells = new Cells();
        public Rows Rows;

        public Area() { Rows = new Rows(this); }
    }

    [Serializable]
    public class Rows
    {
        Area area;
        Cells rows = new Cells();

        public Rows(Area area) { this.area = area; }
        public Cell Get(int index) { return rows[index]; }
        public int Count { get { return area.RowCount; } }
    }

    /// <summary>Cells by [row, column], or rows and columns by [index].</summary>
    [Serializable]
    public class Cells
    {
        Dictionary<long, Cell> cells = new Dictionary<long, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                long key = ((long)row << 32) + column;
                if (!cells.ContainsKey(key))
                    cells[key] = new Cell();
                return cells[key];
            }
        }
        public Cell this[int index] { get { return this[index, 0]; } }
    }

    [Serializable]
    public class Cell
    {
        public string Text = "";
        public HorizontalAlign HorizontalAlign { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public object CellType { get; set; }
        public CellFont Font = new CellFont();
    }

    [Serializable]
    public class CellFont
    {
        public bool Bold { get; set; }
        public string Name { get; set; }
        public FontUnit Size { get; set; }
    }

    [Serializable]
    public class Span
    {
        public int Row, Column, RowCount, ColumnCount;
    }

    [Serializable]
    public class SpanModel : List<Span>
    {
        public void Add(int row, int column, int rowCount, int columnCount)
        {
            Add(new Span { Row = row, Column = column, RowCount = rowCount, ColumnCount = columnCount });
        }
    }

    [Serializable]
    public class TextCellType
    {
    }
}
