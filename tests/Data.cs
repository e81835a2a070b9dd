using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PDFSMPro.Tests
{
	/// <summary>
	/// Makes the inputs in a fresh folder (PDFs with "Page N" written on page N, pictures) and
	/// reads the outputs back through pdftotext.
	/// </summary>
	sealed class Data : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "pdfsmpro-" + Guid.NewGuid().ToString("N"));
		public readonly string Out;

		static Data()
		{
			// The inputs are drawn with the font fallback that Wizard sets as Program does.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Wizard).TypeHandle);
		}

		public Data()
		{
			Directory.CreateDirectory(Dir);
			Out = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
		}

		public string Pdf(string name, int pages, string password = null, string title = null)
		{
			PdfDocument document = new PdfDocument();
			document.Info.Title = title ?? name;
			document.Info.Author = name + " author";
			XFont font = new XFont("Arial", 20);
			for (int n = 1; n <= pages; n++)
			{
				using (XGraphics gfx = XGraphics.FromPdfPage(document.AddPage()))
					gfx.DrawString("Page " + n + " of " + name + ".", font, XBrushes.Black, 40, 60);
			}
			if (password != null)
				document.SecuritySettings.UserPassword = password;
			string path = Path.Combine(Dir, name + ".pdf");
			document.Save(path);
			return path;
		}

		/// <summary>A red picture 40 pixels wide whose bottom quarter is green.</summary>
		public string Picture(string name, ImageFormat format, int height = 30)
		{
			string path = Path.Combine(Dir, name);
			Bitmap bitmap = new Bitmap(40, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.Red);
				g.FillRectangle(Brushes.Lime, 0, height * 3 / 4, 40, height);
			}
			bitmap.Save(path, format);
			return path;
		}

		/// <summary>
		/// An RGB TIFF of 8x8 pixels with the given number of frames, each of its own colour
		/// (32 64 c8, then 96 64 2c), written by hand: libgdiplus cannot save
		/// more than one frame.
		/// </summary>
		public string Tiff(string name, int frames)
		{
			string path = Path.Combine(Dir, name);
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
				w.Write(8);
				for (int f = 0; f < frames; f++)
				{
					// 2 + 9 entries of 12 bytes + next offset, then 3 bits per sample and 192 pixel bytes
					int bits = (int)w.BaseStream.Position + 2 + 9 * 12 + 4, pixels = bits + 6;
					int next = f + 1 < frames ? pixels + 192 : 0;
					w.Write((short)9);
					int[,] tags = { { 256, 3, 1, 8 }, { 257, 3, 1, 8 }, { 258, 3, 3, bits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 }, { 273, 4, 1, pixels }, { 277, 3, 1, 3 }, { 278, 3, 1, 8 }, { 279, 4, 1, 192 } };
					for (int t = 0; t < 9; t++)
					{
						w.Write((short)tags[t, 0]);
						w.Write((short)tags[t, 1]);
						w.Write(tags[t, 2]);
						w.Write(tags[t, 3]);
					}
					w.Write(next);
					w.Write(new short[] { 8, 8, 8 }.SelectMany(BitConverter.GetBytes).ToArray());
					for (int p = 0; p < 64; p++)
						w.Write(new[] { (byte)(0x32 + 0x64 * f), (byte)0x64, (byte)(0xc8 - 0x9c * f) });
				}
			}
			return path;
		}

		/// <summary>The text of each page of a PDF, by pdftotext.</summary>
		public static string[] Texts(string path)
		{
			// -raw keeps the rotated watermark in drawing order; the whitespace it puts between
			// its letters is dropped.
			Process p = Process.Start(new ProcessStartInfo("pdftotext", "-q -raw \"" + path + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			string[] pages = text.Split('\f');
			return pages.Take(pages.Length - 1).Select(t => Regex.Replace(t, @"\s", "")).ToArray();
		}

		public const string Watermark = "PurchaseRalvoTecPDFSplit&MergeProtoremovewatermark";

		/// <summary>
		/// "name:N" for each page that says "Page N of name.", else "img" for a page that draws a
		/// picture, else "-"; with "?" after it where the page lacks the watermark.
		/// </summary>
		public static string Pages(string path)
		{
			PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
			return string.Join(" ", Texts(path).Select((t, i) =>
			{
				Match m = Regex.Match(t, @"Page(\d+)of(\w+)\.");
				PdfDictionary images = document.Pages[i].Resources.Elements.GetDictionary("/XObject");
				return (m.Success ? m.Groups[2].Value + ":" + m.Groups[1].Value : images != null && images.Elements.Count > 0 ? "img" : "-")
					+ (t.Contains(Watermark) ? "" : "?");
			}));
		}

		/// <summary>"page:rrggbb" for each picture in a PDF, its colour read back by pdfimages.</summary>
		public string Pictures(string path)
		{
			Process.Start(new ProcessStartInfo("pdfimages", "-png -p \"" + path + "\" \"" + Path.Combine(Dir, "picture") + "\"") { UseShellExecute = false }).WaitForExit();
			return string.Join(" ", Directory.GetFiles(Dir, "picture-*.png").OrderBy(f => f, StringComparer.Ordinal).Select(f =>
			{
				using (Bitmap picture = new Bitmap(f))
					return int.Parse(Path.GetFileName(f).Split('-')[1]) + ":" + (picture.GetPixel(4, 4).ToArgb() & 0xffffff).ToString("x6");
			}));
		}

		/// <summary>The hue at the middle of the first page's bottom edge, rendered by pdftoppm.</summary>
		public float BottomHue(string path)
		{
			Process.Start(new ProcessStartInfo("pdftoppm", "-r 18 -png -singlefile \"" + path + "\" \"" + Path.Combine(Dir, "page") + "\"") { UseShellExecute = false }).WaitForExit();
			using (Bitmap page = new Bitmap(Path.Combine(Dir, "page.png")))
				return page.GetPixel(page.Width / 2, page.Height - 1).GetHue();
		}

		/// <summary>Every PDF under Out, by its path below Out, with its pages.</summary>
		public string Outputs()
		{
			return string.Join("; ", Directory.GetFiles(Out, "*", SearchOption.AllDirectories)
				.Select(f => f.Substring(Out.Length + 1).Replace('\\', '/') + "=" + Pages(f))
				.OrderBy(f => f, StringComparer.Ordinal));
		}

		public void Dispose()
		{
			Directory.Delete(Dir, true);
		}
	}
}
