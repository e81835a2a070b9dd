// Stand-in for XImage.FromGdiPlusImage, which only PDFsharp's GDI+ build has and no registry
// serves. It saves the System.Drawing.Image as PNG and hands it on to XImage.FromStream of the
// PDFsharp 6.2.4 core build, so the call sites in src/ stay as they are.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PdfSharp.Drawing
{
	public static class XImageGdiPlus
	{
		extension(XImage)
		{
			public static XImage FromGdiPlusImage(Image image)
			{
				MemoryStream stream = new MemoryStream();
				image.Save(stream, ImageFormat.Png);
				stream.Position = 0;
				return XImage.FromStream(stream);
			}
		}
	}
}
