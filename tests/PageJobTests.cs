/*
 * Each test builds its inputs, sets the step-three controls by name through Wizard.Set, runs Start
 * and compares Data.Outputs with the expected "file=pages" list. All the expected pages lack the
 * "?" mark, so every page is expected to carry the watermark.
 */
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace PDFSMPro.Tests
{
	/// <summary>Merge, Split, Remove and Extract, each page choice through its own method.</summary>
	public class PageJobTests
	{
		/// <summary>
		/// a has 3 pages and b has 2; the png and the gif give one "img" page each and the TIFF one
		/// per frame, so there are 4 "img" pages in all.
		/// </summary>
		[Fact]
		public void MergeAllTakesEveryPageEveryPictureAndEveryTiffFrame()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.Set("checkBoxIncludeImg");
				w.AddFiles(d.Pdf("a", 3), d.Pdf("b", 2), d.Picture("p.png", ImageFormat.Png), d.Picture("g.gif", ImageFormat.Gif), d.Tiff("t.tif", 2));
				Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, "m.pdf")));
				Assert.Equal("m.pdf=a:1 a:2 a:3 b:1 b:2 img img img img", d.Outputs());
			}
		}

		/// <summary>
		/// The page choice applies only to PDF pages: the picture always adds one "img" page at the
		/// end. The upper box is set before the lower one because the lower box is held below it.
		/// Worked cases: odd pages limited to 2..5 give 3 and 5, even pages limited to 3..5 give 4,
		/// and custom "4,1-2" keeps the order it is written in.
		/// </summary>
		[Theory]
		[InlineData("RBPrange R2=3 R1=2", "a:2 a:3 img")]
		[InlineData("RBodd", "a:1 a:3 a:5 img")]
		[InlineData("RBodd checkBox1 OR2=5 OR1=2", "a:3 a:5 img")]
		[InlineData("RBeven", "a:2 a:4 img")]
		[InlineData("RBeven checkBox2 ER2=5 ER1=3", "a:4 img")]
		[InlineData("RBcustom textBoxCustom=4,1-2", "a:4 a:1 a:2 img")]
		public void MergeTakesTheChosenPagesOfEachPdf(string settings, string pages)
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.Set("checkBoxIncludeImg");
				w.AddFiles(d.Pdf("a", 5), d.Picture("p.png", ImageFormat.Png));
				w.Click("buttonNext");
				w.Set(settings);
				Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, "m.pdf")));
				Assert.Equal("m.pdf=" + pages, d.Outputs());
			}
		}

		[Fact]
		public void MergeFitsThePageToAPictureTallerThanIt()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.Set("checkBoxIncludeImg");
				// The picture is 40 pixels wide and 2000 tall.
				w.AddFiles(d.Picture("tall.png", ImageFormat.Png, 2000));
				w.Click("buttonNext");
				w.Set("RBodd");
				Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, "m.pdf")));
				// Green, the picture's bottom quarter, and not red: the page is as tall as the picture.
				Assert.Equal(120, d.BottomHue(Path.Combine(d.Out, "m.pdf")));
			}
		}

		/// <summary>
		/// In Split, AR=2 cuts the PDF into files of two pages each, named by their first page
		/// (a_1, a_3, a_5). While checkBox3 is checked the files go into a folder named after the
		/// source; unchecked, they go straight into Out. A range of 2..5 cut by 2 gives a_2 and
		/// a_4, and with odd or even pages each file holds one page. Custom split files are
		/// numbered in sequence, one per comma part, and not by their page. Remove writes the pages
		/// left over. Extract of "4,1-2" writes pages 1, 2 and 4 in page order, while Merge keeps
		/// the written order.
		/// </summary>
		[Theory]
		[InlineData("radioSplit", "AR=2", "a/a_1.pdf=a:1 a:2; a/a_3.pdf=a:3 a:4; a/a_5.pdf=a:5")]
		[InlineData("radioSplit", "!checkBox3 AR=2", "a_1.pdf=a:1 a:2; a_3.pdf=a:3 a:4; a_5.pdf=a:5")]
		[InlineData("radioSplit", "RBPrange R2=5 R1=2 PR=2 !checkBox3", "a_2.pdf=a:2 a:3; a_4.pdf=a:4 a:5")]
		[InlineData("radioSplit", "RBPrange R2=4 PR=3", "a/a_1.pdf=a:1 a:2 a:3; a/a_4.pdf=a:4")]
		[InlineData("radioSplit", "RBodd", "a/a_1.pdf=a:1; a/a_3.pdf=a:3; a/a_5.pdf=a:5")]
		[InlineData("radioSplit", "RBodd checkBox1 OR2=5 OR1=2", "a/a_3.pdf=a:3; a/a_5.pdf=a:5")]
		[InlineData("radioSplit", "RBeven", "a/a_2.pdf=a:2; a/a_4.pdf=a:4")]
		[InlineData("radioSplit", "RBeven checkBox2 ER2=5 ER1=3", "a/a_4.pdf=a:4")]
		[InlineData("radioSplit", "RBcustom textBoxCustom=2-3,5", "a/a_1.pdf=a:2 a:3; a/a_2.pdf=a:5")]
		[InlineData("radioRemove", "R2=3 R1=2", "a_removed.pdf=a:1 a:4 a:5")]
		[InlineData("radioRemove", "RBodd", "a_removed.pdf=a:2 a:4")]
		[InlineData("radioRemove", "RBodd checkBox1 OR2=5 OR1=2", "a_removed.pdf=a:1 a:2 a:4")]
		[InlineData("radioRemove", "RBeven", "a_removed.pdf=a:1 a:3 a:5")]
		[InlineData("radioRemove", "RBeven checkBox2 ER2=5 ER1=3", "a_removed.pdf=a:1 a:2 a:3 a:5")]
		[InlineData("radioRemove", "RBcustom textBoxCustom=1,3-4", "a_removed.pdf=a:2 a:5")]
		[InlineData("radioButtonExtract", "RBPrange R2=3 R1=2", "a_extracted.pdf=a:2 a:3")]
		[InlineData("radioButtonExtract", "RBodd", "a_extracted.pdf=a:1 a:3 a:5")]
		[InlineData("radioButtonExtract", "RBodd checkBox1 OR2=5 OR1=2", "a_extracted.pdf=a:3 a:5")]
		[InlineData("radioButtonExtract", "RBeven", "a_extracted.pdf=a:2 a:4")]
		[InlineData("radioButtonExtract", "RBeven checkBox2 ER2=5 ER1=3", "a_extracted.pdf=a:4")]
		[InlineData("radioButtonExtract", "RBcustom textBoxCustom=4,1-2", "a_extracted.pdf=a:1 a:2 a:4")]
		public void SplitRemoveAndExtractWriteTheChosenPages(string operation, string settings, string outputs)
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				// For radioRemove, R2 and R1 are set without RBPrange because the range is already
				// chosen for that job.
				w.Choose(operation);
				w.AddFiles(d.Pdf("a", 5));
				w.Click("buttonNext");
				w.Set(settings);
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal(outputs, d.Outputs());
			}
		}
	}
}
