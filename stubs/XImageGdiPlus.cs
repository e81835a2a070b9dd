// Stand-in for XImage.FromGdiPlusImage, which only PDFsharp's GDI+ build has and no registry
// serves. It saves the System.Drawing.Image as PNG, with the picture's resolution, and hands it on
// to XImage.FromStream of the PDFsharp 6.2.4 core build, so the call sites in src/ stay as they are.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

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
				// libgdiplus writes no pHYs chunk, and PDFsharp then reports 96 dpi but draws the
				// picture at 72 dpi. The picture's own resolution (96 where it has none, as GDI+
				// gives) goes in after the signature and the IHDR chunk, the first 33 bytes.
				byte[] png = stream.ToArray();
				byte[] chunk = new byte[21];
				Put(chunk, 0, 9);
				Encoding.ASCII.GetBytes("pHYs").CopyTo(chunk, 4);
				Put(chunk, 8, PixelsPerMetre(image.HorizontalResolution));
				Put(chunk, 12, PixelsPerMetre(image.VerticalResolution));
				chunk[16] = 1;
				Put(chunk, 17, Crc(chunk, 4, 13));
				stream = new MemoryStream();
				stream.Write(png, 0, 33);
				stream.Write(chunk, 0, chunk.Length);
				stream.Write(png, 33, png.Length - 33);
				stream.Position = 0;
				return XImage.FromStream(stream);
			}
		}

		static int PixelsPerMetre(float dpi)
		{
			return (int)Math.Round((dpi > 0 ? dpi : 96) / 0.0254);
		}

		/// <summary>Writes a number big-endian, as PNG keeps it.</summary>
		static void Put(byte[] bytes, int at, int value)
		{
			for (int k = 0; k < 4; k++)
				bytes[at + k] = (byte)(value >> (24 - 8 * k));
		}

		/// <summary>The CRC-32 that closes a PNG chunk, over its type and data.</summary>
		static int Crc(byte[] bytes, int at, int count)
		{
			uint crc = 0xffffffff;
			for (int n = at; n < at + count; n++)
			{
				crc ^= bytes[n];
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			return (int)~crc;
		}
	}
}
