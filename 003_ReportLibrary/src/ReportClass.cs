/*
 * Prints one DataTable, or a dictionary of them, as a paged grid report on a PrintDocument. Each
 * public property stores its value in a backing field and mirrors it into a private working field,
 * and PrintReport reads only the working field; InitializeFields copies the defaults across at
 * construction. The constructor hooks PrintReport to PrintPage, so each call draws one page: an
 * optional logo, a title block, a header row, as many data rows as fit, an optional totals row, a
 * page number and a footer. Across calls, ReportRowCount, PageCount and ReportTableCount carry the
 * position. When a table runs out, the next table in the set becomes dt and starts on a new page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace ReportLibrary
{
    public class ReportClass
    {
        /// <summary>
        /// Count of pages printed in the current run. While it is 0 the title block is drawn even
        /// when ReportTitleFirstPageOnly is set.
        /// </summary>
        private int PageCount;
        /// <summary>
        /// Index of the next row of dt to print. When it equals dt.Rows.Count, the rows are done
        /// and the totals row is due.
        /// </summary>
        private int ReportRowCount;

        private List<DataTable> m_DataTables = new List<DataTable>();
        /// <summary>
        /// 1-based position, in ds enumeration order, of the table now being printed.
        /// </summary>
        private int ReportTableCount = 1;

        /// <summary>
        /// From here through iRowHeight are working copies read by PrintReport; each public setter
        /// below writes both its backing field and the matching copy.
        /// </summary>
        private bool bIsLandscape;
        private bool bReportHasLanvatiaLogo;
        private bool bReportHasDepartmentLogo;
        private bool bReportHasTitle;
        private bool bReportTitleFirstPageOnly;

        private int iReportLogoHeight;
        private int iReportLogoWidth;
        private int iReportTitleHeight;
        private Font fntReportTitleFont;
        private Font fntReportSubTitleFont;
        private Font fntReportHeaderFont;
        private Font fntReportBodyFont;
        private Brush brReportTitleFontColor;
        private Brush brReportHeaderBackgroundColor;
        private Brush brReportHeaderFontColor;
        private Pen penLine;
        private bool bReportHideGrid;
        private StringAlignment saReportHeaderCellAlignment;
        private StringAlignment saReportTitleAlignment;
        private StringAlignment saReportNumericAlignment;

        private bool bReportShowTotals;
        /// <summary>
        /// Running sums per column for the current table. A value of -1 marks a column that held a
        /// non-numeric cell, and such a column gets no total.
        /// </summary>
        private decimal[] TotCol = new decimal[0];
        /// <summary>
        /// A value of 0 means use the page's margin width, which PrintReport stores here on its
        /// first page.
        /// </summary>
        private int iTableWidth;

        private string sReportTitle;
        private string sLine1;
        private string sLine2;
        private string sLine3;
        private string sLine4;
        private string sUser;

        private Image imLanvatiaLogo;
        private Image imDepartmentLogo;

        private int iHeaderRowHeight;
        private int iRowHeight;

        /// <summary>
        /// The constructor replaces this instance with ReportPrintDocument, so both names refer to
        /// one document. Assigning ReportPrintDocument later does not move MyDoc or the PrintPage
        /// handler to the new document.
        /// </summary>
        public PrintDocument MyDoc = new PrintDocument();
        /// <summary>
        /// The table being printed. ReportSource sets it, ReportSourceSet sets it to the set's
        /// first entry, and PrintReport advances it from table to table.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Tables to print, in dictionary enumeration order. It stays empty unless ReportSourceSet
        /// is assigned, and then a single table is printed.
        /// </summary>
        Dictionary<int, DataTable> ds = new Dictionary<int, DataTable>();

        private PrintDocument _ReportPrintDocument = new PrintDocument();

        private bool _IsLandscape;
        private DataTable _ReportSource;
        private Dictionary<int, DataTable> _ReportSourceSet;

        /// <summary>
        /// Defaults for the backing fields; InitializeFields copies them into the working fields so
        /// that a page can be printed without any setter being called.
        /// </summary>
        private int _RowHeight = 20;

        private int _HeaderRowHeight = 30;

        private int _TableWidth;

        private int _TitleHeight = 40;

        private int _LogoHeight = 100;

        private int _LogoWidth = 150;

        private StringAlignment _NumericAlignment;

        private StringAlignment _TitleAlignment = StringAlignment.Center;

        private StringAlignment _HeaderCellAlignment;

        private Brush _TitleFontColor = Brushes.Black;

        private Brush _HeaderFontColor = Brushes.Black;

        private Brush _HeaderBackgroundColor = Brushes.White;

        private Font _TitleFont = new Font("Arial", 14, FontStyle.Bold);

        private Font _SubTitleFont = new Font("Arial", 9, FontStyle.Regular);

        private Font _HeaderFont = new Font("Arial", 8, FontStyle.Bold);

        private Font _BodyFont = new Font("Arial", 8);

        private bool _HideGrid = true;

        private bool _HasTitle;

        private bool _ReportTitleFirstPageOnly = true;

        private Image _ReportLogo;

        private Image _LanvatiaLogo;

        private bool _ReportHasLanvatiaLogo;

        private bool _ReportHasLogo;

        private bool _ReportShowTotals;

        private string _ReportTitle = "";

        private string _sLine1 = "";

        private string _sLine2 = "";

        private string _sLine3 = "";

        private string _sLine4 = "";

        private string _sUser = "";

        /// <summary>
        /// Incremented once per PrintReport call and never reset here, so it counts pages across
        /// every print run of this instance.
        /// </summary>
        public int TotalPages { get; set; }

        /// <summary>
        /// Drawing starts at these offsets rather than at e.MarginBounds; the header row and every
        /// data row restart at MarginLeft.
        /// </summary>
        public int MarginTop = 30;

        public int MarginLeft = 30;

        /// <summary>
        /// The document is assigned before the handler is attached, so the handler goes onto the
        /// ReportPrintDocument instance. InitializeFields then fills the working fields from the
        /// defaults.
        /// </summary>
        public ReportClass()
        {
            TotalPages = 0;
            MyDoc = ReportPrintDocument;
            MyDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintReport);
            InitializeFields();
        }

        public PrintDocument ReportPrintDocument
        {
            get {
                return _ReportPrintDocument;
            }
            set {
                _ReportPrintDocument = value;
            }
        }

        /// <summary>
        /// Besides the working copy, this sets MyDoc's default page orientation so that the printer
        /// or a preview picks it up.
        /// </summary>
        public bool IsLandscape
        {
            get {
                return _IsLandscape;
            }
            set {
                _IsLandscape = value;
                MyDoc.DefaultPageSettings.Landscape = value;
                bIsLandscape = value;
            }
        }

        /// <summary>
        /// Only dt changes here; ds keeps its contents. With no set assigned, ds is empty, and the
        /// report ends after this table.
        /// </summary>
        public DataTable ReportSource
        {
            get {
                return _ReportSource;
            }
            set {
                _ReportSource = value;
                dt = value;
            }
        }

        /// <summary>
        /// The loop breaks on its first pass, so dt becomes the first entry in enumeration order.
        /// An empty dictionary leaves dt as it was.
        /// </summary>
        public Dictionary<int, DataTable> ReportSourceSet
        {
            get {
                return this._ReportSourceSet;
            }
            set {
                this._ReportSourceSet = value;
                ds = value;
                foreach (KeyValuePair<int, DataTable> pair in ds)
                {
                    dt = pair.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// Keyed by the same ints as ReportSourceSet, and each inner dictionary prints as "key:
        /// value" lines beside the title. ReportTitleSet must be set whenever the title is drawn
        /// with a non-empty set. ReportTitleSet2 is optional and is skipped when null.
        /// </summary>
        public Dictionary<int, Dictionary<string, string>> ReportTitleSet { get; set; }
        public Dictionary<int, Dictionary<string, string>> ReportTitleSet2 { get; set; }


        /// <summary>
        /// The usable width is split evenly among the columns; 0 falls back to the margin width.
        /// </summary>
        public int TableWidth
        {
            get {
                return _TableWidth;
            }
            set {
                _TableWidth = value;
                iTableWidth = _TableWidth;
            }
        }

        /// <summary>
        /// Only a starting value. PrintReport overwrites the working copy with each row's measured
        /// height, and the last measured height is the fallback when measuring fails.
        /// </summary>
        public int RowHeight
        {
            get {
                return _RowHeight;
            }
            set {
                _RowHeight = value;
                iRowHeight = _RowHeight;
            }
        }

        /// <summary>
        /// Likewise a fallback only, because the header height is measured again on every page.
        /// </summary>
        public int HeaderRowHeight
        {
            get {
                return _HeaderRowHeight;
            }
            set {
                _HeaderRowHeight = value;
                iHeaderRowHeight = _HeaderRowHeight;
            }
        }

        public int TitleHeight
        {
            get {
                return _TitleHeight;
            }
            set {
                _TitleHeight = value;
                this.iReportTitleHeight = _TitleHeight;
            }
        }

        /// <summary>
        /// The department logo is scaled to fit this box, and the logo height also pushes the
        /// header row down.
        /// </summary>
        public int LogoHeight
        {
            get {
                return _LogoHeight;
            }
            set {
                _LogoHeight = value;
                iReportLogoHeight = _LogoHeight;
            }
        }

        public int LogoWidth
        {
            get {
                return _LogoWidth;
            }
            set {
                _LogoWidth = value;
                iReportLogoWidth = _LogoWidth;
            }
        }

        /// <summary>
        /// Horizontal alignment for numeric data cells and totals. It defaults to Near, because no
        /// initializer sets it.
        /// </summary>
        public StringAlignment NumericAlignment
        {
            get {
                return _NumericAlignment;
            }
            set {
                _NumericAlignment = value;
                saReportNumericAlignment = _NumericAlignment;
            }
        }

        public StringAlignment TitleAlignment
        {
            get {
                return _TitleAlignment;
            }
            set {
                _TitleAlignment = value;
                saReportTitleAlignment = _TitleAlignment;
            }
        }

        /// <summary>
        /// Used for both horizontal and vertical alignment in header cells.
        /// </summary>
        public StringAlignment HeaderCellAlignment
        {
            get {
                return _HeaderCellAlignment;
            }
            set {
                _HeaderCellAlignment = value;
                saReportHeaderCellAlignment = _HeaderCellAlignment;
            }
        }

        public Brush TitleFontColor
        {
            get {
                return _TitleFontColor;
            }
            set {
                _TitleFontColor = value;
                brReportTitleFontColor = _TitleFontColor;
            }
        }

        public Brush HeaderFontColor
        {
            get {
                return _HeaderFontColor;
            }
            set {
                _HeaderFontColor = value;
                brReportHeaderFontColor = _HeaderFontColor;
            }
        }

        public Brush HeaderBackgroundColor
        {
            get {
                return _HeaderBackgroundColor;
            }
            set {
                _HeaderBackgroundColor = value;
                brReportHeaderBackgroundColor = _HeaderBackgroundColor;
            }
        }

        public Font TitleFont
        {
            get {
                return _TitleFont;
            }
            set {
                _TitleFont = value;
                fntReportTitleFont = _TitleFont;
            }
        }

        public Font SubTitleFont
        {
            get {
                return _SubTitleFont;
            }
            set {
                _SubTitleFont = value;
                fntReportSubTitleFont = _SubTitleFont;
            }
        }

        public Font HeaderFont
        {
            get {
                return _HeaderFont;
            }
            set {
                _HeaderFont = value;
                fntReportHeaderFont = _HeaderFont;
            }
        }

        public Font BodyFont
        {
            get {
                return _BodyFont;
            }
            set {
                _BodyFont = value;
                fntReportBodyFont = _BodyFont;
            }
        }

        /// <summary>
        /// The default of true means no cell borders are drawn.
        /// </summary>
        public bool HideGrid
        {
            get { return _HideGrid; }
            set {
                _HideGrid = value;
                this.bReportHideGrid = _HideGrid;
            }
        }

        public bool HasTitle
        {
            get {
                return _HasTitle;
            }
            set {
                _HasTitle = value;
                bReportHasTitle = _HasTitle;
            }
        }

        public bool ReportTitleFirstPageOnly
        {
            get {
                return _ReportTitleFirstPageOnly;
            }
            set {
                _ReportTitleFirstPageOnly = value;
                this.bReportTitleFirstPageOnly = _ReportTitleFirstPageOnly;
            }
        }

        public string ReportTitle
        {
            get {
                return _ReportTitle;
            }
            set {
                _ReportTitle = value;
                this.sReportTitle = _ReportTitle;
            }
        }

        /// <summary>
        /// Four lines drawn under the title in the body font, one font height apart.
        /// </summary>
        public string Line1
        {
            get {
                return _sLine1;
            }
            set {
                _sLine1 = value;
                this.sLine1 = _sLine1;
            }
        }

        public string Line2
        {
            get {
                return _sLine2;
            }
            set {
                _sLine2 = value;
                this.sLine2 = _sLine2;
            }
        }

        public string Line3
        {
            get {
                return _sLine3;
            }
            set {
                _sLine3 = value;
                this.sLine3 = _sLine3;
            }
        }

        public string Line4
        {
            get {
                return _sLine4;
            }
            set {
                _sLine4 = value;
                this.sLine4 = _sLine4;
            }
        }

        /// <summary>
        /// Shown after "Printed by:" in the footer of every page.
        /// </summary>
        public string User
        {
            get {
                return _sUser;
            }
            set {
                _sUser = value;
                this.sUser = _sUser;
            }
        }

        /// <summary>
        /// Drawn at the top left when ReportHasLogo is set. If this is null, LanvatiaLogo is used
        /// in its place.
        /// </summary>
        public Image ReportLogo
        {
            get {
                return _ReportLogo;
            }
            set {
                _ReportLogo = value;
                this.imDepartmentLogo = _ReportLogo;
            }
        }

        public Image LanvatiaLogo
        {
            get {
                return _LanvatiaLogo;
            }
            set {
                _LanvatiaLogo = value;
                this.imLanvatiaLogo = _LanvatiaLogo;
            }
        }

        /// <summary>
        /// Used only when ReportHasLogo is false. The image is drawn below the bottom margin at the
        /// right, and printing throws if the image is null.
        /// </summary>
        public bool ReportHasLanvatiaLogo
        {
            get {
                return _ReportHasLanvatiaLogo;
            }
            set {
                _ReportHasLanvatiaLogo = value;
                this.bReportHasLanvatiaLogo = _ReportHasLanvatiaLogo;
            }
        }

        public bool ReportHasLogo
        {
            get {
                return _ReportHasLogo;
            }
            set {
                _ReportHasLogo = value;
                this.bReportHasDepartmentLogo = _ReportHasLogo;
            }
        }

        public bool ReportShowTotals
        {
            get {
                return _ReportShowTotals;
            }
            set {
                _ReportShowTotals = value;
                this.bReportShowTotals = _ReportShowTotals;
            }
        }

        /// <summary>
        /// Must run after the field initializers; afterwards the setters keep both copies in step.
        /// </summary>
        private void InitializeFields()
        {
            bIsLandscape = IsLandscape;
            bReportHasDepartmentLogo = ReportHasLogo;
            bReportHasLanvatiaLogo = ReportHasLanvatiaLogo;
            bReportHasTitle = HasTitle;
            bReportTitleFirstPageOnly = ReportTitleFirstPageOnly;
            iReportLogoHeight = LogoHeight;
            iReportLogoWidth = LogoWidth;
            iReportTitleHeight = TitleHeight;
            fntReportTitleFont = TitleFont;
            fntReportSubTitleFont = SubTitleFont;
            fntReportHeaderFont = HeaderFont;
            fntReportBodyFont = BodyFont;
            brReportTitleFontColor = TitleFontColor;
            brReportHeaderBackgroundColor = HeaderBackgroundColor;
            brReportHeaderFontColor = HeaderFontColor;
            bReportHideGrid = HideGrid;
            saReportHeaderCellAlignment = HeaderCellAlignment;
            saReportTitleAlignment = TitleAlignment;
            saReportNumericAlignment = NumericAlignment;
            bReportShowTotals = ReportShowTotals;
            iTableWidth = TableWidth;
            sReportTitle = ReportTitle;
            sLine1 = Line1;
            sLine2 = Line2;
            sLine3 = Line3;
            sLine4 = Line4;
            sUser = User;
            imLanvatiaLogo = LanvatiaLogo;
            imDepartmentLogo = ReportLogo;
            iHeaderRowHeight = HeaderRowHeight;
            iRowHeight = RowHeight;
        }

        /// <summary>
        /// Any exception from Decimal.Parse, under the current culture, yields false. So "12.5" is
        /// numeric, while "", "abc" and a null string are not.
        /// </summary>
        public bool IsNumeric(string s)
        {
            try {
                Decimal.Parse(s);
            }
            catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Measures each value's text wrapped to the column width less 3 and returns the tallest
        /// height plus 2. If any element throws, for example a null one, defaultValue plus 2 is
        /// returned. An empty array returns 2. Example: colWidth 100 wraps at 97, and a tallest
        /// value of 28 gives 30.
        /// </summary>
        private float GetRowHeight(object[] sArray, Font fntReportBodyFont, int colWidth, int defaultValue, PrintPageEventArgs e)
        {
            colWidth -= 3;

            int i = 0;
            float rowHeight = 0;
            float stringHeight = 0;

            try {
                while (i <= sArray.GetUpperBound(0)) {
                    stringHeight = e.Graphics.MeasureString(sArray[i].ToString(), fntReportBodyFont, colWidth).Height;
                    rowHeight = Math.Max(rowHeight, stringHeight);
                    i += 1;
                }
            }
            catch {
                rowHeight = defaultValue;
            }

            return rowHeight + 2;
        }

        /// <summary>
        /// Because it is raised from PrintReport's finally block, it also fires after a page that
        /// throws.
        /// </summary>
        public event Action PrintingCompleted;

        /// <summary>
        /// Called once per printed page; state lives in fields between calls, so ReportRowCount,
        /// PageCount and ReportTableCount carry the position. ReportRowCount and PageCount return
        /// to 0 only when a table's rows run out or the last page ends, and ReportTableCount
        /// returns to 1 when the last table of a set ends.
        /// </summary>
        public void PrintReport(object sender, PrintPageEventArgs e)
        {
            // Counted before any drawing, so a page that fails is still counted.
            TotalPages++;
            string ErrMsg = "";

            try {
                int numCols = dt.Columns.Count;
                int numRows = dt.Rows.Count;
                // One rectangle per data cell plus one per header cell, and r adds numCols more
                // for the totals row. Example: 3 columns by 10 rows gives numCells 33 and 36
                // slots.
                int numCells = numCols * numRows + numCols;

                // Totals start from zero at the first row of each table and are sized to its
                // columns.
                if ((ReportRowCount == 0))
                    TotCol = new decimal[numCols];

                if (iTableWidth == 0)
                    iTableWidth = e.MarginBounds.Width;

                // A table with no columns still divides safely and lays out one column.
                if ((numCols == 0))
                    numCols = 1;

                // Integer division, so 700 across 3 columns gives 233 each, and the leftover unit
                // stays blank at the right.
                int colWidth = Convert.ToInt32(iTableWidth / numCols);

                // Grid borders below are drawn with this local black pen.
                Pen penLine = new Pen(Color.Black);

                RectangleF[] r = new RectangleF[numCells + numCols];
                RectangleF rHdr = new RectangleF();
                int x = MarginLeft;
                int y = MarginTop;

                RectangleF rect = new RectangleF();
                StringFormat strFormat = new StringFormat();

                // q counts rows drawn on this page, and rPos is the next free slot in r.
                int q = 0;
                int rPos = 0;

                //section 1 - Logo and report title
                if (bReportHasDepartmentLogo) {
                    if ((imDepartmentLogo == null)) {
                        imDepartmentLogo = LanvatiaLogo;
                    }

                    if ((imDepartmentLogo != null)) {
                        // An image smaller than the box in both dimensions keeps its own size.
                        // Otherwise the width ratio is used when the image is wider than the box,
                        // else the height ratio. Example with a 150x100 box: 300x100 scales by 0.5
                        // to 150x50, and 120x200 scales by 0.5 to 60x100.
                        if ((imDepartmentLogo.Height < iReportLogoHeight & imDepartmentLogo.Width < iReportLogoWidth)) {
                            rect = new RectangleF(x, y, imDepartmentLogo.Width, imDepartmentLogo.Height);
                        }
                        else {
                            double ratio = 0;
                            if ((imDepartmentLogo.Width > iReportLogoWidth)) {
                                ratio = Convert.ToDouble(iReportLogoWidth) / Convert.ToDouble(imDepartmentLogo.Width);
                            }
                            else {
                                ratio = Convert.ToDouble(iReportLogoHeight) / Convert.ToDouble(imDepartmentLogo.Height);
                            }
                            double w = imDepartmentLogo.Width * ratio;
                            double h = imDepartmentLogo.Height * ratio;

                            rect = new RectangleF(x, y, Convert.ToInt32(w), Convert.ToInt32(h));
                        }
                        this.penLine = new Pen(Color.Gray, 1);
                        e.Graphics.DrawImage(imDepartmentLogo, rect);
                    }
                }
                else if (bReportHasLanvatiaLogo) {
                    if ((imLanvatiaLogo == null)) {
                        throw new System.Exception("Report logo image not found.");
                    }

                    // The logo is a fixed 150x75, drawn below the bottom margin with its left edge
                    // one logo width in from the right margin.
                    rect = new RectangleF(e.MarginBounds.Right - iReportLogoWidth, e.MarginBounds.Bottom + 30, 150, 75);
                    e.Graphics.DrawImage(imLanvatiaLogo, rect);
                }
                else {
                    // Zeroing these lets the title start near the left edge and keeps the header
                    // row from being pushed down by a logo that is not there.
                    iReportLogoWidth = 0;
                    iReportLogoHeight = 0;
                }

                // h_1 follows the bottom of the title block. w_1 is the title's x, 20 past the
                // logo; for example 30 + 150 + 20 = 200.
                float h_1 = y;
                int w_1 = x + iReportLogoWidth + 20;
                // The footer sits below the bottom margin on every page. DateTime.Now is read on
                // each page, so each page shows its own time.
                e.Graphics.DrawString("Printed by: " + sUser, fntReportBodyFont, brReportTitleFontColor, new Point(e.MarginBounds.Left, e.MarginBounds.Bottom + 35));
                e.Graphics.DrawString("Date printed: " + DateTime.Now, fntReportBodyFont, brReportTitleFontColor, new Point(e.MarginBounds.Left, e.MarginBounds.Bottom + fntReportBodyFont.Height + 35));

                if (bReportHasTitle) {
                    // Since PageCount resets only after the last page, a first-page-only title
                    // appears once per run, not once per table, even though each later table
                    // begins on a new page.
                    if (PageCount == 0 | !bReportTitleFirstPageOnly) {
                        e.Graphics.DrawString(sReportTitle, fntReportTitleFont, brReportTitleFontColor, new PointF(w_1, h_1), strFormat);
                        SizeF s = e.Graphics.MeasureString(sReportTitle, fntReportTitleFont, new PointF(w_1, h_1), strFormat);
                        h_1 += s.Height;

                        PointF p = new PointF(w_1, h_1);
                        PointF left = new PointF(w_1 + s.Width * 2, h_1);

                        e.Graphics.DrawString(sLine1, fntReportBodyFont, brReportTitleFontColor, new PointF(p.X, p.Y));
                        e.Graphics.DrawString(sLine2, fntReportBodyFont, brReportTitleFontColor, new PointF(p.X, p.Y + fntReportBodyFont.Height));
                        e.Graphics.DrawString(sLine3, fntReportBodyFont, brReportTitleFontColor, new PointF(p.X, p.Y + (fntReportBodyFont.Height * 2)));
                        e.Graphics.DrawString(sLine4, fntReportBodyFont, brReportTitleFontColor, new PointF(p.X, p.Y + (fntReportBodyFont.Height * 3)));
                        // End of title and logo printing.

                        int c = 0;
                        Dictionary<string, string> TitleDict = null;
                        Dictionary<string, string> TitleDict2 = null;

                        // Picks the title dictionary for the table being printed, meaning the
                        // entry at index ReportTableCount-1 in ds order. ReportTitleSet needs a
                        // key for each table visited, or a KeyNotFoundException ends the print.
                        foreach (KeyValuePair<int, DataTable> pair in ds)
                        {
                            TitleDict = ReportTitleSet[pair.Key];
                            if ((c == (ReportTableCount - 1)))
                                break;
                            c++;
                        }

                        c = 0;
                        // Picks the entry at the same position as the first dictionary, and
                        // requires the same keys.
                        if (ReportTitleSet2 != null) {
                            foreach (KeyValuePair<int, DataTable> pair in ds) {
                                TitleDict2 = ReportTitleSet2[pair.Key];
                                if ((c == (ReportTableCount - 1)))
                                    break;
                                c++;
                            }
                        }

                        // Entries go at a fixed x of 380 + 350 = 730, starting at y 25, whatever
                        // the margins or orientation. Each entry moves h_1 down by its height less
                        // 5; three entries 13 high add 24, which pushes the header row lower.
                        w_1 = 700;
                        w_1 = (w_1 / 2) + 30;
                        float h_2 = 25;

                        if ((TitleDict != null))
                        {
                            foreach (KeyValuePair<string, string> pair in TitleDict)
                            {
                                string sTitle = pair.Key + ": " + pair.Value;
                                SizeF s2 = e.Graphics.MeasureString(sTitle, fntReportBodyFont, new PointF(w_1, h_2), strFormat);
                                e.Graphics.DrawString(sTitle, fntReportBodyFont, brReportTitleFontColor, new PointF(w_1 + 350, h_2), strFormat);
                                h_2 += s2.Height + 1;
                                h_1 += s2.Height - 5;
                            }
                        }
                        // The second set forms another column, at x 700 + 230 = 930, also starting
                        // from y 25.
                        if (TitleDict2 != null && TitleDict2.Keys.Count > 0) {
                            w_1 = 700;
                            h_2 = 25;
                            foreach (KeyValuePair<string, string> pair in TitleDict2) {
                                string sTitle = pair.Key + ": " + pair.Value;
                                SizeF s3 = e.Graphics.MeasureString(sTitle, fntReportBodyFont, new PointF(w_1, h_2), strFormat);
                                e.Graphics.DrawString(sTitle, fntReportBodyFont, brReportTitleFontColor, new PointF(w_1 + 230, h_2), strFormat);
                                h_2 += s3.Height + 1;
                                h_1 += s3.Height - 5;
                            }
                            h_2 -= 20;
                        }
                    }
                    else {
                        iReportTitleHeight = 0;
                    }
                }
                else {
                    iReportTitleHeight = 0;
                }

                //End section 1

                //Section 2 - Print Headers
                strFormat.LineAlignment = saReportHeaderCellAlignment;
                strFormat.Alignment = saReportHeaderCellAlignment;

                // The header's top is the larger of the top plus the logo height plus four body
                // lines, and the title block's bottom, then plus 5 less 50. Example: 30 + 100 +
                // 4×13 = 182 against an h_1 of 120 gives 137. The next check keeps it at least the
                // logo height.
                y = Math.Max(y + iReportLogoHeight + fntReportBodyFont.Height*4, Convert.ToInt32(h_1)) + 5 - 50;
                if ((y < iReportLogoHeight))
                    y = iReportLogoHeight;

                object[] sArray = new object[numCols];
                dt.Columns.CopyTo(sArray, 0);
                // The column objects are measured as header text in the header font, with the
                // previous header height as the fallback. Two more are added on top of
                // GetRowHeight's own 2.
                iHeaderRowHeight = Convert.ToInt32(GetRowHeight(sArray, fntReportHeaderFont, colWidth, iHeaderRowHeight, e)) + 2;


                foreach (DataColumn header in dt.Columns) {
                    Rectangle rectOuter = new Rectangle(x, y, colWidth, iHeaderRowHeight);
                    // Text is inset 3 from the filled cell, so it does not touch the border.
                    Rectangle rectInner = new Rectangle(x + 3, y + 3, colWidth - 3, iHeaderRowHeight - 3);
                    e.Graphics.FillRectangle(brReportHeaderBackgroundColor, rectOuter);
                    if (!bReportHideGrid)
                        e.Graphics.DrawRectangle(penLine, rectOuter);
                    e.Graphics.DrawString(header.ToString(), fntReportHeaderFont, brReportHeaderFontColor, rectInner, strFormat);
                    x += colWidth;
                    rPos++;
                }

                x = MarginLeft;
                y += iHeaderRowHeight;
                //End section 2

                //Section 3 - Output rows cells
                int iBottomPrintMargin = 0;
                // The test uses the bottom of the row just drawn, so another row is started
                // whenever the previous one ended at or above MarginBounds.Bottom.
                while (iBottomPrintMargin <= e.MarginBounds.Bottom)
                {
                    x = MarginLeft;
                    int c = 0;
                    DataRow Row;

                    //Data to show - summary
                    if ((ReportRowCount == dt.Rows.Count)) {
                        if (bReportShowTotals) {
                            foreach (DataColumn Column in dt.Columns) {
                                r[rPos] = new RectangleF(x, y, colWidth, iRowHeight);

                                if (!HideGrid)
                                    e.Graphics.DrawRectangle(penLine, x, y, colWidth, iRowHeight);

                                if ((c == 0)) {
                                    strFormat.LineAlignment = StringAlignment.Near;
                                    strFormat.Alignment = StringAlignment.Near;
                                    e.Graphics.DrawString("Total", fntReportHeaderFont, Brushes.Black, r[rPos], strFormat);
                                }
                                else if ((TotCol[c] != new decimal(-1))) {
                                    strFormat.LineAlignment = StringAlignment.Near;
                                    strFormat.Alignment = saReportNumericAlignment;
                                    e.Graphics.DrawString(TotCol[c].ToString(), fntReportHeaderFont, Brushes.Black, r[rPos], strFormat);
                                }

                                x += colWidth;
                                c += 1;
                                rPos += 1;
                            }
                        }

                        // The loop stops at 0-based index ReportTableCount, which is the next
                        // table. Example: with 3 tables and a count of 1, dt becomes the second
                        // entry, the count becomes 2, and the new table starts on the next page.
                        if (ds.Keys.Count > ReportTableCount)
                        {
                            int c1 = 0;
                            foreach (KeyValuePair<int, DataTable> pair in ds)
                            {
                                this.dt = ds[pair.Key];
                                if (c1 == ReportTableCount)
                                    break;
                                c1++;
                            }
                            e.HasMorePages = true;
                            ReportTableCount++;
                        }
                        else
                        {
                            // This overrides any true set by earlier rows on this page. dt and the
                            // count go back to the first table, so the same document can be
                            // printed again, for example after a preview.
                            e.HasMorePages = false;
                            if (ReportTableCount > 1)
                            {
                                foreach (KeyValuePair<int, DataTable> pair in ds)
                                {
                                    this.dt = pair.Value;
                                    break;
                                }
                                ReportTableCount = 1;
                            }
                        }
                        // The next table, or the next run, starts from its first row with fresh
                        // totals.
                        ReportRowCount = 0;
                        break;
                    }
                    Row = dt.Rows[ReportRowCount];
                    // The row height is re-measured from this row's values; the previous row
                    // height is the fallback.
                    iRowHeight = Convert.ToInt32(GetRowHeight(Row.ItemArray, fntReportBodyFont, colWidth, iRowHeight, e)) + 2;

                    foreach (DataColumn Column in dt.Columns) {
                        r[rPos] = new RectangleF(x, y, colWidth, iRowHeight);

                        if (!bReportHideGrid)
                            e.Graphics.DrawRectangle(penLine, x, y, colWidth, iRowHeight);

                        // Numeric cells take NumericAlignment and are added to their column's
                        // total unless the column is already marked. One non-numeric cell,
                        // including an empty value, marks the column as -1 for the rest of the
                        // table.
                        if ((IsNumeric(Row.ItemArray[c].ToString()))) {
                            strFormat.LineAlignment = StringAlignment.Near;
                            strFormat.Alignment = saReportNumericAlignment;
                            if ((TotCol[c] != new decimal(-1)))
                                TotCol[c] = TotCol[c] + Convert.ToDecimal(Row.ItemArray[c]);
                        }
                        else {
                            strFormat.LineAlignment = StringAlignment.Near;
                            strFormat.Alignment = StringAlignment.Near;
                            TotCol[c] = new decimal(-1);
                        }

                        // The text rectangle is inset 2 inside the border drawn above.
                        r[rPos] = new RectangleF(x + 2, y + 2, colWidth - 2, iRowHeight - 2);
                        e.Graphics.DrawString(Row.ItemArray[c].ToString(), fntReportBodyFont, Brushes.Black, r[rPos], strFormat);
                        x += colWidth;
                        c++;
                        rPos++;
                    }

                    x = e.MarginBounds.Top;
                    y += iRowHeight;
                    iBottomPrintMargin = y;
                    q++;
                    ReportRowCount += 1;
                    // A further page is requested while rows remain, while a totals row is
                    // enabled, or while more tables follow. When the loop goes on instead, the
                    // rows-done branch above decides the final value.
                    if ((ReportRowCount < dt.Rows.Count) || bReportShowTotals || ds.Keys.Count > ReportTableCount) {
                        e.HasMorePages = true;
                    }
                }
                //End Section 3

                //Section 4
                PageCount += 1;
                ReportPrintDocument.DefaultPageSettings.Landscape = IsLandscape;

                e.Graphics.DrawString(PageCount.ToString(), fntReportHeaderFont, brReportHeaderFontColor, Convert.ToInt32(Math.Round(Convert.ToDouble(e.PageBounds.Width / 2))), e.MarginBounds.Bottom + 30);

                // After the last page the page counter returns to 0, so the next run prints its
                // title again. The TitleHeight setter also restores the working title height.
                if ((e.HasMorePages == false)) {
                    PageCount = 0;
                    TitleHeight = 40;
                }
                //End section 4
            }
            catch (Exception exc) {
                ErrMsg += exc.Message + " - ";
                // The error goes on to whoever printed the document (a preview control shows it),
                // so a failed page is not printed blank as if nothing went wrong.
                throw;
            }
            finally {
                // PrintingCompleted is raised after every page, not only after the last one.
                if (PrintingCompleted != null)
                    PrintingCompleted();
            }

        }//End of PrintReport
    }//End of class
}//End of namespace
