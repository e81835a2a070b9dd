using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class RemoveExtractTests
	{
		[Fact]
		public void RemoveByRangeKeepsTheRest()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioRemove");
				w.AddFiles(d.Pdf("a", 5));
				w.Click("buttonNext");
				w.Get<NumericUpDown>("R2").Value = 3;
				w.Get<NumericUpDown>("R1").Value = 2;
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("a_removed.pdf=a:1 a:4 a:5", d.Outputs());
			}
		}
	}
}
