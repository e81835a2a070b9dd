using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class StepTests
	{
		[Fact]
		public void NextAndBackWalkTheThreeStepsAndExitCloses()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				Assert.Equal("PDFSMPro", w.Form.Text);
				Assert.True(w.Get<GroupBox>("groupBox1").Visible);
				Assert.False(w.Get<Button>("buttonBack").Enabled);
				w.Choose("radioMerge");
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);
				Assert.False(w.Get<GroupBox>("groupBox1").Visible);
				w.AddFiles(d.Pdf("a", 1));
				w.Click("buttonNext");
				Assert.True(w.Get<GroupBox>("groupBox3").Visible);
				Assert.False(w.Get<Button>("buttonNext").Enabled);
				w.Click("buttonBack");
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);
				Assert.True(w.Get<Button>("buttonNext").Enabled);
				w.Click("buttonBack");
				Assert.True(w.Get<GroupBox>("groupBox1").Visible);
				Assert.False(w.Get<Button>("buttonBack").Enabled);
				Assert.Empty(w.Captions);
				w.Click("buttonExit");
				Assert.False(w.Form.Visible);
			}
		}

		[Fact]
		public void NextOnTheFileStepRefusesNoFilesAndMoreThanTen()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.Click("buttonNext");
				Assert.Equal(new[] { "Alert!" }, w.Captions);
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);

				w.AddFiles(Enumerable.Range(1, 11).Select(n => d.Pdf("f" + n, 1)).ToArray());
				Assert.Equal(11, w.Get<ListView>("listView1").Items.Count);
				w.Click("buttonNext");
				Assert.Equal(new[] { "Alert!", "Alert!" }, w.Captions);
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);
			}
		}

		[Fact]
		public void ARowWithItsOwnPagesSwitchesToCustomPages()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.AddFiles(d.Pdf("a", 3), d.Pdf("b", 3));
				w.Get<ListView>("listView1").Items[1].Text = "2-3";
				w.Click("buttonNext");
				Assert.True(w.Get<GroupBox>("groupBox3").Visible);
				Assert.True(w.Get<RadioButton>("RBcustom").Checked);
				Assert.False(w.Get<TextBox>("textBoxCustom").Enabled);

				Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, "m.pdf")));
				Assert.Equal("a:1 a:2 a:3 b:2 b:3", Data.Pages(Path.Combine(d.Out, "m.pdf")));
			}
		}
	}
}
