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
            printDocument.PrintPage += printPage;
        }

        public void Print()
        {
            PrintDialog dialog = new PrintDialog();
            dialog.Document = printDocument;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                printDocument.Print();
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
                    printPage(this, e);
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

        private void printPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            int width = 0;
            foreach (ColumnHeader column in Columns)
                width += column.Width;
            float scale = FitToPage && width > 0 ? (float)bounds.Width / width : 1f;
            e.Graphics.TranslateTransform(bounds.Left, bounds.Top);
            e.Graphics.ScaleTransform(scale, scale);

            float rowHeight = Font.GetHeight(e.Graphics) + 4;
            float y = 0;
            using (Font bold = new Font(Font, FontStyle.Bold))
                printRow(e.Graphics, bold, null, ref y, rowHeight);
            while (nextRow < Items.Count && (y + rowHeight) * scale <= bounds.Height)
            {
                printRow(e.Graphics, Font, Items[nextRow], ref y, rowHeight);
                nextRow++;
            }
            e.HasMorePages = nextRow < Items.Count;
        }

        /// <summary>
        /// Prints one line: the column titles when item is null, else the item's cells.
        /// </summary>
        private void printRow(Graphics g, Font font, ListViewItem item, ref float y, float rowHeight)
        {
            float x = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = item == null ? Columns[i].Text : (i < item.SubItems.Count ? item.SubItems[i].Text : "");
                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (Columns[i].TextAlign == HorizontalAlignment.Right) format.Alignment = StringAlignment.Far;
                Color color = item == null ? Color.Black : (item.UseItemStyleForSubItems || i >= item.SubItems.Count ? item.ForeColor : item.SubItems[i].ForeColor);
                using (Brush brush = new SolidBrush(color))
                    g.DrawString(text, font, brush, new RectangleF(x + 2, y, Columns[i].Width - 4, rowHeight), format);
                x += Columns[i].Width;
            }
            g.DrawLine(Pens.Gray, 0, y + rowHeight - 1, x, y + rowHeight - 1);
            y += rowHeight;
        }
    }
}
