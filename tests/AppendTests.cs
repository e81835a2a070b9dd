using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class AppendTests
	{
		[Fact]
		public void PrependImageWithAPdfCoverDrawsThePictureOnItsOwnPage()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Get<TextBox>("textBoxImg").Text = d.Pdf("cover", 2);
				w.Choose("radioAppendImage", "radioPrependImg");
				w.Get<CheckBox>("checkBoxIncludeImg").Checked = true;
				w.AddFiles(d.Picture("p.png", ImageFormat.Png));
				Assert.Equal(new[] { "Message" }, w.Start(d.Out));
				Assert.Equal("p_prefix.pdf=cover:1 cover:2 img", d.Outputs());
			}
		}
	}
}
