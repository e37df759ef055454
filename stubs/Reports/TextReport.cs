// Stand-in for the report renderer (the report engine with its preview window, printing and PDF export). It renders a
// report given as lines of text, page by page in a fixed-width font: into its own preview window, to the printer
// (PrintDocument) and into a plain PDF file.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reports
{
	public class TextReport
	{
		// A4 in points, the margin, the font size and the line height (points).
		const float PageWidth = 595, PageHeight = 842, Margin = 50, FontSize = 9, Leading = 11;
		static readonly int LinesPerPage = (int)((PageHeight - 2 * Margin) / Leading);
		readonly List<string[]> pages = new List<string[]>();
		readonly string title;

		public TextReport(string title, IEnumerable<string> lines)
		{
			this.title = title;
			List<string> all = lines.ToList();
			for (int i = 0; i == 0 || i < all.Count; i += LinesPerPage)
				pages.Add(all.Skip(i).Take(LinesPerPage).ToArray());
		}

		void DrawPage(Graphics g, int page)
		{
			g.PageUnit = GraphicsUnit.Point;
			using (Font font = new Font(FontFamily.GenericMonospace, FontSize, GraphicsUnit.World))
				for (int i = 0; i < pages[page].Length; i++)
					g.DrawString(pages[page][i], font, Brushes.Black, Margin, Margin + i * Leading);
		}

		/// <summary>Shows the pages in a preview window (Escape closes it).</summary>
		public void ShowPreview(IWin32Window owner)
		{
			using (Form form = new Form { Text = title, Size = new Size(900, 800), StartPosition = FormStartPosition.CenterParent, KeyPreview = true })
			{
				form.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) form.Close(); };
				FlowLayoutPanel panel = new FlowLayoutPanel { Name = "pages", Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
				for (int i = 0; i < pages.Count; i++)
				{
					Bitmap image = new Bitmap((int)(PageWidth * 100 / 72), (int)(PageHeight * 100 / 72));
					image.SetResolution(100, 100);
					using (Graphics g = Graphics.FromImage(image))
					{
						g.Clear(Color.White);
						DrawPage(g, i);
					}
					panel.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(10) });
				}
				form.Controls.Add(panel);
				form.ShowDialog(owner);
				foreach (PictureBox box in panel.Controls)
					box.Image.Dispose();
			}
		}

		/// <summary>Prints the pages on the printer the user chooses; false when the user cancels.</summary>
		public bool Print(IWin32Window owner)
		{
			using (PrintDocument document = new PrintDocument { DocumentName = title })
			using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
			{
				if (dialog.ShowDialog(owner) != DialogResult.OK)
					return false;
				int page = 0;
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					DrawPage(e.Graphics, page++);
					e.HasMorePages = page < pages.Count;
				};
				document.Print();
				return true;
			}
		}

		/// <summary>The pages as a PDF file (Courier, text only).</summary>
		public byte[] ExportToPdf()
		{
			// Objects: 1 catalog, 2 page tree, 3 font, then per page its page object and its contents.
			List<string> objects = new List<string>
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>",
			};
			foreach (string[] page in pages)
			{
				StringBuilder text = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "BT /F1 {0} Tf {1} TL {2} {3} Td\n", FontSize, Leading, Margin, PageHeight - Margin - FontSize));
				foreach (string line in page)
					text.Append("(").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
				text.Append("ET");
				objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", PageWidth, PageHeight, objects.Count + 2));
				objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
			}
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int offset in offsets)
				pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			// One byte per character (Latin-1, which WinAnsi matches for the letters used here); others become '?'.
			return pdf.ToString().Select(c => c < 256 ? (byte)c : (byte)'?').ToArray();
		}
	}
}
