/*
 * Builds PDF output from the files listed in listView1, either merging selected pages and images
 * into one document or splitting each listed PDF into several smaller ones. Every method reads its
 * source path from column 4 of each list item and passes column 5 as the password to
 * PdfReader.Open. Options come from form controls: the page ranges and chunk sizes, the metadata
 * text boxes, checkBoxMeta, checkBox3 and textBoxSavepath. Before saving, each method stamps a
 * rotated text watermark on every output page. progressBar1 advances once per list item, and both
 * success and error paths reset and hide it, so it is ready for the next run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;



namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        #region "MergeOddPagesWithin"
        /// <summary>
        /// Merges every listed file into one PDF saved at textBoxSavepath. For a PDF item it takes
        /// only the 1-based odd pages that fall inside the OR1..OR2 range. A TIFF item adds every
        /// frame as its own page, and any other file adds one page holding the picture. ctrg counts
        /// the pages added so far, and each image branch uses it to find the page it has just
        /// appended.
        /// </summary>
        private void MergeOddPagesWithin()
        {

            // The save happens only after the loop, so an exception on any item means no output
            // file is written. The catch block reports the error and resets the progress bar.
            try
            {
                progressBar1.Visible = true;
  
                progressBar1.Minimum = 0;
                // Each list item adds exactly 1 to the bar in its branch, so the bar reaches
                // Maximum at the end of the loop.
                progressBar1.Maximum = listView1.Items.Count;
                PdfDocument outputDocument = new PdfDocument();
                // Running count of pages in outputDocument. Every branch that adds a page
                // increments it, so before each AddPage it equals the current page count.
                int ctrg = 0;
                for (int itemCtr = 0; itemCtr < listView1.Items.Count; itemCtr++)
                {
                    // The suffix test below has no leading dot and runs on the lower-cased copy,
                    // so "PDF" and "pdf" both match.
                    string filename = listView1.Items[itemCtr].SubItems[4].Text;
                    string lowerFilename = filename.ToLower();
                    if (lowerFilename.EndsWith("pdf") == true)
                    {

                        // PDFsharp copies pages into another document only from a source opened in
                        // Import mode. SubItems[5] is passed as the password.
                        PdfDocument inputDocument = PdfReader.Open(listView1.Items[itemCtr].SubItems[4].Text, listView1.Items[itemCtr].SubItems[5].Text, PdfDocumentOpenMode.Import);

                        // These values are set again for every PDF item, but they come from the
                        // same text boxes. The modification time is taken from the last PDF item.
                        // If the list has no PDF items, this code never sets them.
                        outputDocument.Info.Title = textBoxMTitle.Text;
                        outputDocument.Info.Author = textBoxMAuthor.Text;
                        outputDocument.Info.Subject = textBoxMSubject.Text;
                        outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        outputDocument.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        outputDocument.Info.ModificationDate = DateTime.Now;


                        // OR1 and OR2 are a 1-based inclusive range, turned into 0-based indices.
                        // For example, OR1 = 1 and OR2 = 6 gives i = 0..5. The same range is used
                        // for every PDF in the list.
                        for (int i = Convert.ToInt32(OR1.Value) - 1; i < Convert.ToInt32(OR2.Value); i++)
                        {


                            // An even 0-based index is an odd 1-based page number. For example, i
                            // = 0, 2, 4 take pages 1, 3, 5. Parity follows the page number, not
                            // the position in the range, so with OR1 = 2 the first page taken is
                            // page 3.
                            if (i % 2 == 0)
                            {
                                // Indices past the end of a shorter file are skipped, so one range
                                // can cover PDFs of different lengths.
                                if (i < inputDocument.PageCount)
                                {
                                    PdfPage page = inputDocument.Pages[i];
                                    outputDocument.AddPage(page);
                                    ctrg = ctrg + 1;
                                }
                            }
                        }

                        // Counts the PDF item once, however many pages it gave.
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        // lowerFilename is already lower-case, so ".tif" and ".tiff" match in any
                        // letter case. Any other extension falls to the single-image branch below.
                        if (lowerFilename.EndsWith("tiff") == true || lowerFilename.EndsWith("tif") == true)
                        {
                            // Getting Image from file
                            Image imgTiff = Image.FromFile(filename);
                            // This method gets number of pages in the tiff file
                            int totalPages = imgTiff.GetFrameCount(FrameDimension.Page);
                            // This first handle is used only to count the frames and is released
                            // straight away.
                            imgTiff.Dispose();

                            // A second handle stays open while the frame loop runs, because
                            // SelectActiveFrame works on an open image.
                            Image imagenTIF = Image.FromFile(filename);
                            MemoryStream ms = null;
                            Image[] paginasTif = new Image[totalPages];
                            // Frames are selected along the image's first frame dimension, while
                            // the count above uses FrameDimension.Page.
                            Guid guid = imagenTIF.FrameDimensionsList[0];
                            FrameDimension fd = new FrameDimension(guid);

                            for (int i = 0; i < totalPages; i++)
                            {
                                // Each frame is saved as PNG to its own stream and read back. This
                                // gives a single-frame image of just that frame for XImage to
                                // draw.
                                ms = new MemoryStream();
                                imagenTIF.SelectActiveFrame(fd, i);
                                imagenTIF.Save(ms, ImageFormat.Png);
                                paginasTif[i] = Image.FromStream(ms);



                                // Because ctrg equals the page count before AddPage, Pages[ctrg]
                                // is the page that was just added.
                                PdfPage page = outputDocument.AddPage();
                                XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctrg]);

                                // Store maximum values of width and height in variables
                                // PixelWidth and PixelHeight properties returns pixels but
                                // we want to store sizes in units, hence we convert it by multiplying with 72
                                // and then by dividing it with XImage.HorizontalResolution (VerticalResolution for the height)
                                XImage img = XImage.FromGdiPlusImage(paginasTif[i]);
                                Double pgW = 0.0;
                                Double pgH = 0.0;

                                // Each axis divides by its own resolution, so an image with a
                                // different vertical DPI keeps its physical height. Example: 1700
                                // px wide at 200 DPI gives 1700*72/200 = 612 points.
                                pgW = (Double)((Double)(img.PixelWidth) * 72 / (Double)(img.HorizontalResolution));
                                pgH = (Double)((Double)(img.PixelHeight) * 72 / (Double)(img.VerticalResolution));

                                // Check if the image fits landscape
                                if (pgW > page.Width && pgH < page.Height)
                                {
                                    // If yes then display it in landscape format
                                    page.Width = (Double)pgW;
                                    // Image wider but shorter than the page: the page grows to the
                                    // image width, and the image sits at the left edge, centred
                                    // vertically by half the spare height.
                                    gfx.DrawImage(img, 0, ((Double)page.Height - pgH) / 2);
                                }
                                else if (pgH > page.Height && pgW < page.Width)
                                {
                                    // Image taller but narrower: the page grows to the image
                                    // height, and the image is drawn at the top, centred
                                    // horizontally.
                                    page.Height = (Double)pgH;
                                    gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, 0);
                                }
                                else if (pgW > page.Width && pgH > page.Height)
                                {
                                    // Image larger on both axes: the page takes the image size
                                    // exactly and the image fills it from the origin.
                                    page.Width = (Double)pgW;
                                    page.Height = (Double)pgH;
                                    gfx.DrawImage(img, 0, 0);
                                }
                                else
                                {
                                    // Every remaining case, including an image that fits the page,
                                    // is centred on both axes using half of each spare dimension.
                                    gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, ((Double)page.Height - pgH) / 2);
                                }
                                // Releases this page's drawing context. The watermark pass later
                                // opens a new one in Append mode.
                                gfx.Dispose();
                                ctrg = ctrg + 1;
                                // Lets the form process its messages between frames, so it keeps
                                // repainting during a long TIFF.
                                Application.DoEvents();
                            }
                            // Released only after every frame has been drawn, since the loop reads
                            // frames from this handle.
                            imagenTIF.Dispose();



                            // A TIFF item counts as one step whatever its frame count.
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            // Any file that is neither PDF nor TIFF is loaded with Image.FromFile
                            // as a single picture. A format GDI+ cannot read throws and ends the
                            // whole merge in the catch block.
                            PdfPage page = outputDocument.AddPage();
                            XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctrg]);

                            // Store maximum values of width and height in variables
                            // PixelWidth and PixelHeight properties returns pixels but
                            // we want to store sizes in units, hence we convert it by multiplying with 72
                            // and then by dividing it with XImage.HorizontalResolution (VerticalResolution for the height)
                            XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));
                            Double pgW = 0.0;
                            Double pgH = 0.0;

                            // The same points-from-pixels conversion as the TIFF branch, done
                            // separately for each axis.
                            pgW = (Double)((Double)(img.PixelWidth) * 72 / (Double)(img.HorizontalResolution));
                            pgH = (Double)((Double)(img.PixelHeight) * 72 / (Double)(img.VerticalResolution));

                            // Check if the image fits landscape
                            if (pgW > page.Width && pgH < page.Height)
                            {
                                // If yes then display it in landscape format
                                page.Width = (Double)pgW;
                                // The four placement cases match the TIFF branch: grow the page
                                // width, grow the height, take the whole image size, or centre on
                                // the unchanged page.
                                gfx.DrawImage(img, 0, ((Double)page.Height - pgH) / 2);
                            }
                            else if (pgH > page.Height && pgW < page.Width)
                            {
                                page.Height = (Double)pgH;
                                gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, 0);
                            }
                            else if (pgW > page.Width && pgH > page.Height)
                            {
                                page.Width = (Double)pgW;
                                page.Height = (Double)pgH;
                                gfx.DrawImage(img, 0, 0);
                            }
                            else
                            {
                                gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, ((Double)page.Height - pgH) / 2);
                            }
                            gfx.Dispose();
                            // Like the other branches, this adds one to the bar and one to ctrg,
                            // so Pages[ctrg] stays correct for the next item.
                            progressBar1.Value = progressBar1.Value + 1;
                            ctrg = ctrg + 1;
                        }
                    }




                }
               
                // The watermark runs after all items, so it covers imported PDF pages and image
                // pages alike.
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                foreach (PdfPage page in outputDocument.Pages)
                {
                    // Append mode draws on top of the page's existing content instead of replacing
                    // it.
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize size = gfx.MeasureString(text, font);

                    // Rotates about the page centre by minus the angle of the page diagonal. For a
                    // 612 x 792 page that is atan(792/612), about 52.3 degrees, so the text lies
                    // along the diagonal.
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                    XStringFormat format = new XStringFormat();
                    // With Near alignment the point given to DrawString is the top-left of the
                    // text box. Offsetting by half the spare width and height centres the text on
                    // the page centre in the rotated frame.
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    // Alpha 255 with zero colour channels gives opaque black text.
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                }
                // Written once, after the watermark pass, to the path typed in textBoxSavepath.
                outputDocument.Save(this.textBoxSavepath.Text);
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // Every failure, from opening or reading files to saving, ends up here, and the
                // user sees the exception message.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

        }
        #endregion
        #region "MergeEvenPagesWithin"
        /// <summary>
        /// Works like MergeOddPagesWithin, but takes the 1-based even pages inside the ER1..ER2
        /// range from each PDF. TIFF and other image items still add all their frames or their
        /// single picture, and the same watermark is applied before saving.
        /// </summary>
        private void MergeEvenPagesWithin()
        {

            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;
                PdfDocument outputDocument = new PdfDocument();
                int ctrg = 0;
                for (int itemCtr = 0; itemCtr < listView1.Items.Count; itemCtr++)
                {
                    string filename = listView1.Items[itemCtr].SubItems[4].Text;
                    string lowerFilename = filename.ToLower();
                    // The branches follow the same order as the odd-page merge: PDF, then TIFF,
                    // then any other image file.
                    if (lowerFilename.EndsWith("pdf") == true)
                    {

                        PdfDocument inputDocument = PdfReader.Open(listView1.Items[itemCtr].SubItems[4].Text, listView1.Items[itemCtr].SubItems[5].Text, PdfDocumentOpenMode.Import);

                        outputDocument.Info.Title = textBoxMTitle.Text;
                        outputDocument.Info.Author = textBoxMAuthor.Text;
                        outputDocument.Info.Subject = textBoxMSubject.Text;
                        outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        outputDocument.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        outputDocument.Info.ModificationDate = DateTime.Now;


                        // ER1 and ER2 are a 1-based inclusive range, turned into 0-based indices
                        // the same way as in MergeOddPagesWithin.
                        for (int i = Convert.ToInt32(ER1.Value) - 1; i < Convert.ToInt32(ER2.Value); i++)
                        {


                            // An odd 0-based index is an even 1-based page number. For example,
                            // ER1 = 1 and ER2 = 6 takes i = 1, 3, 5, which are pages 2, 4 and 6.
                            if (i % 2 != 0)
                            {
                                // Indices beyond a shorter document are ignored, so one range fits
                                // files of any length.
                                if (i < inputDocument.PageCount)
                                {
                                    PdfPage page = inputDocument.Pages[i];
                                    outputDocument.AddPage(page);
                                    // Keeps ctrg equal to the output page count, so the image
                                    // branches can address the page they add.
                                    ctrg = ctrg + 1;
                                }
                            }
                        }

                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        // Frames are handled exactly as in the odd-page merge: one page per frame,
                        // each converted through a PNG stream.
                        if (lowerFilename.EndsWith("tiff") == true || lowerFilename.EndsWith("tif") == true)
                        {
                            // Getting Image from file
                            Image imgTiff = Image.FromFile(filename);
                            // This method gets number of pages in the tiff file
                            int totalPages = imgTiff.GetFrameCount(FrameDimension.Page);
                            imgTiff.Dispose();

                            Image imagenTIF = Image.FromFile(filename);
                            MemoryStream ms = null;
                            Image[] paginasTif = new Image[totalPages];
                            Guid guid = imagenTIF.FrameDimensionsList[0];
                            FrameDimension fd = new FrameDimension(guid);

                            for (int i = 0; i < totalPages; i++)
                            {
                                ms = new MemoryStream();
                                imagenTIF.SelectActiveFrame(fd, i);
                                imagenTIF.Save(ms, ImageFormat.Png);
                                paginasTif[i] = Image.FromStream(ms);



                                PdfPage page = outputDocument.AddPage();
                                // Pages[ctrg] is the page just added, since ctrg counts every page
                                // added before it.
                                XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctrg]);

                                // Store maximum values of width and height in variables
                                // PixelWidth and PixelHeight properties returns pixels but
                                // we want to store sizes in units, hence we convert it by multiplying with 72
                                // and then by dividing it with XImage.HorizontalResolution (VerticalResolution for the height)
                                XImage img = XImage.FromGdiPlusImage(paginasTif[i]);
                                Double pgW = 0.0;
                                Double pgH = 0.0;

                                pgW = (Double)((Double)(img.PixelWidth) * 72 / (Double)(img.HorizontalResolution));
                                pgH = (Double)((Double)(img.PixelHeight) * 72 / (Double)(img.VerticalResolution));

                                // Check if the image fits landscape
                                if (pgW > page.Width && pgH < page.Height)
                                {
                                    // If yes then display it in landscape format
                                    page.Width = (Double)pgW;
                                    gfx.DrawImage(img, 0, ((Double)page.Height - pgH) / 2);
                                }
                                else if (pgH > page.Height && pgW < page.Width)
                                {
                                    page.Height = (Double)pgH;
                                    gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, 0);
                                }
                                else if (pgW > page.Width && pgH > page.Height)
                                {
                                    page.Width = (Double)pgW;
                                    page.Height = (Double)pgH;
                                    gfx.DrawImage(img, 0, 0);
                                }
                                else
                                {
                                    gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, ((Double)page.Height - pgH) / 2);
                                }
                                gfx.Dispose();
                                ctrg = ctrg + 1;
                                // Keeps the window responsive while a many-frame TIFF is
                                // converted.
                                Application.DoEvents();
                            }
                            imagenTIF.Dispose();



                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            // Any other extension is loaded as one picture on one page. A load
                            // failure stops the merge without saving.
                            PdfPage page = outputDocument.AddPage();
                            XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[ctrg]);

                            // Store maximum values of width and height in variables
                            // PixelWidth and PixelHeight properties returns pixels but
                            // we want to store sizes in units, hence we convert it by multiplying with 72
                            // and then by dividing it with XImage.HorizontalResolution (VerticalResolution for the height)
                            XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));
                            Double pgW = 0.0;
                            Double pgH = 0.0;

                            pgW = (Double)((Double)(img.PixelWidth) * 72 / (Double)(img.HorizontalResolution));
                            pgH = (Double)((Double)(img.PixelHeight) * 72 / (Double)(img.VerticalResolution));

                            // Check if the image fits landscape
                            if (pgW > page.Width && pgH < page.Height)
                            {
                                // If yes then display it in landscape format
                                page.Width = (Double)pgW;
                                gfx.DrawImage(img, 0, ((Double)page.Height - pgH) / 2);
                            }
                            else if (pgH > page.Height && pgW < page.Width)
                            {
                                page.Height = (Double)pgH;
                                gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, 0);
                            }
                            else if (pgW > page.Width && pgH > page.Height)
                            {
                                page.Width = (Double)pgW;
                                page.Height = (Double)pgH;
                                gfx.DrawImage(img, 0, 0);
                            }
                            else
                            {
                                gfx.DrawImage(img, ((Double)page.Width - pgW) / 2, ((Double)page.Height - pgH) / 2);
                            }
                            gfx.Dispose();
                            progressBar1.Value = progressBar1.Value + 1;
                            ctrg = ctrg + 1;
                        }
                    }




                }
                // Watermarks every page of the merged result, whatever its source.
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                foreach (PdfPage page in outputDocument.Pages)
                {
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize size = gfx.MeasureString(text, font);

                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                    XStringFormat format = new XStringFormat();
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                    gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                }
                // Nothing is written unless every item was processed without an exception.
                outputDocument.Save(this.textBoxSavepath.Text);
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }

        }
        #endregion
        #region "SplitAllPages"
        /// <summary>
        /// Cuts every listed PDF into consecutive chunks of AR pages and saves each chunk as its
        /// own watermarked file. Output goes either into textBoxSavepath directly or into a
        /// sub-folder named after the source file.
        /// </summary>
        private void SplitAllPages()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;

                for (int mctr = 0; mctr < listView1.Items.Count; mctr++)
                {
                    int ctr = 0;
                    // There is no extension check here, so every list item is opened as a PDF. An
                    // item that fails stops the run, but files saved for earlier items remain on
                    // disk.
                    PdfDocument inputDocument = PdfReader.Open(listView1.Items[mctr].SubItems[4].Text, listView1.Items[mctr].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string source = Path.GetFileNameWithoutExtension(listView1.Items[mctr].SubItems[4].Text);


                    // Each pass starts a chunk at index i. For example, with AR = 3 and 7 pages, i
                    // = 0, 3, 6 gives chunks of pages 1-3, 4-6 and 7.
                    for (int i = 0; i < inputDocument.PageCount; i = i + Convert.ToInt32(AR.Value))
                    {
                        PdfDocument outputDocument = new PdfDocument();
                        // The output version is the input version, but never below 12.
                        if (inputDocument.Version < 12)
                        {

                            outputDocument.Version = 12;
                        }

                        else
                        {
                            outputDocument.Version = inputDocument.Version;
                        }
                        // The creator is copied from the source whatever the metadata checkbox
                        // says.
                        outputDocument.Info.Creator = inputDocument.Info.Creator;

                        // When checked, the title, author, subject and keywords come from the
                        // source PDF. Otherwise they come from the metadata text boxes.
                        if (checkBoxMeta.Checked == true)
                        {
                            outputDocument.Info.Title = inputDocument.Info.Title;
                            outputDocument.Info.Author = inputDocument.Info.Author;
                            outputDocument.Info.Subject = inputDocument.Info.Subject;
                            outputDocument.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            outputDocument.Info.Title = textBoxMTitle.Text;
                            outputDocument.Info.Author = textBoxMAuthor.Text;
                            outputDocument.Info.Subject = textBoxMSubject.Text;
                            outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        }
                        
                        outputDocument.Info.ModificationDate = DateTime.Now;
                        ctr = i;
                        // Walks the AR indices of this chunk, starting at its first page.
                        for (; ctr < i + Convert.ToInt32(AR.Value); ctr++)
                        {
                            // Only the last chunk can run past the end. It keeps just the pages
                            // that exist, for example only page 7 in the example above.
                            if (ctr < inputDocument.PageCount)
                            {
                                outputDocument.AddPage(inputDocument.Pages[ctr]);
                            }
                        }

                        // Each chunk is watermarked separately, before it is saved.
                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in outputDocument.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);

                            gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        }


                        // When checked, files go into a folder named after the source file.
                        // CreateDirectory does nothing if that folder already exists.
                        if (checkBox3.Checked == true)
                        {
                            Directory.CreateDirectory(this.textBoxSavepath.Text + "\\" + source);
                            // The number in the name is the 1-based first page of the chunk, so
                            // the example gives name_1, name_4 and name_7. An existing file with
                            // that name is replaced.
                            outputDocument.Save(this.textBoxSavepath.Text + "\\" + source + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));
                        }
                        else
                        {
                            outputDocument.Save(this.textBoxSavepath.Text + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));

                        }
                        ctr = 0;
                    }
                    // Advances once per source PDF, after all its chunks are saved.
                    progressBar1.Value = progressBar1.Value + 1;

                }

                // Shown only if every listed file was split without an exception.
                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }


        }
        #endregion
        #region "SplitRange"
        /// <summary>
        /// Splits only the R1..R2 page range of each listed PDF into chunks of PR pages, saving one
        /// watermarked file per chunk. Metadata, folder and file-name rules are the same as in
        /// SplitAllPages.
        /// </summary>
        private void SplitRange()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;

                for (int mctr = 0; mctr < listView1.Items.Count; mctr++)
                {
                    PdfDocument inputDocument = PdfReader.Open(listView1.Items[mctr].SubItems[4].Text, listView1.Items[mctr].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string source = Path.GetFileNameWithoutExtension(listView1.Items[mctr].SubItems[4].Text);
                    
                    int ctr = 0;
                    
                    // i is the 0-based start of each chunk. For example, R1 = 2, R2 = 7 and PR = 2
                    // gives i = 1, 3, 5, which are pages 2-3, 4-5 and 6-7.
                    for (int i = Convert.ToInt32(R1.Value)-1; i < Convert.ToInt32(R2.Value); i = i + Convert.ToInt32(PR.Value))
                    {
                        PdfDocument outputDocument = new PdfDocument();
                        // As in SplitAllPages, the output version is never below 12.
                        if (inputDocument.Version < 12)
                        {

                            outputDocument.Version = 12;
                        }

                        else
                        {
                            outputDocument.Version = inputDocument.Version;
                        }
                        outputDocument.Info.Creator = inputDocument.Info.Creator;

                        // The metadata source is chosen the same way as in SplitAllPages.
                        if (checkBoxMeta.Checked == true)
                        {
                            outputDocument.Info.Title = inputDocument.Info.Title;
                            outputDocument.Info.Author = inputDocument.Info.Author;
                            outputDocument.Info.Subject = inputDocument.Info.Subject;
                            outputDocument.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            outputDocument.Info.Title = textBoxMTitle.Text;
                            outputDocument.Info.Author = textBoxMAuthor.Text;
                            outputDocument.Info.Subject = textBoxMSubject.Text;
                            outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        }

                        outputDocument.Info.ModificationDate = DateTime.Now;
                        // A chunk that starts past the end of the document writes no file. With 5
                        // pages, the example above gives only name_2 (pages 2-3) and name_4 (pages
                        // 4-5).
                        if (i < inputDocument.PageCount)
                        {
                            ctr = i;

                            for (; ctr < i + Convert.ToInt32(PR.Value); ctr++)
                            {
                                // Stops at both the document end and the R2 page, so a final chunk
                                // can be shorter than PR.
                                if (ctr < inputDocument.PageCount && ctr < Convert.ToInt32(R2.Value))
                                {
                                    outputDocument.AddPage(inputDocument.Pages[ctr]);
                                }
                            }

                            string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                            foreach (PdfPage page in outputDocument.Pages)
                            {
                                XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                                XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                                XSize size = gfx.MeasureString(text, font);

                                gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                                gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                                gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                                XStringFormat format = new XStringFormat();
                                format.Alignment = XStringAlignment.Near;
                                format.LineAlignment = XLineAlignment.Near;
                                XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                                gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                            }


                            // Uses the same sub-folder choice as SplitAllPages.
                            if (checkBox3.Checked == true)
                            {
                                Directory.CreateDirectory(this.textBoxSavepath.Text + "\\" + source);
                                // The suffix is the 1-based first page of the chunk, not a running
                                // chunk count.
                                outputDocument.Save(this.textBoxSavepath.Text + "\\" + source + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));
                            }
                            else
                            {
                                outputDocument.Save(this.textBoxSavepath.Text + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));

                            }
                            
                            ctr = 0;
                        }



                    }
                    // Counts each listed PDF once, even if its range gave no chunks.
                    progressBar1.Value = progressBar1.Value + 1;

                }

                MessageBox.Show("PDF files splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }


        }
        #endregion
        #region "SplitOddPages"
        /// <summary>
        /// Writes every 1-based odd page of each listed PDF as its own one-page, watermarked file,
        /// using the same metadata and folder rules as the other split methods.
        /// </summary>
        private void SplitOddPages()
        {
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;

                for (int mctr = 0; mctr < listView1.Items.Count; mctr++)
                {
                    PdfDocument inputDocument = PdfReader.Open(listView1.Items[mctr].SubItems[4].Text, listView1.Items[mctr].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string source = Path.GetFileNameWithoutExtension(listView1.Items[mctr].SubItems[4].Text);



                    // Stepping by two from index 0 visits pages 1, 3, 5 and so on. A 5-page file
                    // gives three files.
                    for (int i = 0; i < inputDocument.PageCount; i = i + 2)
                    {
                        PdfDocument outputDocument = new PdfDocument();
                        if (inputDocument.Version < 12)
                        {

                            outputDocument.Version = 12;
                        }

                        else
                        {
                            outputDocument.Version = inputDocument.Version;
                        }
                        outputDocument.Info.Creator = inputDocument.Info.Creator;

                        if (checkBoxMeta.Checked == true)
                        {
                            outputDocument.Info.Title = inputDocument.Info.Title;
                            outputDocument.Info.Author = inputDocument.Info.Author;
                            outputDocument.Info.Subject = inputDocument.Info.Subject;
                            outputDocument.Info.Keywords = inputDocument.Info.Keywords;
                        }
                        else
                        {
                            outputDocument.Info.Title = textBoxMTitle.Text;
                            outputDocument.Info.Author = textBoxMAuthor.Text;
                            outputDocument.Info.Subject = textBoxMSubject.Text;
                            outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        }

                        outputDocument.Info.ModificationDate = DateTime.Now;


                        // Each output holds exactly one page, the one at index i.
                        outputDocument.AddPage(inputDocument.Pages[i]);


                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in outputDocument.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);

                            gfx.TranslateTransform(page.Width / 2, page.Height / 2);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                        }


                        if (checkBox3.Checked == true)
                        {
                            Directory.CreateDirectory(this.textBoxSavepath.Text + "\\" + source);
                            // The suffix is the 1-based page number, so the 5-page example gives
                            // name_1, name_3 and name_5.
                            outputDocument.Save(this.textBoxSavepath.Text + "\\" + source + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));
                        }
                        else
                        {
                            outputDocument.Save(this.textBoxSavepath.Text + "\\" + String.Format("{0}_{1}.pdf", source, (i + 1)));

                        }
                    }
                    // Advances after all of this file's odd pages are saved.
                    progressBar1.Value = progressBar1.Value + 1;

                }

                MessageBox.Show("PDF files Splitted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                progressBar1.Value = 0;
                progressBar1.Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }


        }
        #endregion
    }
}
