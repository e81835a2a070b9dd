using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class SplitTests
	{
		static Wizard Split(Data d, params string[] files)
		{
			Wizard w = new Wizard();
			w.Choose("radioSplit");
			w.AddFiles(files);
			w.Click("buttonNext");
			return w;
		}

		[Fact]
		public void OddPagesWithinARangeGoOneFileEach()
		{
			using (Data d = new Data())
			using (Wizard w = Split(d, d.Pdf("a", 6)))
			{
				w.Get<RadioButton>("RBodd").Checked = true;
				w.Get<CheckBox>("checkBox1").Checked = true;
				w.Get<NumericUpDown>("OR2").Value = 5;
				w.Get<NumericUpDown>("OR1").Value = 2;
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("a/a_3.pdf=a:3; a/a_5.pdf=a:5", d.Outputs());
			}
		}

		[Fact]
		public void EvenPagesGoOneFileEach()
		{
			using (Data d = new Data())
			using (Wizard w = Split(d, d.Pdf("a", 5)))
			{
				w.Get<RadioButton>("RBeven").Checked = true;
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("a/a_2.pdf=a:2; a/a_4.pdf=a:4", d.Outputs());
			}
		}

		[Fact]
		public void EachCustomEntryIsAFile()
		{
			using (Data d = new Data())
			using (Wizard w = Split(d, d.Pdf("a", 5)))
			{
				w.Get<RadioButton>("RBcustom").Checked = true;
				w.Get<TextBox>("textBoxCustom").Text = "2-3,5";
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("a/a_1.pdf=a:2 a:3; a/a_2.pdf=a:5", d.Outputs());
			}
		}
	}
}
