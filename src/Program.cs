using System;
using System.Windows.Forms;

namespace PDFSMPro
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Without a font resolver PDFsharp finds no "Georgia" for the watermark; the package's
			// failsafe resolver stands in for the fonts of the host.
			PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
			Application.EnableVisualStyles();
			Application.Run(new Form1());
		}
	}
}
