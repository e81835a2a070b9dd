/*
 * Removes or extracts pages from every PDF in listView1, reading each file's path from sub-item 4
 * and its password from sub-item 5. For each file, a method opens the source for import and builds
 * a new document. Its metadata comes from the source or from the metadata text boxes. The method
 * copies only the pages its selection rule keeps, draws a diagonal text watermark on each kept
 * page, and saves the result to the folder in textBoxSavepath with a "_removed" or "_extracted"
 * suffix. The methods differ only in which page indices survive. All of them advance progressBar1
 * one step per file and report through a message box. An exception stops the batch at that file,
 * and outputs saved before it stay on disk.
 */
using System;
using System.Windows.Forms;

using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;


namespace PDFSMPro
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Keeps zero-based indices 1, 3, 5… (page numbers 2, 4, 6…), dropping the odd page
		/// numbers. A five-page file yields pages 2 and 4. A one-page file yields no pages, so no
		/// output is written for it.
		/// </summary>
		private void RemoveOddPages()
		{
			try
			{
				// Maximum equals the file count, so the single increment per file brings the bar
				// exactly to full at the end of the loop.
				progressBar1.Visible=true; 
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					// Import mode is what lets this document's pages be added to outputDocument. A
					// wrong password or unreadable file throws here and ends the whole batch in
					// the catch block.
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					// When checked, the four descriptive fields are copied from the source. When
					// unchecked, they come from the text boxes, even if those are empty.
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					// The modification date is set to the local time whichever metadata source was
					// chosen.
					outputDocument.Info.ModificationDate=DateTime.Now;
					int count = inputDocument.PageCount;
					// Starting at 1 with a step of 2 selects the second, fourth and later
					// even-numbered pages; a count of 6 gives idx 1, 3 and 5.
					for (int idx=1;idx<count;idx+=2)
					{
						PdfPage page=inputDocument.Pages[idx];
						outputDocument.AddPage(page);
					}
					// A document with no pages is not saved, but the progress step and the final
					// success message still happen for it.
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							// Append draws on top of the page's existing content, so the watermark
							// appears over the text and images already there.
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							// The translate, rotate, translate sequence rotates about the page
							// centre by the angle of the page diagonal. For a 595 by 842 point
							// page, atan(842/595) is about 54.8 degrees, applied as -54.8, so the
							// text runs along the diagonal.
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							// Alpha 255 makes the black fully opaque, so the glyphs hide whatever
							// lies beneath them.
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							// With Near alignment the point is the text's top-left corner.
							// Offsetting by half the leftover width and height centres the
							// measured string on the page centre, which the rotation leaves in
							// place.
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						// The path is built by plain concatenation with a backslash, so report.pdf
						// becomes folder\report_removed.pdf. Every remove method uses this suffix,
						// so their outputs for the same source go to the same path.
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_removed.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				// This message appears after the loop even when the list was empty or some files
				// produced no output.
				MessageBox.Show("PDF pages removed successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				// The batch stops at the failing file, and files processed before it keep their
				// saved outputs. The bar is reset so the next run starts from zero.
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Keeps every page except those whose zero-based index is even and lies from OR1.Value-1
		/// to OR2.Value-1. In 1-based terms, it drops the odd page numbers inside the range OR1 to
		/// OR2 inclusive.
		/// </summary>
		private void RemoveOddPagesWithin()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					for (int idx=0;idx<inputDocument.PageCount;idx++)
					{
						// Example: OR1 2 and OR2 7 cover indices 1 to 6. The even ones, 2, 4 and
						// 6, are page numbers 3, 5 and 7 and are dropped, while pages 1, 2, 4, 6
						// and 8 onward are kept. If OR1 exceeds OR2, no index matches and every
						// page is kept.
						if (idx<=(Convert.ToInt32(OR2.Value)-1) && idx>=(Convert.ToInt32(OR1.Value)-1) && idx%2==0)
						{
						}
						else
						{
							PdfPage page=inputDocument.Pages[idx];
							outputDocument.AddPage(page);
						}
					}
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						// Uses the same "_removed" suffix as the plain odd-page removal, so both
						// write the same output path for one source.
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_removed.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages removed successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Keeps zero-based indices 0, 2, 4… (page numbers 1, 3, 5…), dropping the even page
		/// numbers. A one-page file keeps its only page and is still saved.
		/// </summary>
		private void RemoveEvenPages()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					int count = inputDocument.PageCount;
					for (int idx=0;idx<count;idx+=2)
					{
						PdfPage page=inputDocument.Pages[idx];
						outputDocument.AddPage(page);
					}
					// A file can only have zero pages here if the source has none, because index 0
					// is always taken otherwise.
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_removed.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages removed successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Mirrors RemoveOddPagesWithin: it drops odd zero-based indices, which are even page
		/// numbers, only inside the 1-based range ER1 to ER2 inclusive.
		/// </summary>
		private void RemoveEvenPagesWithin()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					for (int idx=0;idx<inputDocument.PageCount;idx++)
					{
						// Example: ER1 2 and ER2 7 cover indices 1 to 6. Indices 1, 3 and 5 (pages
						// 2, 4 and 6) are dropped, and every other page is kept.
						if (idx<=(Convert.ToInt32(ER2.Value)-1) && idx>=(Convert.ToInt32(ER1.Value)-1) && idx%2!=0)
						{
						}
						else
						{
							PdfPage page=inputDocument.Pages[idx];
							outputDocument.AddPage(page);
						}
					}
					// Because pages outside the range are always kept, the output is empty only
					// when every page lies inside it and is dropped.
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_removed.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages removed successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Drops the pages listed in a comma-separated spec of single page numbers and "first-last"
		/// ranges, all 1-based and inclusive.
		/// </summary>
		private void RemoveCustomPages()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				// b advances in step with j, so both index the same list row.
				int b=0;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					string[] arr=null;
					// The row's own text takes precedence, then textBoxCustom. If both are empty,
					// the spec is a range from 1 to the value in sub-item 2 of the row.
					if (listView1.Items[b].Text!="")
					{
						arr=listView1.Items[b].Text.Split(',');
					}
					else
					{
						if (textBoxCustom.Text!="")
						{
							arr=textBoxCustom.Text.Split(',');
						}
						else
						{
							// If sub-item 2 is empty this builds "1-", whose empty upper bound
							// makes Convert.ToInt32 throw when the spec is parsed below.
							arr=("1-"+listView1.Items[b].SubItems[2].Text).Split(',');
						}
					}
					PdfDocument outputDocument=new PdfDocument();
					// The spec was chosen before the file is opened, so a bad spec only fails
					// later, inside the page loop.
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					int count=inputDocument.PageCount;
					for (int idx=0;idx<inputDocument.PageCount;idx++)
					{
						int rm=0;
						// Every entry is tested against each page, and a match on any entry sets
						// rm. Overlapping or duplicate entries just set it again. For example,
						// "2,5-7" drops indices 1, 4, 5 and 6, and "2, 5-7" behaves the same
						// because Convert.ToInt32 accepts surrounding spaces.
						for (int i=0;i<=arr.GetUpperBound(0);i++)
						{
							if (arr[i].Contains("-"))
							{
								string[] tmp=null;
								// Only the first two parts of the split are used. An entry such as
								// "7-5" matches nothing, while "5-" leaves an empty bound that
								// throws and ends the batch in the catch block.
								tmp=arr[i].Split('-');
								if (idx>=Convert.ToInt32(tmp[0])-1 && idx<=Convert.ToInt32(tmp[1])-1)
								{
									rm=1;
								}
							}
							else
							{
								// Page numbers beyond the page count never equal any idx, so they
								// are silently ignored.
								if (Convert.ToInt32(arr[i])-1==idx)
								{
									rm=1;
								}
							}
						}
						if (rm==0)
						{
							PdfPage page=inputDocument.Pages[idx];
							outputDocument.AddPage(page);
						}
						else
						{
						}
					}
					// If the spec covers every page, nothing is saved for this file.
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_removed.pdf");
					}
					b=b+1;
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages removed successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Keeps only pages whose 1-based number lies from R1 to R2 inclusive; R1 3 and R2 5 keep
		/// indices 2, 3 and 4. A range beyond the file, or R1 above R2, selects nothing, and then
		/// no file is written.
		/// </summary>
		private void ExtractRange()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					int count = inputDocument.PageCount;
					for (int idx=0;idx<count;idx++)
					{
						if (idx>=Convert.ToInt32(R1.Value)-1 && idx<=Convert.ToInt32(R2.Value)-1)
						{
							PdfPage page=inputDocument.Pages[idx];
							outputDocument.AddPage(page);
						}
					}
					// Files shorter than the lower bound produce no output, yet they still count
					// toward the progress bar.
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						// The "_extracted" suffix keeps these outputs apart from the "_removed"
						// files of the remove methods.
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_extracted.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages extracted successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
		/// <summary>
		/// Extracts the odd page numbers, meaning zero-based indices 0, 2, 4…. This keeps the same
		/// pages as RemoveEvenPages but saves them under the "_extracted" suffix.
		/// </summary>
		private void ExtractOddPages()
		{
			try
			{
				progressBar1.Visible=true;
				progressBar1.Minimum=0;
				progressBar1.Maximum=listView1.Items.Count;
				for (int j=0;j<listView1.Items.Count;j++)
				{
					PdfDocument outputDocument=new PdfDocument();
					PdfDocument inputDocument=PdfReader.Open(listView1.Items[j].SubItems[4].Text,listView1.Items[j].SubItems[5].Text,PdfDocumentOpenMode.Import);
					string savefilename=Path.GetFileNameWithoutExtension(listView1.Items[j].SubItems[4].Text);
					if (checkBoxMeta.Checked==true)
					{
						outputDocument.Info.Title=inputDocument.Info.Title;
						outputDocument.Info.Author=inputDocument.Info.Author;
						outputDocument.Info.Subject=inputDocument.Info.Subject;
						outputDocument.Info.Keywords=inputDocument.Info.Keywords;
					}
					else
					{
						outputDocument.Info.Title=textBoxMTitle.Text;
						outputDocument.Info.Author=textBoxMAuthor.Text;
						outputDocument.Info.Subject=textBoxMSubject.Text;
						outputDocument.Info.Keywords=textBoxMKeywords.Text;
					}
					outputDocument.Info.ModificationDate=DateTime.Now;
					int count = inputDocument.PageCount;
					// A count of 5 gives idx 0, 2 and 4, which are pages 1, 3 and 5.
					for (int idx=0;idx<count;idx+=2)
					{
						PdfPage page=inputDocument.Pages[idx];
						outputDocument.AddPage(page);
					}
					if (outputDocument.PageCount>=1)
					{
						string watermarkstring = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						foreach (PdfPage page in outputDocument.Pages)
						{
							XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
							XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
							XSize size = gfx.MeasureString(watermarkstring, font);
							gfx.TranslateTransform(page.Width/2, page.Height/2);
							gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
							gfx.TranslateTransform(-page.Width/2, -page.Height/2);
							XStringFormat format = new XStringFormat();
							format.Alignment = XStringAlignment.Near;
							format.LineAlignment = XLineAlignment.Near;
							XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
							gfx.DrawString(watermarkstring, font, brush, new XPoint((page.Width-size.Width)/2, (page.Height-size.Height)/2), format);
						}
						// This path is the same one ExtractRange uses, so running both on one
						// source writes both outputs to the same file name.
						outputDocument.Save(textBoxSavepath.Text+"\\"+savefilename+"_extracted.pdf");
					}
					progressBar1.Value=progressBar1.Value+1;
				}
				MessageBox.Show("PDF pages extracted successfully.","Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}
			catch (Exception exx)
			{
				// As in the other methods, the batch ends at the first failing file and the bar is
				// reset.
				MessageBox.Show("Invalid Command! "+exx.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				progressBar1.Value=0;
				progressBar1.Visible=false;
			}

		}
	}
}
