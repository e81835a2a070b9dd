/*
 * Tests of the three steps of the wizard. They cover moving through group boxes one to three with
 * Next and Back, Next refusing bad file lists, and how each operation enables, checks, labels and
 * bounds the step-three controls.
 */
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
				// Back is off on the first step and Next is off on the last.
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
				// Walking forward and back shows no message box.
				Assert.Empty(w.Captions);
				w.Click("buttonExit");
				// Exit is expected to hide the form.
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
				// With an empty list, Next shows "Alert!" and stays on step two.
				Assert.Equal(new[] { "Alert!" }, w.Captions);
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);

				// All eleven files are listed; the limit of ten is enforced only when Next is
				// pressed, which shows a second alert.
				w.AddFiles(Enumerable.Range(1, 11).Select(n => d.Pdf("f" + n, 1)).ToArray());
				Assert.Equal(11, w.Get<ListView>("listView1").Items.Count);
				w.Click("buttonNext");
				Assert.Equal(new[] { "Alert!", "Alert!" }, w.Captions);
				Assert.True(w.Get<GroupBox>("groupBox2").Visible);
			}
		}

		[Fact]
		public void EachChoiceEnablesItsOwnBoxesAndTheBoxesKeepTheirOrder()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				// radioSplit is checked first, so choosing Remove has to undo what Split set.
				w.Set("radioSplit");
				w.Choose("radioRemove");
				w.AddFiles(d.Pdf("a", 1));
				w.Click("buttonNext");
				// For Remove, RBPall is off, RBPrange is checked and relabelled, panel3 is hidden
				// and checkBox3 is disabled.
				Assert.False(w.Get<RadioButton>("RBPall").Enabled);
				Assert.True(w.Get<RadioButton>("RBPrange").Checked);
				Assert.Equal("Remove by page range", w.Get<RadioButton>("RBPrange").Text);
				Assert.False(w.Get<Panel>("panel3").Visible);
				Assert.False(w.Get<CheckBox>("checkBox3").Enabled);
				Assert.True(w.Get<Panel>("panel5").Enabled);

				// Odd pages disable panel5 and enable checkBox1; panel1 turns on only once
				// checkBox1 is checked. Switching to custom pages clears checkBox1 and enables
				// textBoxCustom.
				w.Set("RBodd");
				Assert.False(w.Get<Panel>("panel5").Enabled);
				Assert.True(w.Get<CheckBox>("checkBox1").Enabled);
				Assert.False(w.Get<Panel>("panel1").Enabled);
				w.Set("checkBox1");
				Assert.True(w.Get<Panel>("panel1").Enabled);
				w.Set("RBcustom");
				Assert.False(w.Get<CheckBox>("checkBox1").Checked);
				Assert.True(w.Get<TextBox>("textBoxCustom").Enabled);

				// The range boxes keep R1 below R2: with R2 at 4, R1=9 ends at 3, and R2=2 then
				// stays at 4 because R1 is 3. The remaining boxes are expected to end at the
				// values asserted below.
				w.Set("R2=4 R1=9");
				Assert.Equal(3, w.Get<NumericUpDown>("R1").Value);
				w.Set("R2=2");
				Assert.Equal(4, w.Get<NumericUpDown>("R2").Value);
				w.Set("PR=9");
				Assert.Equal(2, w.Get<NumericUpDown>("PR").Value);
				w.Set("OR1=5");
				Assert.Equal(1, w.Get<NumericUpDown>("OR1").Value);
				w.Set("OR2=1");
				Assert.Equal(2, w.Get<NumericUpDown>("OR2").Value);
				w.Set("ER1=2");
				Assert.Equal(1, w.Get<NumericUpDown>("ER1").Value);

				// Going back to step one and choosing Split brings back its own state: panels 3
				// and 4 shown, checkBox3 and RBPall checked, and the Split label.
				w.Click("buttonBack");
				w.Click("buttonBack");
				w.Choose("radioSplit");
				w.Click("buttonNext");
				Assert.True(w.Get<Panel>("panel3").Visible);
				Assert.True(w.Get<Panel>("panel4").Visible);
				Assert.True(w.Get<CheckBox>("checkBox3").Checked);
				Assert.True(w.Get<RadioButton>("RBPall").Checked);
				Assert.Equal("Split by page range", w.Get<RadioButton>("RBPrange").Text);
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
				// Typing "2-3" in the first column of b's row gives that PDF its own pages. Next
				// then checks RBcustom and disables textBoxCustom, and the merge takes all of a
				// but only pages 2 and 3 of b.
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
