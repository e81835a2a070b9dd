/*
 * Builds one watermarked PDF per listed file by putting image pages before or after it, and
 * handles the form's file list and option controls. The list view is the shared state. The add
 * handlers fill each row with a file name, a page or frame count, the extension, the full path and
 * a password marker, and the two image methods read the path and password columns back.
 * PrependImage and AppendImage differ only in whether the paths from the image text box come
 * before or after the listed file, and in the output suffix. The range spin boxes correct each
 * other in their change handlers, so each start stays below its end and the part size fits the
 * range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PDFSMPro
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// For each row, joins the image text box paths ahead of the row's file and builds a new
		/// document from them in that order. It then stamps every page with the watermark and saves
		/// the result to the save folder under the row's base name plus _prefix.pdf. An exception
		/// in any row stops the batch at that row, and rows already saved stay on disk.
		/// </summary>
		private void PrependImage()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				// One progress step per row; the bar advances after each save.
				progressBar1.Maximum = listView1.Items.Count;
				for(int i=0; i<listView1.Items.Count; i++)
				{
					string outputpdf;
					outputpdf = Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					
					string[] filelist = null;
					string filenamelist;
					// textBoxImg may hold several paths separated by commas, and all of them go
					// ahead of the row's path. For example, 'a.jpg,b.tif' with 'doc.pdf' gives
					// three entries in that order.
					filenamelist = textBoxImg.Text.Trim() + "," + listView1.Items[i].SubItems[4].Text;
					filelist = filenamelist.Split(new char[]{','});
					PdfDocument outputDocument = new PdfDocument();
					// ctber counts the pages already added. It is the index of the first page an
					// image entry adds, so the drawing lands on the new page after them.
					int ctber = 0;
					foreach(string path in filelist)
					{
						// Entries are handled by extension: .pdf pages are imported as they are,
						// names ending in tif or tiff are split into frames, and anything else is
						// loaded as a single image.
						if(path.ToLower().EndsWith(".pdf"))
						{
							// Opens with the row's column 5 text as the password, in import mode,
							// so its pages can be copied into outputDocument.
							PdfDocument pdf = PdfReader.Open(path, listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
							// Metadata comes from the source PDF when the checkbox is set and from
							// the four text boxes otherwise. A later PDF entry would overwrite
							// what an earlier one set.
							if(checkBoxMeta.Checked)
							{
								outputDocument.Info.Title = pdf.Info.Title;
								outputDocument.Info.Author = pdf.Info.Author;
								outputDocument.Info.Subject = pdf.Info.Subject;
								outputDocument.Info.Keywords = pdf.Info.Keywords;
							}
							else
							{
								outputDocument.Info.Title = textBoxMTitle.Text;
								outputDocument.Info.Author = textBoxMAuthor.Text;
								outputDocument.Info.Subject = textBoxMSubject.Text;
								outputDocument.Info.Keywords = textBoxMKeywords.Text;
							}
							outputDocument.Info.ModificationDate = System.DateTime.Now;
							int count = pdf.PageCount;
							for(int idx = 0; idx < count; idx++)
							{
								PdfPage page = pdf.Pages[idx];
								outputDocument.AddPage(page);
								ctber++;
							}
						}
						else if(path.ToLower().EndsWith("tiff") || path.ToLower().EndsWith("tif")) 
						{
							System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(path);
							// The first load only counts frames along the page dimension; the file
							// is loaded again below to select frames.
							int total = tiffImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
							tiffImage.Dispose();
							System.Drawing.Image bmpImage = System.Drawing.Image.FromFile(path);
							MemoryStream ms = null;
							System.Drawing.Image[] result = new  System.Drawing.Image[total];
							// Frames are walked along the first dimension the image reports.
							Guid objGuid = bmpImage.FrameDimensionsList[0];
							System.Drawing.Imaging.FrameDimension objDimension = new System.Drawing.Imaging.FrameDimension(objGuid);
							for(int count = 0;count < total;count++)
							{
								ms = new MemoryStream();
								bmpImage.SelectActiveFrame(objDimension, count);
								// Each frame is saved as PNG into its own memory stream and
								// reloaded, so XImage receives a single-frame image rather than
								// the whole multi-page TIFF.
								bmpImage.Save(ms, ImageFormat.Png);
								result[count] = System.Drawing.Image.FromStream(ms);

								PdfPage pg = outputDocument.AddPage();
								// Pages[ctber + count] is the page added just above: ctber pages
								// came before this TIFF.
								XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctber + count]);
								XImage img = XImage.FromGdiPlusImage(result[count]);
							
								double width = 0;
								double height = 0;
							
								// Pixel size is converted to points at 72 per inch, using
								// HorizontalResolution for the width and VerticalResolution for the
								// height. For example, 1700 px wide at
								// 200 dpi gives 1700*72/200 = 612 pt.
								width	= ((img.PixelWidth*72)/img.HorizontalResolution);
								height	= ((img.PixelHeight*72)/img.VerticalResolution);
							
								// A side larger than the page grows the page to fit, and a smaller
								// side is centered. For example, on a page 595 by 842 pt, a 612 by
								// 400 pt image takes this branch: the page becomes 612 wide and
								// the image is drawn at y = (842 - 400) / 2 = 221.
								if (width>pg.Width && height<pg.Height)
								{
									pg.Width	= width;
									gfx.DrawImage(img, 0, (pg.Height-height)/2);
								}
								else if (height>pg.Height && width<pg.Width)
								{
									pg.Height	= height;
									gfx.DrawImage(img, (pg.Width-width)/2, 0);
								}
								else if (width>pg.Width && height>pg.Height)
								{
									pg.Width	= width;
									pg.Height	= height;
									gfx.DrawImage(img, 0, 0);
								}
								else
								{
									// The remaining cases, including an image that fits inside the
									// page, keep the page size and center the image on both axes.
									gfx.DrawImage(img, (pg.Width-width)/2, (pg.Height-height)/2);
								}
								gfx.Dispose();
								// Keeps the form responsive between the frames of a long TIFF.
								Application.DoEvents();
							}  
							bmpImage.Dispose();
							// Moves the page index past all frames of this TIFF, so the next entry
							// draws on its own new page.
							ctber += total;
						}
						else
						{
							// A single image gets the same fit-or-center placement as a TIFF
							// frame, on one new page at index ctber.
							PdfPage page = outputDocument.AddPage();
							XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctber]);
							XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(path));
							
							double width = 0;
							double height = 0;
							
							width	= ((img.PixelWidth*72)/img.HorizontalResolution);
							height	= ((img.PixelHeight*72)/img.VerticalResolution);
							
							if (width>page.Width && height<page.Height)
							{
								page.Width	= width;
								gfx.DrawImage(img, 0, (page.Height-height)/2);
							}
							else if (height>page.Height && width<page.Width)
							{
								page.Height	= height;
								gfx.DrawImage(img, (page.Width-width)/2, 0);
							}
							else if (width>page.Width && height>page.Height)
							{
								page.Width	= width;
								page.Height	= height;
								gfx.DrawImage(img, 0, 0);
							}
							else
							{
								gfx.DrawImage(img, (page.Width-width)/2, (page.Height-height)/2);
							}
							gfx.Dispose();
							ctber++;
						}
					}

					string watermarkText = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark"; 
					// The watermark pass runs only after all entries are added, so imported and
					// drawn pages alike are stamped.
					foreach (PdfPage page in outputDocument.Pages)
					{
						// Append mode draws over the page's existing content rather than under it.
						XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
					
						XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
						XSize size = gfx.MeasureString(watermarkText, font);

						// Rotates about the page center by the diagonal's angle, so the text runs
						// corner to corner. On a 612 by 792 pt page, atan(792/612) is about 52.3
						// degrees, so the rotation is -52.3.
						gfx.TranslateTransform(page.Width/2,page.Height/2);
						gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
						gfx.TranslateTransform(-page.Width/2, -page.Height/2);
                    
					
						XStringFormat drawFormat = new XStringFormat();
						// With Near alignment on both axes, the point given to DrawString is the
						// text's top-left corner. Offsetting by half the measured size therefore
						// centers the text on the page center, which is also the rotation pivot.
						drawFormat.Alignment = XStringAlignment.Near;         
						drawFormat.LineAlignment = XLineAlignment.Near;  

						XBrush black = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
						gfx.DrawString(watermarkText, font , black, (page.Width-size.Width)/2, (page.Height-size.Height)/2, drawFormat);        
				}
					 // The name is built from the row's file name without its extension, so a row
					 // for report.pdf yields report_prefix.pdf in the chosen folder.
					 outputDocument.Save(textBoxSavepath.Text + "\\" + outputpdf + "_prefix.pdf");
					progressBar1.Value = progressBar1.Value + 1;
				}

				MessageBox.Show("Image prepended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch(Exception ea) 
			{
				// Any failure ends the whole batch, and the bar is reset so the next run starts
				// from zero.
				MessageBox.Show("Invalid Command! " + ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}

		/// <summary>
		/// Same steps as PrependImage, but with the row's file first and the image paths after it,
		/// saved with the _postfix.pdf suffix. A change to either method usually belongs in the
		/// other as well.
		/// </summary>
		private void AppendImage()
		{
			try
			{
				progressBar1.Visible = true;
				progressBar1.Minimum = 0;
				progressBar1.Maximum = listView1.Items.Count;
				for(int i=0; i<listView1.Items.Count; i++)
				{
					string outputpdf;
					outputpdf = Path.GetFileNameWithoutExtension(listView1.Items[i].SubItems[4].Text);
					
					string[] filelist = null;
					string filenamelist;
					// Row path first, then the comma-separated image paths, so the image pages
					// follow the document's own pages.
					filenamelist = listView1.Items[i].SubItems[4].Text + "," + textBoxImg.Text.Trim();
					filelist = filenamelist.Split(new char[]{','});
					PdfDocument outputDocument = new PdfDocument();
					// ctber counts the pages already added. It is the index of the first page an
					// image entry adds, so the drawing lands on the new page after them.
					int ctber = 0;
					foreach(string path in filelist)
					{
						if(path.ToLower().EndsWith(".pdf"))
						{
							PdfDocument pdf = PdfReader.Open(path, listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
							if(checkBoxMeta.Checked)
							{
								outputDocument.Info.Title = pdf.Info.Title;
								outputDocument.Info.Author = pdf.Info.Author;
								outputDocument.Info.Subject = pdf.Info.Subject;
								outputDocument.Info.Keywords = pdf.Info.Keywords;
							}
							else
							{
								outputDocument.Info.Title = textBoxMTitle.Text;
								outputDocument.Info.Author = textBoxMAuthor.Text;
								outputDocument.Info.Subject = textBoxMSubject.Text;
								outputDocument.Info.Keywords = textBoxMKeywords.Text;
							}
							outputDocument.Info.ModificationDate = System.DateTime.Now;
							int count = pdf.PageCount;
							for(int idx = 0; idx < count; idx++)
							{
								PdfPage page = pdf.Pages[idx];
								outputDocument.AddPage(page);
								ctber++;
							}
						}
						else if(path.ToLower().EndsWith("tiff") || path.ToLower().EndsWith("tif")) 
						{
							System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(path);
							int total = tiffImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
							tiffImage.Dispose();
							System.Drawing.Image bmpImage = System.Drawing.Image.FromFile(path);
							MemoryStream ms = null;
							System.Drawing.Image[] result = new  System.Drawing.Image[total];
							Guid objGuid = bmpImage.FrameDimensionsList[0];
							System.Drawing.Imaging.FrameDimension objDimension = new System.Drawing.Imaging.FrameDimension(objGuid);
							for(int count = 0;count < total;count++)
							{
								ms = new MemoryStream();
								bmpImage.SelectActiveFrame(objDimension, count);
								bmpImage.Save(ms, ImageFormat.Png);
								result[count] = System.Drawing.Image.FromStream(ms);

								PdfPage pg = outputDocument.AddPage();
								// ctber is not advanced during the TIFF loop, so ctber + count is
								// the page just added.
								XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctber + count]);
								XImage img = XImage.FromGdiPlusImage(result[count]);
							
								double width = 0;
								double height = 0;
							
								width	= ((img.PixelWidth*72)/img.HorizontalResolution);
								height	= ((img.PixelHeight*72)/img.VerticalResolution);
							
								if (width>pg.Width && height<pg.Height)
								{
									pg.Width	= width;
									gfx.DrawImage(img, 0, (pg.Height-height)/2);
								}
								else if (height>pg.Height && width<pg.Width)
								{
									pg.Height	= height;
									gfx.DrawImage(img, (pg.Width-width)/2, 0);
								}
								else if (width>pg.Width && height>pg.Height)
								{
									pg.Width	= width;
									pg.Height	= height;
									gfx.DrawImage(img, 0, 0);
								}
								else
								{
									gfx.DrawImage(img, (pg.Width-width)/2, (pg.Height-height)/2);
								}
								gfx.Dispose();
								Application.DoEvents();
							}  
							bmpImage.Dispose();
							// Keeps the page index in step with the pages added, so the next image
							// entry draws on its own new page.
							ctber += total;
						}
						else
						{
							PdfPage page = outputDocument.AddPage();
							XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctber]);
							XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(path));
							
							double width = 0;
							double height = 0;
							
							width	= ((img.PixelWidth*72)/img.HorizontalResolution);
							height	= ((img.PixelHeight*72)/img.VerticalResolution);
							
							if (width>page.Width && height<page.Height)
							{
								page.Width	= width;
								gfx.DrawImage(img, 0, (page.Height-height)/2);
							}
							else if (height>page.Height && width<page.Width)
							{
								page.Height	= height;
								gfx.DrawImage(img, (page.Width-width)/2, 0);
							}
							else if (width>page.Width && height>page.Height)
							{
								page.Width	= width;
								page.Height	= height;
								gfx.DrawImage(img, 0, 0);
							}
							else
							{
								gfx.DrawImage(img, (page.Width-width)/2, (page.Height-height)/2);
							}
							gfx.Dispose();
							ctber++;
						}
					}
					string watermarkText = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark"; 
					// Stamps every page, the imported ones included, once the document is
					// complete.
					foreach (PdfPage page in outputDocument.Pages)
					{
						XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
					
						XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
						XSize size = gfx.MeasureString(watermarkText, font);

						gfx.TranslateTransform(page.Width/2,page.Height/2);
						gfx.RotateTransform(-Math.Atan(page.Height/page.Width)*180/Math.PI);
						gfx.TranslateTransform(-page.Width/2, -page.Height/2);
                    
					
						XStringFormat drawFormat = new XStringFormat();
						drawFormat.Alignment = XStringAlignment.Near;         
						drawFormat.LineAlignment = XLineAlignment.Near;  

						XBrush black = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
						gfx.DrawString(watermarkText, font , black, (page.Width-size.Width)/2, (page.Height-size.Height)/2, drawFormat);        
					}
					// The _postfix.pdf suffix keeps these outputs apart from the prepend results
					// written to the same folder.
					outputDocument.Save(textBoxSavepath.Text + "\\" + outputpdf + "_postfix.pdf");
					progressBar1.Value = progressBar1.Value + 1;
				}

				MessageBox.Show("Image Appended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
			catch(Exception ea) 
			{
				// The whole batch stops at the failing row; earlier rows are already saved.
				MessageBox.Show("Invalid Command! " + ea.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				progressBar1.Value = 0;
				progressBar1.Visible = false;
			}
		}

		/// <summary>
		/// Counts pages by matching "/Type /Page" followed by any character other than "s". This
		/// excludes "/Type /Pages" tree nodes. Objects inside compressed streams are not seen.
		/// </summary>
		public static int GetNoOfPagesPDF(string FileName)
		{
			int PageCount = 0;

			FileStream oFileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read);
			StreamReader oStreamReader = new StreamReader(oFileStream);
			// The whole file is read as text, so the regex scans the raw object headers.
			string Line = oStreamReader.ReadToEnd();
			oStreamReader.Close();
			// Because \s* also accepts no space, '/Type/Page>>' counts, while '/Type /Pages' is
			// rejected by [^s].
			Regex RegExpr = new Regex(@"/Type\s*/Page[^s]");
			MatchCollection mc = RegExpr.Matches(Line);
			PageCount = mc.Count;
			Application.DoEvents();

			return PageCount;
		}

		private void buttonAddFiles_Click(object sender, System.EventArgs e)
		{
			AddFiles();
		}
		
		/// <summary>
		/// Adds a row for each file the user picks: PDFs always, and other files only when image
		/// inclusion is checked. The row columns are a blank marker, the file name, the page or
		/// frame count, the extension, the full path and the password marker; the image methods
		/// read columns 4 and 5.
		/// </summary>
		private void AddFiles()
		{
			string lowerFilename = null;
			try
			{
				DialogResult result2 = openFileDialog1.ShowDialog();
				if(result2 == DialogResult.OK)
				{
					// A failing PDF is handled per file. An image that fails to load jumps to the
					// outer catch instead, and the remaining selected files are skipped.
					foreach(string path in openFileDialog1.FileNames)
					{
						lowerFilename = path.ToLower();
						if(lowerFilename.EndsWith(".pdf"))
						{
							try
							{
								// The open checks the file and gives the count shown.
								PdfDocument PDFfile = PdfReader.Open(path, PdfDocumentOpenMode.Import);
								ListViewItem addpath;
								addpath = this.listView1.Items.Add("");
								addpath.SubItems.Add(Path.GetFileName(path));
								addpath.SubItems.Add(PDFfile.PageCount.ToString());
								// Takes the three letters after the dot and uppercases them, so
								// '.pdf' shows PDF and '.tiff' shows TIF.
								addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
								addpath.SubItems.Add(path);
								addpath.SubItems.Add("");
								Application.DoEvents();
							}
							catch(Exception ex)
							{
								// Encrypted files are still listed, marked "Required!" in red, by
								// comparing the library's message text. Any other open failure
								// is shown and leaves the file out.
								if(ex.Message.ToLower() == "A password is required to open the pdf document.".ToLower())
								{
									ListViewItem addpath;
									addpath = this.listView1.Items.Add("");
									addpath.SubItems.Add(Path.GetFileName(path));
									// The file could not be opened, so the page count comes from
									// the raw-text scan instead.
									addpath.SubItems.Add(GetNoOfPagesPDF(path).ToString());
									addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
									addpath.SubItems.Add(path);
									addpath.SubItems.Add("Required!");
									// Colors the marker column of the row just added.
									listView1.Items[listView1.Items.Count-1].SubItems[0].ForeColor = System.Drawing.Color.Red;
									Application.DoEvents();
								}
								else
								{
									MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Stop);
								}
							}
						}
						else
						{
							if(checkBoxIncludeImg.Checked == true)
							{
								System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(path);
								// Counts frames along the first listed dimension, so a plain JPEG
								// or PNG shows 1 and a multi-page TIFF shows its page count.
								System.Drawing.Imaging.FrameDimension objDimension = new 
									System.Drawing.Imaging.FrameDimension(tiffImage.FrameDimensionsList[0]);  
								int total =tiffImage.GetFrameCount(objDimension);
								tiffImage.Dispose();
							
								ListViewItem addpath;
								addpath = this.listView1.Items.Add("");
								addpath.SubItems.Add(Path.GetFileName(path));
								addpath.SubItems.Add(total.ToString());
								addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
								addpath.SubItems.Add(path);
								addpath.SubItems.Add("");
								Application.DoEvents();
							}
						}
					}
				}

			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Stop);
				listView1.Refresh();
			}
		}

		/// <summary>
		/// Adds each file directly inside the chosen folder, with the same PDF handling and row
		/// layout as AddFiles. Images are added only in merge mode with image inclusion on, and
		/// only for the listed extensions.
		/// </summary>
		private void buttonAddFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult result = folderBrowserDialog1.ShowDialog();

				if(result == DialogResult.OK)
				{
					string foldername = folderBrowserDialog1.SelectedPath;
					// Directory.GetFiles with only a path returns the files of this folder, not
					// those in its subfolders.
					foreach(string path in Directory.GetFiles(foldername))
					{
						if(path.ToLower().EndsWith(".pdf"))
						{
							try
							{
								PdfDocument PDFfile = PdfReader.Open(path, PdfDocumentOpenMode.Import);
								ListViewItem addpath;
								addpath = this.listView1.Items.Add("");
								addpath.SubItems.Add(Path.GetFileName(path));
								addpath.SubItems.Add(PDFfile.PageCount.ToString());
								addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
								addpath.SubItems.Add(path);
								addpath.SubItems.Add("");
								Application.DoEvents();
							}
							catch(Exception ma)
							{
								if(ma.Message.ToLower() == "A password is required to open the pdf document.".ToLower())
								{
									ListViewItem addpath;
									addpath = this.listView1.Items.Add("");
									addpath.SubItems.Add(Path.GetFileName(path));
									addpath.SubItems.Add(GetNoOfPagesPDF(path).ToString());
									addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
									addpath.SubItems.Add(path);
									addpath.SubItems.Add("Required!");
									listView1.Items[listView1.Items.Count-1].SubItems[0].ForeColor = System.Drawing.Color.Red;
									Application.DoEvents();
								}
								else
								{
									MessageBox.Show(ma.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Stop);
								}
							}
						}
						else if(radioMerge.Checked && checkBoxIncludeImg.Checked && (path.ToLower().EndsWith(".jpg") || path.ToLower().EndsWith(".jpeg") || path.ToLower().EndsWith(".bmp") ||
							path.ToLower().EndsWith(".png") || path.ToLower().EndsWith(".gif") || path.ToLower().EndsWith(".tif") || path.ToLower().EndsWith(".tiff") || path.ToLower().EndsWith(".pic") || 
							path.ToLower().EndsWith(".ico")))
						{
							System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(path);
							System.Drawing.Imaging.FrameDimension objDimension = new 
								System.Drawing.Imaging.FrameDimension(tiffImage.FrameDimensionsList[0]);  
							int total =tiffImage.GetFrameCount(objDimension);
							tiffImage.Dispose();
							
							ListViewItem addpath;
							addpath = this.listView1.Items.Add("");
							addpath.SubItems.Add(Path.GetFileName(path));
							addpath.SubItems.Add(total.ToString());
							addpath.SubItems.Add(Path.GetExtension(path).Substring(1,3).ToUpper());
							addpath.SubItems.Add(path);
							addpath.SubItems.Add("");
							Application.DoEvents();
						}
					}
				}
			}
			catch(Exception eb)
			{
				MessageBox.Show(eb.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Swaps the first selected row with the one above it by moving the upper row below it.
		/// With the selection at 3, row 2 is removed, the selected row shifts to 2, and the old row
		/// 2 is reinserted at 3. Row 0 is left where it is.
		/// </summary>
		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			try
			{
				listView1.Focus();
				if(listView1.SelectedItems.Count > 0)
				{
					int index = listView1.SelectedIndices[0];
					if(index > 0)
					{
						ListViewItem item = listView1.Items[index - 1];
						listView1.Items.RemoveAt(index - 1);
						listView1.Items.Insert(index, item);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Mirrors the up move: the row below is taken out and reinserted at the selected index,
		/// which pushes the selected row down one. The last row is left where it is.
		/// </summary>
		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			try
			{
				listView1.Focus();
				if(listView1.SelectedItems.Count > 0)
				{
					int index = listView1.SelectedIndices[0];
					if(index < listView1.Items.Count - 1)
					{
						ListViewItem item = listView1.Items[index + 1];
						listView1.Items.RemoveAt(index + 1);
						listView1.Items.Insert(index, item);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		
		/// <summary>
		/// Removes only the first selected row, even when several are selected.
		/// </summary>
		private void BtnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				listView1.Focus();

				if(listView1.SelectedItems.Count > 0)
				{
					int index = listView1.SelectedIndices[0];
					ListViewItem item = listView1.Items[index];
					listView1.Items.RemoveAt(index);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void BtnRemoveAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				listView1.Items.Clear();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// The page range panels can be used only while the range option is on.
		/// </summary>
		private void RBPrange_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RBPrange.Checked == true)
			{
				panel3.Enabled = true;
				panel5.Enabled = true;
			}
			else
			{
				panel3.Enabled = false;
				panel5.Enabled = false;
			}
		}

		/// <summary>
		/// Leaving odd mode also unchecks its sub-option, so it cannot stay on while disabled.
		/// </summary>
		private void RBodd_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RBodd.Checked == true)
			{
				checkBox1.Enabled = true;
			}
			else
			{
				checkBox1.Checked = false;
				checkBox1.Enabled = false;
			}
		}

		/// <summary>
		/// Leaving even mode unchecks and disables its sub-option, as odd mode does.
		/// </summary>
		private void RBeven_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RBeven.Checked == true)
			{
				checkBox2.Enabled = true;
			}
			else
			{
				checkBox2.Checked = false;
				checkBox2.Enabled = false;
			}
		}

		/// <summary>
		/// The panel for the all-pages mode is enabled only while that option is selected.
		/// </summary>
		private void RBPall_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RBPall.Checked == true)
			{
				panel4.Enabled = true;
			}
			else
			{
				panel4.Enabled = false;
			}
		}

		/// <summary>
		/// Merge writes one file, so it asks for a file name. The other modes write several files
		/// and ask for a folder, which the image methods join output names onto.
		/// </summary>
		private void buttonSaveBrowse_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(radioMerge.Checked == true)
				{
					DialogResult withname = saveFileDialog1.ShowDialog();
					if(withname == DialogResult.OK) 
					{
						textBoxSavepath.Text = saveFileDialog1.FileName;
					}
				}
				else
				{
					DialogResult result = folderBrowserDialog1.ShowDialog();
					if(result == DialogResult.OK)
					{
						textBoxSavepath.Text = folderBrowserDialog1.SelectedPath;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Keeps R2 strictly above R1: setting R2 equal to R1 bumps it one higher, and that set
		/// raises this event again until the rule holds. For example, with R1 at 5, entering 5 for
		/// R2 leaves 6. Any change also resets PR to 1, because its limit depends on the range.
		/// </summary>
		private void R2_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				PR.Value = 1;
				if(R2.Value <= R1.Value)
				{
					R2.Value = R2.Value + 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// R1 works the other way round: a value at or above R2 is pulled back by one. With R2 at
		/// 5, entering 5 for R1 leaves 4.
		/// </summary>
		private void R1_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				PR.Value = 1;
				if(R1.Value > R2.Value || R1.Value == R2.Value)
				{
					R1.Value = R1.Value - 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Caps PR at the number of pages in R1..R2 inclusive. With R1 = 3 and R2 = 7 the limit is
		/// 5, so entering 6 drops back to 5.
		/// </summary>
		private void PR_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(PR.Value > (1 + (R2.Value - R1.Value)))
				{
					PR.Value = PR.Value - 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		
		
		/// <summary>
		/// Turning the custom option off clears the typed text as well as disabling the box.
		/// </summary>
		private void RBcustom_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RBcustom.Checked == true)
			{
				textBoxCustom.Enabled = true;
			}
			else
			{
				textBoxCustom.Text = "";
				textBoxCustom.Enabled = false;
			}
		}

		/// <summary>
		/// The same ordering rule as R1 applies to the OR pair, keeping OR1 strictly below OR2.
		/// </summary>
		private void OR1_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(OR1.Value > OR2.Value || OR1.Value == OR2.Value)
				{
					OR1.Value = OR1.Value - 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// OR2 is raised one step at a time until it is above OR1.
		/// </summary>
		private void OR2_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(OR2.Value <= OR1.Value)
				{
					OR2.Value = OR2.Value + 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// ER1 is kept strictly below ER2 in the same way.
		/// </summary>
		private void ER1_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(ER1.Value > ER2.Value || ER1.Value == ER2.Value)
				{
					ER1.Value = ER1.Value - 1;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
	}
}
