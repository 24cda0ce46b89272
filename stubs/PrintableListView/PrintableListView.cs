// Stand-in for the third-party printable list control that the views print from: a ListView that
// prints its column titles and rows through a PrintDocument, page after page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PrintableListView
{
    public class PrintableListView : ListView
    {
        private PrintDocument printDocument = new PrintDocument();
        private int nextRow;

        public bool FitToPage { get; set; }

        public PrintableListView()
        {
            printDocument.BeginPrint += delegate { nextRow = 0; };
            printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // Mono's printing places text in points whatever the page unit (1/100 inch), and
                // sizes it at 96 to the inch: draw in points, with fonts at 72/96 of their size.
                // It also keeps one Graphics, transform and all, from page to page.
                e.Graphics.ResetTransform();
                e.Graphics.PageUnit = GraphicsUnit.Point;
                printPage(e, 72f / 100, 72f / 96);
            };
        }

        public void Print()
        {
            PrintDialog dialog = new PrintDialog();
            dialog.Document = printDocument;
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // Mono turns Landscape pages once more from the second page on; a turned paper
            // prints every page right.
            PageSettings page = printDocument.DefaultPageSettings;
            PaperSize paper = page.PaperSize;
            bool landscape = page.Landscape;
            if (landscape)
            {
                page.Landscape = false;
                page.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
            }
            try
            {
                printDocument.Print();
            }
            finally
            {
                page.PaperSize = paper;
                page.Landscape = landscape;
            }
        }

        /// <summary>
        /// Draws the pages as images at 100 dots per inch, the unit of printing; Mono's own
        /// preview asks for an installed printer first.
        /// </summary>
        public void PrintPreview()
        {
            Form preview = new Form();
            preview.Text = "Print Preview";
            preview.Size = new Size(900, 700);
            preview.StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel pages = new FlowLayoutPanel();
            pages.Dock = DockStyle.Fill;
            pages.AutoScroll = true;
            pages.BackColor = Color.Gray;
            preview.Controls.Add(pages);

            nextRow = 0;
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(850, 1100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                    printPage(e, 1, 1);
                    more = e.HasMorePages;
                }
                PictureBox picture = new PictureBox();
                picture.Image = page;
                picture.Size = page.Size;
                pages.Controls.Add(picture);
            }
            preview.ShowDialog(this);
        }

        public void PageSetup()
        {
            PageSetupDialog dialog = new PageSetupDialog();
            dialog.Document = printDocument;
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Draws one page; unit is the drawing units in 1/100 inch, fontScale the size of the
        /// fonts drawn to their own.
        /// </summary>
        private void printPage(PrintPageEventArgs e, float unit, float fontScale)
        {
            Rectangle bounds = e.MarginBounds;
            int width = 0;
            foreach (ColumnHeader column in Columns)
                width += column.Width;
            float scale = FitToPage && width > 0 ? (float)bounds.Width / width : 1f;
            e.Graphics.TranslateTransform(bounds.Left * unit, bounds.Top * unit);
            e.Graphics.ScaleTransform(scale, scale);

            float rowHeight = Font.GetHeight(e.Graphics) + 4 * unit;
            float y = 0;
            using (Font font = new Font(Font.FontFamily, Font.SizeInPoints * fontScale, Font.Style))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                printRow(e.Graphics, bold, null, ref y, rowHeight, unit);
                while (nextRow < Items.Count && (y + rowHeight) * scale <= bounds.Height * unit)
                {
                    printRow(e.Graphics, font, Items[nextRow], ref y, rowHeight, unit);
                    nextRow++;
                }
            }
            e.HasMorePages = nextRow < Items.Count;
        }

        /// <summary>
        /// Prints one line: the column titles when item is null, else the item's cells.
        /// </summary>
        private void printRow(Graphics g, Font font, ListViewItem item, ref float y, float rowHeight, float unit)
        {
            float x = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                float width = Columns[i].Width * unit;
                string text = item == null ? Columns[i].Text : (i < item.SubItems.Count ? item.SubItems[i].Text : "");
                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (Columns[i].TextAlign == HorizontalAlignment.Right) format.Alignment = StringAlignment.Far;
                Color color = item == null ? Color.Black : (item.UseItemStyleForSubItems || i >= item.SubItems.Count ? item.ForeColor : item.SubItems[i].ForeColor);
                using (Brush brush = new SolidBrush(color))
                    g.DrawString(text, font, brush, new RectangleF(x + 2 * unit, y, width - 4 * unit, rowHeight), format);
                x += width;
            }
            g.DrawLine(Pens.Gray, 0, y + rowHeight - unit, x, y + rowHeight - unit);
            y += rowHeight;
        }
    }
}
