/*
 * Splits or trims each PDF listed in listView1 and writes the results into the folder named in
 * textBoxSavepath. Every method walks the list rows in order and opens the file at SubItems[4]
 * with the password in SubItems[5] in import mode. It copies the chosen pages into fresh
 * PdfDocument objects, stamps each copied page with a rotated line of text and saves the result.
 * Output metadata comes from the source when checkBoxMeta is checked and from the four metadata
 * text boxes otherwise. progressBar1 moves one step per list row, and any exception stops the rest
 * of the batch, while files already written stay on disk.
 */
using System;

namespace PDFSMPro
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes one single-page file for each 1-based odd page inside the range OR1 to OR2, for
		/// every listed PDF. The index j is zero-based, so j % 2 == 0 selects pages 1, 3, 5 and the
		/// suffix j + 1 is the page number. For example, OR1 = 2 and OR2 = 6 give j = 1..5, which
		/// saves pages 3 and 5 as name_3.pdf and name_5.pdf.
		/// </summary>
		private void SplitOddPagesWithin()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				// The bar counts files, not pages, so its maximum is the row count and it advances
				// once per row.
				progressBar1.Maximum = listView1.Items.Count;
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					// SubItems[4] holds the source path and SubItems[5] the password passed to
					// PdfReader. Import mode is needed so the pages can be imported into a new
					// document.
					PdfSharp.Pdf.PdfDocument pdfDocument = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[4].Text, listView1.Items[i].SubItems[5].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
					// The base name, with no folder or extension, names every output file and,
					// when checkBox3 is checked, the subfolder too.
					string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					// Versions are integers, with 14 meaning PDF 1.4. Raising the source here
					// means every copy below inherits 14 or more, so the < 12 branch cannot run in
					// this method.
					if (pdfDocument.Version < 14)
						pdfDocument.Version = 14;
					// OR1 is a 1-based first page, hence the minus one. OR2 is kept as the
					// exclusive index bound, which makes it an inclusive 1-based last page.
					for (int j = Convert.ToInt32(OR1.Value - 1); j < Convert.ToInt32(OR2.Value); j++)
					{
						// A new document is built on every pass, even when j falls past the last
						// page and nothing is added or saved.
						PdfSharp.Pdf.PdfDocument pdfDocument2 = new PdfSharp.Pdf.PdfDocument();
						// The copy keeps the source version but is never set below 12.
						if (pdfDocument.Version < 12)
						{
							pdfDocument2.Version = 12;
						}
						else
						{
							pdfDocument2.Version = pdfDocument.Version;
						}
						// Creator is copied in both metadata modes; only title, author, subject
						// and keywords depend on checkBoxMeta.
						pdfDocument2.Info.Creator = pdfDocument.Info.Creator;
						if (checkBoxMeta.Checked)
						{
							pdfDocument2.Info.Title = pdfDocument.Info.Title;
							pdfDocument2.Info.Author = pdfDocument.Info.Author;
							pdfDocument2.Info.Subject = pdfDocument.Info.Subject;
							pdfDocument2.Info.Keywords = pdfDocument.Info.Keywords;
						}
						else
						{
							pdfDocument2.Info.Title = textBoxMTitle.Text;
							pdfDocument2.Info.Author = textBoxMAuthor.Text;
							pdfDocument2.Info.Subject = textBoxMSubject.Text;
							pdfDocument2.Info.Keywords = textBoxMKeywords.Text;
						}
						pdfDocument2.Info.ModificationDate = System.DateTime.Now;
						// Range ends past the last page are tolerated because those indexes
						// produce nothing. A 4-page file with OR2 = 10 stops adding pages after j
						// = 3.
						if (j < pdfDocument.PageCount)
						{
							pdfDocument2.AddPage(pdfDocument.Pages[j]);
							// The same fixed notice text is stamped on every output page in this
							// file.
							string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
							//watermark here
							foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument2.Pages)
							{
								// The new document holds only this one page, so the loop stamps it
								// once. Append draws on top of the existing content. The two
								// translations rotate about the page centre by -atan(height/width)
								// degrees, turning the text onto the diagonal. An A4 page of 595
								// by 842 points gives atan(1.415) ≈ 54.7°, so the rotation is
								// about -54.7°.
								PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
								PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
								// The measured size is what lets the text be centred in the
								// DrawString call below.
								PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
								xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
								xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
								xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
								PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
								xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
								xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
								// FromArgb(255, 0, 0, 0) is fully opaque black.
								PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
								// The text box's top-left is placed half the leftover width and
								// height in from the page edge. Near alignment anchors the text at
								// that point, so the box sits centred before rotation takes
								// effect.
								xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
							}
							// Only zero-based even indexes are written, that is, 1-based odd
							// pages. The other pages in the range are added and stamped but never
							// saved.
							if (j % 2 == 0)
							{
								if (checkBox3.Checked)
								{
									// CreateDirectory does nothing when the folder already exists,
									// so every page of one source lands in the same subfolder
									// named after it.
									System.IO.Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fileNameWithoutExtension);
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension+"\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
								else
								{
									// Without checkBox3, all outputs share the save folder and are
									// told apart only by base name and page suffix.
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
							}
						}
					}
					progressBar1.Value = progressBar1.Value + 1;
				}
				// Reached only when every row finished without an exception.
				System.Windows.Forms.MessageBox.Show("PDF files Splitted successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch (System.Exception ex)
			{
				// Any exception from opening, drawing or saving lands here and ends the whole
				// batch, so rows after the failing one are not processed.
				System.Windows.Forms.MessageBox.Show("Invalid Command! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}
		
		/// <summary>
		/// Writes every 1-based even page of each listed PDF to its own file, with no range limit.
		/// j starts at index 1 and steps by 2, so a 5-page file yields name_2.pdf and name_4.pdf,
		/// and a 1-page file yields nothing. The source version is not raised first, so a source
		/// below 12 gives copies at 12.
		/// </summary>
		private void SplitEvenPages()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					PdfSharp.Pdf.PdfDocument pdfDocument = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[4].Text, listView1.Items[i].SubItems[5].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
					string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					for (int j = 1; j < pdfDocument.PageCount; j += 2)
					{
						PdfSharp.Pdf.PdfDocument pdfDocument2 = new PdfSharp.Pdf.PdfDocument();
						if (pdfDocument.Version < 12)
						{
							pdfDocument2.Version = 12;
						}
						else
						{
							pdfDocument2.Version = pdfDocument.Version;
						}
						pdfDocument2.Info.Creator = pdfDocument.Info.Creator;
						if (checkBoxMeta.Checked)
						{
							pdfDocument2.Info.Title = pdfDocument.Info.Title;
							pdfDocument2.Info.Author = pdfDocument.Info.Author;
							pdfDocument2.Info.Subject = pdfDocument.Info.Subject;
							pdfDocument2.Info.Keywords = pdfDocument.Info.Keywords;
						}
						else
						{
							pdfDocument2.Info.Title = textBoxMTitle.Text;
							pdfDocument2.Info.Author = textBoxMAuthor.Text;
							pdfDocument2.Info.Subject = textBoxMSubject.Text;
							pdfDocument2.Info.Keywords = textBoxMKeywords.Text;
						}
						pdfDocument2.Info.ModificationDate = System.DateTime.Now;
						// The loop bound already keeps j below PageCount, so no range check is
						// needed before adding the page.
						pdfDocument2.AddPage(pdfDocument.Pages[j]);
						string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						//watermark here
						foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument2.Pages)
						{
							PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
							PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
							PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
							xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
							xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
							xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
							PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
							xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
							xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
							PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
							xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
						}
						// Every page reached here is saved; the even-page choice is made entirely
						// by the loop step.
						if (checkBox3.Checked)
						{
							System.IO.Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fileNameWithoutExtension);
							pdfDocument2.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
						}
						else
						{
							pdfDocument2.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
						}
					}
					progressBar1.Value = progressBar1.Value + 1;
				}
				System.Windows.Forms.MessageBox.Show("PDF files Splitted successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Invalid Command! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}
		
		/// <summary>
		/// Works like the odd-page range split but keeps j % 2 != 0, the 1-based even pages,
		/// between ER1 and ER2. For example, ER1 = 1 and ER2 = 6 give j = 0..5. That saves pages 2,
		/// 4 and 6 as name_2.pdf, name_4.pdf and name_6.pdf when the file has at least six pages.
		/// </summary>
		private void SplitEvenPagesWithin()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					PdfSharp.Pdf.PdfDocument pdfDocument = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[4].Text, listView1.Items[i].SubItems[5].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
					string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					// ER1 - 1 turns the 1-based start into an index; ER2 stays as the exclusive
					// index bound, so the last page is inclusive.
					for (int j = Convert.ToInt32(ER1.Value - 1); j < Convert.ToInt32(ER2.Value); j++)
					{
						PdfSharp.Pdf.PdfDocument pdfDocument2 = new PdfSharp.Pdf.PdfDocument();
						// The source version is not raised first here, so copies keep the source
						// version with a floor of 12.
						if (pdfDocument.Version < 12)
						{
							pdfDocument2.Version = 12;
						}
						else
						{
							pdfDocument2.Version = pdfDocument.Version;
						}
						pdfDocument2.Info.Creator = pdfDocument.Info.Creator;
						if (checkBoxMeta.Checked)
						{
							pdfDocument2.Info.Title = pdfDocument.Info.Title;
							pdfDocument2.Info.Author = pdfDocument.Info.Author;
							pdfDocument2.Info.Subject = pdfDocument.Info.Subject;
							pdfDocument2.Info.Keywords = pdfDocument.Info.Keywords;
						}
						else
						{
							pdfDocument2.Info.Title = textBoxMTitle.Text;
							pdfDocument2.Info.Author = textBoxMAuthor.Text;
							pdfDocument2.Info.Subject = textBoxMSubject.Text;
							pdfDocument2.Info.Keywords = textBoxMKeywords.Text;
						}
						pdfDocument2.Info.ModificationDate = System.DateTime.Now;
						// Indexes past the end are skipped, so an oversized range simply stops at
						// the last page.
						if (j < pdfDocument.PageCount)
						{
							// Odd zero-based indexes are 1-based even pages, and the suffix j + 1
							// is that page number.
							if (j % 2 != 0)
							{
								pdfDocument2.AddPage(pdfDocument.Pages[j]);
								string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
								//watermark here
								foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument2.Pages)
								{
									PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
									PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
									PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
									xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
									xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
									xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
									PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
									xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
									xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
									PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
									xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
								}
								if (checkBox3.Checked)
								{
									System.IO.Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fileNameWithoutExtension);
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
								else
								{
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j+1));
								}
							}
						}
					}
					progressBar1.Value = progressBar1.Value + 1;
				}
				System.Windows.Forms.MessageBox.Show("PDF files Splitted successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Invalid Command! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}
		
		/// <summary>
		/// Splits each listed PDF by a comma-separated page spec, writing one file per token. A
		/// token with a hyphen is an inclusive start-end range, and a token without one is a single
		/// page. Files are numbered by token position, not by page. With "1-3,5,9" on a six-page
		/// file, pages 1 to 3 go to name_1.pdf and page 5 to name_2.pdf. Token 9 writes nothing, so
		/// name_3.pdf never appears.
		/// </summary>
		private void SplitCustomPages()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				// row is incremented in step with i, so it always indexes the same list row.
				int row = 0;
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					string[] array = null;
					// The row's own text takes priority over the shared textBoxCustom spec, so
					// each row can carry a different spec.
					if (listView1.Items[row].Text != "")
					{
						array = listView1.Items[row].Text.Split(',');
					}
					else
					{
						if (textBoxCustom.Text != "")
						{
							array = textBoxCustom.Text.Split(',');
						}
						else
						{
							// The last fallback builds a single range from page 1 to the value in
							// SubItems[2]. It is still split on commas so the loop below treats it
							// like any other spec.
							array = ("1-" + listView1.Items[row].SubItems[2].Text).Split(',');
						}
					}
					PdfSharp.Pdf.PdfDocument pdfDocument = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[4].Text, listView1.Items[i].SubItems[5].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
					string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					int pageCount = pdfDocument.PageCount;
					// GetUpperBound(0) is the last index, so every token is visited. An empty
					// token, as in "1,,2", reaches Convert.ToInt32 and throws a FormatException,
					// which ends the batch through the catch.
					for (int j = 0; j <= array.GetUpperBound(0); j++)
					{
						string[] split = null;
						if (array[j].Contains("-"))
						{
							PdfSharp.Pdf.PdfDocument pdfDocument2 = new PdfSharp.Pdf.PdfDocument();
							if (pdfDocument.Version < 12)
							{
								pdfDocument2.Version = 12;
							}
							else
							{
								pdfDocument2.Version = pdfDocument.Version;
							}
							// Creator is not copied in this method; only the four fields chosen by
							// checkBoxMeta are set.
							if (checkBoxMeta.Checked)
							{
								pdfDocument2.Info.Title = pdfDocument.Info.Title;
								pdfDocument2.Info.Author = pdfDocument.Info.Author;
								pdfDocument2.Info.Subject = pdfDocument.Info.Subject;
								pdfDocument2.Info.Keywords = pdfDocument.Info.Keywords;
							}
							else
							{
								pdfDocument2.Info.Title = textBoxMTitle.Text;
								pdfDocument2.Info.Author = textBoxMAuthor.Text;
								pdfDocument2.Info.Subject = textBoxMSubject.Text;
								pdfDocument2.Info.Keywords = textBoxMKeywords.Text;
							}
							pdfDocument2.Info.ModificationDate = System.DateTime.Now;
							// Only the first two parts are read, so "2-4-9" is taken as 2 to 4.
							// Convert.ToInt32 accepts surrounding spaces, so " 2 - 4" works, but
							// non-numeric text throws.
							split = array[j].Split('-');
							// If the start exceeds the end, as in "5-3", the loop body never runs,
							// the document stays empty and nothing is saved.
							for (int k = System.Convert.ToInt32(split[0]); k <= System.Convert.ToInt32(split[1]); k++)
							{
								// Pages past the end are skipped one at a time, so "4-99" on a
								// six-page file keeps pages 4 to 6. k - 1 turns the 1-based page
								// into an index.
								if (k <= pdfDocument.PageCount)
								{
									PdfSharp.Pdf.PdfPage pdfPage = pdfDocument.Pages[k - 1];
									pdfDocument2.AddPage(pdfPage);
								}
							}
							// Files are written only when at least one page was added, so fully
							// out-of-range tokens leave no empty output.
							if (pdfDocument2.PageCount >= 1)
							{
								string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
								//watermark here
								foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument2.Pages)
								{
									PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
									PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
									PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
									xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
									xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
									xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
									PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
									xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
									xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
									PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
									xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
								}
								if (checkBox3.Checked)
								{
									System.IO.Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fileNameWithoutExtension);
									// The suffix is the token's 1-based position in the spec, not
									// a page number.
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
								else
								{
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
							}
						}
						else
						{
							PdfSharp.Pdf.PdfDocument pdfDocument2 = new PdfSharp.Pdf.PdfDocument();
							if (pdfDocument.Version < 12)
							{
								pdfDocument2.Version = 12;
							}
							else
							{
								pdfDocument2.Version = pdfDocument.Version;
							}
							if (checkBoxMeta.Checked)
							{
								pdfDocument2.Info.Title = pdfDocument.Info.Title;
								pdfDocument2.Info.Author = pdfDocument.Info.Author;
								pdfDocument2.Info.Subject = pdfDocument.Info.Subject;
								pdfDocument2.Info.Keywords = pdfDocument.Info.Keywords;
							}
							else
							{
								pdfDocument2.Info.Title = textBoxMTitle.Text;
								pdfDocument2.Info.Author = textBoxMAuthor.Text;
								pdfDocument2.Info.Subject = textBoxMSubject.Text;
								pdfDocument2.Info.Keywords = textBoxMKeywords.Text;
							}
							pdfDocument2.Info.ModificationDate = System.DateTime.Now;
							// A single page beyond the file is ignored rather than raising an
							// error, and the PageCount check below then skips saving.
							if (System.Convert.ToInt32(array[j]) <= pdfDocument.PageCount)
							{
								PdfSharp.Pdf.PdfPage pdfPage = pdfDocument.Pages[System.Convert.ToInt32(array[j]) - 1];
								pdfDocument2.AddPage(pdfPage);
							}
							if (pdfDocument2.PageCount >= 1)
							{
								string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
								//watermark here
								foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument2.Pages)
								{
									PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
									PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
									PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
									xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
									xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
									xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
									PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
									xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
									xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
									PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
									xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
								}
								if (checkBox3.Checked)
								{
									System.IO.Directory.CreateDirectory(textBoxSavepath.Text + "\\" + fileNameWithoutExtension);
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
								else
								{
									pdfDocument2.Save(textBoxSavepath.Text + "\\" + string.Format("{0}_{1}.pdf", fileNameWithoutExtension , j + 1));
								}
							}
						}
					}
					// Advances once per row regardless of how many tokens produced files.
					progressBar1.Value = progressBar1.Value + 1;
					row++;
				}
				System.Windows.Forms.MessageBox.Show("PDF files splitted successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Invalid Command! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}

		}
		
		/// <summary>
		/// Rewrites each listed PDF without the 1-based pages R1 through R2 and saves it as
		/// name_removed.pdf in the save folder. Here pdfDocument is the new output and pdfDocument2
		/// the opened source, the reverse of the split methods. For a 10-page file with R1 = 3 and
		/// R2 = 5, indexes 2 to 4 are dropped and pages 1, 2 and 6 to 10 are kept, seven in all.
		/// </summary>
		private void RemoveRange()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				for (int i = 0; i < listView1.Items.Count; i++)
				{
					PdfSharp.Pdf.PdfDocument pdfDocument = new PdfSharp.Pdf.PdfDocument();
					PdfSharp.Pdf.PdfDocument pdfDocument2 = PdfSharp.Pdf.IO.PdfReader.Open(listView1.Items[i].SubItems[4].Text, listView1.Items[i].SubItems[5].Text, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
					string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					if (checkBoxMeta.Checked)
					{
						pdfDocument.Info.Title = pdfDocument2.Info.Title;
						pdfDocument.Info.Author = pdfDocument2.Info.Author;
						pdfDocument.Info.Subject = pdfDocument2.Info.Subject;
						pdfDocument.Info.Keywords = pdfDocument2.Info.Keywords;
					}
					else
					{
						pdfDocument.Info.Title = textBoxMTitle.Text;
						pdfDocument.Info.Author = textBoxMAuthor.Text;
						pdfDocument.Info.Subject = textBoxMSubject.Text;
						pdfDocument.Info.Keywords = textBoxMKeywords.Text;
					}
					// The output version is left at the new document's default; it is not derived
					// from the source here.
					pdfDocument.Info.ModificationDate = System.DateTime.Now;
					int pageCount = pdfDocument2.PageCount;
					for (int j = 0; j < pageCount; ++j)
					{
						// Any index before R1 - 1 or after R2 - 1 is kept, so both bounds are
						// removed inclusively. A range lying wholly past the file removes nothing,
						// and the output keeps every page.
						if (j < System.Convert.ToInt32(R1.Value - 1) || j > System.Convert.ToInt32(R2.Value - 1))
						{
							PdfSharp.Pdf.PdfPage pdfpage3 = pdfDocument2.Pages[j];
							pdfDocument.AddPage(pdfpage3);
						}
					}
					// When the range covers the whole file nothing is saved, yet the row still
					// counts on the bar and the success message still appears.
					if (pdfDocument.PageCount >= 1)
					{
						string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
						//watermark here
						foreach (PdfSharp.Pdf.PdfPage pdfpage in pdfDocument.Pages)
						{
							PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfpage, PdfSharp.Drawing.XGraphicsPdfPageOptions.Append);
							PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Georgia", 25.0, PdfSharp.Drawing.XFontStyleEx.Bold);
							PdfSharp.Drawing.XSize xsize = xgraphics.MeasureString(text, xfont);
							xgraphics.TranslateTransform(pdfpage.Width / 2.0, pdfpage.Height / 2.0);
							xgraphics.RotateTransform(-Math.Atan(pdfpage.Height / pdfpage.Width) * 180.0 / Math.PI);
							xgraphics.TranslateTransform(-pdfpage.Width / 2.0, -pdfpage.Height / 2.0);
							PdfSharp.Drawing.XStringFormat xstringFormat = new PdfSharp.Drawing.XStringFormat();
							xstringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
							xstringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
							PdfSharp.Drawing.XBrush xbrush = new PdfSharp.Drawing.XSolidBrush(PdfSharp.Drawing.XColor.FromArgb(255, 0, 0, 0));
							xgraphics.DrawString(text, xfont, xbrush, new PdfSharp.Drawing.XPoint((pdfpage.Width - xsize.Width) / 2.0, (pdfpage.Height - xsize.Height) / 2.0), xstringFormat);
						}
						// checkBox3 is not consulted here, so the output always goes straight into
						// the save folder.
						pdfDocument.Save(textBoxSavepath.Text + "\\" + fileNameWithoutExtension + "_removed.pdf");
					}
					progressBar1.Value = progressBar1.Value + 1;
				}
				System.Windows.Forms.MessageBox.Show("PDF pages removed successfully.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch (System.Exception ex)
			{
				// Rows after a failing one are skipped; outputs saved for earlier rows remain.
				System.Windows.Forms.MessageBox.Show("Invalid Command! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}
	}
}
