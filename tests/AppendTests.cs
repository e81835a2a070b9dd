/*
 * Tests of the Append PDF, Append Image and Prepend Image jobs, run through Wizard on inputs that
 * Data builds. Each test checks that Start shows a single "Message" caption, then compares the
 * output against an expected string: the page list from Data.Outputs, or the page and colour of
 * each picture from Data.Pictures.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class AppendTests
	{
		/// <summary>
		/// The side radio decides where the fixed PDF "f" goes and names the output: with
		/// radioPrefix its pages come before those of "a" and the file is a_prefix.pdf; with
		/// radioPostfix they come after and the file is a_postfix.pdf.
		/// </summary>
		[Theory]
		[InlineData("radioPrefix", "a_prefix.pdf=f:1 f:2 a:1 a:2")]
		[InlineData("radioPostfix", "a_postfix.pdf=a:1 a:2 f:1 f:2")]
		public void AppendPdfOpensAProtectedFixedPdfWithItsPassword(string side, string outputs)
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				// The fixed PDF is made with the user password "pw", so the job can open it only
				// with the password typed into textBoxAppendPass.
				w.Get<TextBox>("textBoxFix").Text = d.Pdf("f", 2, "pw");
				w.Get<TextBox>("textBoxAppendPass").Text = "pw";
				w.Choose("radioAppend", side);
				w.AddFiles(d.Pdf("a", 2));
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal(outputs, d.Outputs());
			}
		}

		/// <summary>
		/// The fixed image is a two-frame TIFF, so each listed file gains two "img" pages: a gives
		/// a:1 a:2 img img, the single picture p gives 1 + 2 = 3, and the two-frame r.tif gives 2 +
		/// 2 = 4.
		/// </summary>
		[Fact]
		public void AppendImageAfterAPdfAPictureOrATiffAddsEachTiffFrameAsItsOwnPage()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Get<TextBox>("textBoxImg").Text = d.Tiff("t.tif", 2);
				w.Choose("radioAppendImage", "radioAppendImg");
				w.Set("checkBoxIncludeImg");
				w.AddFiles(d.Pdf("a", 2), d.Picture("p.png", ImageFormat.Png), d.Tiff("r.tif", 2));
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("a_postfix.pdf=a:1 a:2 img img; p_postfix.pdf=img img img; r_postfix.pdf=img img img img", d.Outputs());
			}
		}

		[Fact]
		public void PrependImageAfterAPdfATiffAndAPictureDrawsThePictureOnItsOwnPage()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				// The prepended source is a comma-separated list: the two-page PDF "cover", the
				// two TIFF frames and q.png. Put before p.png, that makes cover:1 cover:2 followed
				// by four "img" pages.
				w.Get<TextBox>("textBoxImg").Text = d.Pdf("cover", 2) + "," + d.Tiff("t.tif", 2) + "," + d.Picture("q.png", ImageFormat.Png);
				w.Choose("radioAppendImage", "radioPrependImg");
				w.Set("checkBoxIncludeImg");
				w.AddFiles(d.Picture("p.png", ImageFormat.Png));
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("p_prefix.pdf=cover:1 cover:2 img img img img", d.Outputs());
			}
		}

		/// <summary>
		/// The same inputs run once as a Merge, saved to m.pdf, and once as Append Image, where the
		/// save path is the output folder and the file checked is a_postfix.pdf.
		/// </summary>
		[Theory]
		[InlineData("radioMerge", "m.pdf", "m.pdf")]
		[InlineData("radioAppendImage radioAppendImg", "", "a_postfix.pdf")]
		public void MergeAndAppendImageDrawEachFrameOfAnRgbTiffOnItsOwnPage(string choice, string savePath, string output)
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				string tif = d.Tiff("t.tif", 2);
				w.Get<TextBox>("textBoxImg").Text = tif;
				w.Choose(choice.Split(' '));
				w.Set("checkBoxIncludeImg");
				w.AddFiles(d.Pdf("a", 1), tif);
				Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, savePath)));
				// In both runs the one-page PDF "a" comes first, so the two TIFF frames land on
				// pages 2 and 3, each with the colour that Data.Tiff gives its frame.
				Assert.Equal("2:3264c8 3:96642c", d.Pictures(Path.Combine(d.Out, output)));
			}
		}
	}
}
