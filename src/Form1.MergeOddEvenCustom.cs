/*
 * Builds one output PDF from the files in listView1, taking the odd pages, the even pages or the
 * listed page ranges of each PDF, while each TIFF frame and each other picture becomes a page of
 * its own. Each method walks the list in order, reading the path from sub-item 4 and, for PDFs,
 * the password from sub-item 5, and appends pages to a single PdfDocument. A running counter i
 * finds the page just added. After the loop a diagonal text watermark goes on every output page
 * and the file is written to textBoxSavepath, with progressBar1 shown, advanced once per item and
 * hidden again. Any exception stops the merge before saving and is reported in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using System.Drawing.Imaging;

namespace PDFSMPro
{
    public partial class Form1 : Form
    {
        #region Merge - Odd
        /// <summary>
        /// Appends the 1st, 3rd, 5th and later odd pages of each listed PDF plus every picture
        /// page, then watermarks and saves. An item counts as a PDF, a TIFF or another picture only
        /// by the lower-cased ending of its path.
        /// </summary>
        private void MergeOddPages()
        {
            // Everything, the final Save included, sits in one try block, so one unreadable file
            // anywhere in the list means no output is written and the catch resets the progress
            // bar.
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                // One step per list item, whatever its page count; each branch below adds exactly
                // 1, so the bar reaches Maximum after the last item.
                progressBar1.Maximum = listView1.Items.Count;

                //create new document
                PdfDocument outputDocument = new PdfDocument();
                // Invariant: i equals the number of pages already in outputDocument, so right
                // after AddPage() outputDocument.Pages[i] is the new page. Each branch must add 1
                // to i for each page it adds, or later picture pages would be drawn on the wrong
                // page.
                int i = 0;
                for (int j = 0; j < listView1.Items.Count; j++)
                {
                    string filename = listView1.Items[j].SubItems[4].Text;                    
                    // Lower-casing lets .PDF, .TIF and .TIFF match the suffix tests below, which
                    // check only the trailing letters, not a dot.
                    string lowerFilename = filename.ToLower();                    

                    // PDF pages are appended as they are; the resizing and centring used for
                    // pictures never applies to them.
                    if (lowerFilename.EndsWith("pdf"))
                    {                        
                        //open the document
                        PdfDocument inputDocument = PdfReader.Open(listView1.Items[j].SubItems[4].Text, listView1.Items[j].SubItems[5].Text, PdfDocumentOpenMode.Import);

                        //Metadata Optional
                        outputDocument.Info.Title = textBoxMTitle.Text;
                        // Title is set just above; these fields are rewritten with the same values
                        // for every PDF item, and they stay unset when the list holds no PDF at
                        // all.
                        outputDocument.Info.Author = textBoxMAuthor.Text;
                        outputDocument.Info.Subject = textBoxMSubject.Text;
                        outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        outputDocument.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        // Ends up as the local time at which the last PDF item was processed.
                        outputDocument.Info.ModificationDate = DateTime.Now;

                        //get the count of pages in input document
                        int intPageCount = inputDocument.PageCount;

                        //add opened document into newly created document
                        for (int idx = 0; idx < intPageCount; idx = idx + 2)
                        {
                            //add page of inputdocument into output document
                            PdfPage page = inputDocument.Pages[idx];
                            // idx starts at 0 and steps by 2, so a 5-page PDF gives indexes 0, 2
                            // and 4, which are pages 1, 3 and 5, and a 1-page PDF still gives its
                            // page 1.
                            outputDocument.AddPage(page);                            
                            // Counted here as well, so i stays equal to the output page count when
                            // a picture item follows.
                            i++;
                        }                        
                        // One progress step per PDF, not per page.
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else if (lowerFilename.EndsWith("tiff") || lowerFilename.EndsWith("tif"))
                    {
                        // The file is opened once only to count its page frames and is released at
                        // once. It is opened again below to pull the frames out.
                        System.Drawing.Image tiffImg = System.Drawing.Image.FromFile(filename);
                        int noPages = tiffImg.GetFrameCount(FrameDimension.Page);
                        tiffImg.Dispose();

                        // origImage stays open for the whole frame loop and is disposed only after
                        // it ends.
                        System.Drawing.Image origImage = System.Drawing.Image.FromFile(filename);
                        MemoryStream ms = null;
                        System.Drawing.Image[] pages = new System.Drawing.Image[noPages];

                        //initialize a new Guid named "guid"
                        Guid guid = origImage.FrameDimensionsList[0];
                        //Create a new frame dimension object from the previous Guid
                        FrameDimension dimension = new FrameDimension(guid);

                        // Every frame becomes one output page; the odd-page rule applies only to
                        // PDF items.
                        for (int p = 0; p < noPages; p++)
                        {
                            // Each frame gets a new stream: the active frame is re-encoded as PNG
                            // and read back, which gives a separate single-frame Image for XImage.
                            // The stream stays open, as Image.FromStream needs it to while the
                            // image is in use.
                            ms = new MemoryStream();
                            origImage.SelectActiveFrame(dimension, p);
                            origImage.Save(ms, ImageFormat.Png);
                            pages[p] = System.Drawing.Image.FromStream(ms);

                            //Create page fit into image dimensions
                            PdfPage page = outputDocument.AddPage();

                            // By the invariant on i this is the page AddPage() just created.
                            XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                            XImage img = XImage.FromGdiPlusImage(pages[p]);

                            double h = 0;
                            double v = 0;
                            // Pixels are converted to PDF points at 72 per inch. For example, 1700
                            // px at 200 dpi is 1700*72/200 = 612 pt. The height uses the vertical
                            // resolution.
                            h = (img.PixelWidth * 72 / img.HorizontalResolution);
                            v = (img.PixelHeight * 72 / img.VerticalResolution);

                            // The four cases compare the image size in points with the new page's
                            // default size. In this first case the image is wider but not taller,
                            // so the page is widened to h and the image is drawn at the left edge,
                            // centred vertically.
                            if (h > page.Width && v < page.Height)
                            {
                                page.Width = h;
                                gfx.DrawImage(img, 0, (page.Height - v) / 2);
                            }
                            else if (v > page.Height && h < page.Width)
                            {
                                // Taller but not wider: the page height becomes v and the image is
                                // centred horizontally, touching the top.
                                page.Height = v;
                                gfx.DrawImage(img, (page.Width - h) / 2, 0);
                            }
                            else if (h > page.Width && v > page.Height)
                            {
                                // Larger in both directions: the page takes the image size exactly
                                // and the image fills it from the origin.
                                page.Width = h;
                                page.Height = v;
                                gfx.DrawImage(img, 0, 0);
                            }
                            else
                            {
                                // Otherwise the image is drawn at its natural size, centred; for
                                // example, a 400 x 300 pt image on a 612 x 792 pt page lands at
                                // (106, 246).
                                gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                            }
                            // Ends drawing on this page; the watermark pass later opens its own
                            // graphics on it in Append mode.
                            gfx.Dispose();
                            i++;
                            // Lets the form repaint the progress bar and handle input between the
                            // frames of a long TIFF.
                            Application.DoEvents();
                        }
                        origImage.Dispose();
                        // The bar moves once per TIFF file, after all of its frames.
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        //Create page fit into image dimensions
                        PdfPage page = outputDocument.AddPage();

                        // Any item that is neither PDF nor TIFF is loaded by Image.FromFile as one
                        // picture; if it cannot be read, the exception ends the merge in the catch
                        // block.
                        XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                        XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));

                        double h = 0;
                        double v = 0;
                        // Example: 3000 px wide at 300 dpi is 3000*72/300 = 720 pt; the height
                        // works the same way with the vertical resolution.
                        h = (img.PixelWidth * 72 / img.HorizontalResolution);
                        v = (img.PixelHeight * 72 / img.VerticalResolution);

                        // Same four-way fitting as for TIFF frames, on a fresh default-sized page.
                        if (h > page.Width && v < page.Height)
                        {
                            page.Width = h;
                            gfx.DrawImage(img, 0, (page.Height - v) / 2);
                        }
                        else if (v > page.Height && h < page.Width)
                        {
                            page.Height = v;
                            gfx.DrawImage(img, (page.Width - h) / 2, 0);
                        }
                        else if (h > page.Width && v > page.Height)
                        {
                            page.Width = h;
                            page.Height = v;
                            gfx.DrawImage(img, 0, 0);
                        }
                        else
                        {
                            gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                        }
                        gfx.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        // One page was added here, so i moves by one to keep Pages[i] pointing at
                        // the next new page.
                        i++;                       
                    }
                }
                // Drawn on every output page, PDF imports and pictures alike.
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                
                //Watermark Text
                foreach (PdfPage page in outputDocument.Pages)
                {
                    // Append mode writes the watermark after the page's existing content, so it is
                    // drawn on top of it.
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    // The transforms below rotate about the page centre by the slope of its
                    // diagonal. For a 612 x 792 pt page, atan(792/612) is about 52.3 degrees,
                    // applied as -52.3, so the text rises from lower left to upper right.
                    XSize size = gfx.MeasureString(text, font);

                    // Get the center of the page
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);

                    // Rotate the matrix for the transformation
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);

                    // Matrix back to get back our original corner for draw the text
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                    // Settings of text on the page
                    XStringFormat format = new XStringFormat();
                    // Near/Near makes the XPoint the top-left corner of the text box, so
                    // subtracting half the measured size centres the text on the page centre,
                    // which the rotation leaves in place.
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    // Opaque black: alpha 255 with zero red, green and blue.
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                    // Write the text
                    gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                }
                // Reached only when every item succeeded, so the output is all or nothing.
                outputDocument.Save(textBoxSavepath.Text);                
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reset so that the next merge starts with an empty, hidden bar.
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // Shows the exception text; the half-built outputDocument is dropped without being
                // saved.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        #endregion
        
        #region Merge - Even
        /// <summary>
        /// Does the same as MergeOddPages, but keeps only the even pages of each PDF.
        /// </summary>
        private void MergeEvenPages()
        {
            // Differs from MergeOddPages only in where the PDF page loop starts. The picture
            // branches, the watermark, the save, the error handling and the rule that i tracks the
            // output page count are the same.
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;

                //create new document
                PdfDocument outputDocument = new PdfDocument();
                // Same counter as in the odd merge: it always equals the pages added so far.
                int i = 0;
                for (int j = 0; j < listView1.Items.Count; j++)
                {
                    string filename = listView1.Items[j].SubItems[4].Text;                    
                    string lowerFilename = filename.ToLower();                    

                    // The suffix test has no dot, so any path ending in those letters counts as a
                    // PDF.
                    if (lowerFilename.EndsWith("pdf"))
                    {
                        //open the document
                        PdfDocument inputDocument = PdfReader.Open(listView1.Items[j].SubItems[4].Text, listView1.Items[j].SubItems[5].Text, PdfDocumentOpenMode.Import);

                        //Metadata Optional
                        outputDocument.Info.Title = textBoxMTitle.Text;
                        // Title is set just above; these fields are written once per PDF item,
                        // with the form's current values.
                        outputDocument.Info.Author = textBoxMAuthor.Text;
                        outputDocument.Info.Subject = textBoxMSubject.Text;
                        outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        outputDocument.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        outputDocument.Info.ModificationDate = DateTime.Now;

                        //get the count of pages in input document
                        int intPageCount = inputDocument.PageCount;

                        //add opened document into newly created document
                        for (int idx = 1; idx < intPageCount; idx = idx + 2)
                        {
                            //add page of inputdocument into output document
                            PdfPage page = inputDocument.Pages[idx];
                            // idx starts at 1, so a 5-page PDF gives indexes 1 and 3, which are
                            // pages 2 and 4; a 1-page PDF adds nothing but still moves the
                            // progress bar.
                            outputDocument.AddPage(page);                            
                            // Kept in step with the output so that a later picture item draws on
                            // its own page.
                            i++;
                        }                        
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else if (lowerFilename.EndsWith("tiff") || lowerFilename.EndsWith("tif"))
                    {
                        // Counts the page frames first; the handle is disposed before the file is
                        // opened again below.
                        System.Drawing.Image tiffImg = System.Drawing.Image.FromFile(filename);
                        int noPages = tiffImg.GetFrameCount(FrameDimension.Page);
                        tiffImg.Dispose();

                        System.Drawing.Image origImage = System.Drawing.Image.FromFile(filename);
                        MemoryStream ms = null;
                        System.Drawing.Image[] pages = new System.Drawing.Image[noPages];

                        //initialize a new Guid named "guid"
                        Guid guid = origImage.FrameDimensionsList[0];
                        //Create a new frame dimension object from the previous Guid
                        FrameDimension dimension = new FrameDimension(guid);

                        // TIFF items still give every frame; only PDF items are cut down to even
                        // pages.
                        for (int p = 0; p < noPages; p++)
                        {
                            ms = new MemoryStream();
                            origImage.SelectActiveFrame(dimension, p);
                            origImage.Save(ms, ImageFormat.Png);
                            pages[p] = System.Drawing.Image.FromStream(ms);

                            //Create page fit into image dimensions
                            PdfPage page = outputDocument.AddPage();

                            // Pages[i] is the page just added, by the counter invariant.
                            XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                            XImage img = XImage.FromGdiPlusImage(pages[p]);

                            double h = 0;
                            double v = 0;
                            // Example: 2480 x 3508 px at 300 dpi gives about 595 x 842 pt.
                            h = (img.PixelWidth * 72 / img.HorizontalResolution);
                            v = (img.PixelHeight * 72 / img.VerticalResolution);

                            // The page grows to fit an image that is larger in a direction, and
                            // the image is centred in any direction where the page is larger.
                            if (h > page.Width && v < page.Height)
                            {
                                page.Width = h;
                                gfx.DrawImage(img, 0, (page.Height - v) / 2);
                            }
                            else if (v > page.Height && h < page.Width)
                            {
                                page.Height = v;
                                gfx.DrawImage(img, (page.Width - h) / 2, 0);
                            }
                            else if (h > page.Width && v > page.Height)
                            {
                                page.Width = h;
                                page.Height = v;
                                gfx.DrawImage(img, 0, 0);
                            }
                            else
                            {
                                gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                            }
                            gfx.Dispose();
                            i++;
                            // Keeps the window responsive while frames are converted.
                            Application.DoEvents();
                        }
                        origImage.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        //Create page fit into image dimensions
                        PdfPage page = outputDocument.AddPage();

                        // A picture that is neither PDF nor TIFF makes exactly one page.
                        XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                        XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));

                        double h = 0;
                        double v = 0;
                        h = (img.PixelWidth * 72 / img.HorizontalResolution);
                        // Uses the vertical resolution, so pixels that are not square still give
                        // the right height in points.
                        v = (img.PixelHeight * 72 / img.VerticalResolution);

                        if (h > page.Width && v < page.Height)
                        {
                            page.Width = h;
                            gfx.DrawImage(img, 0, (page.Height - v) / 2);
                        }
                        else if (v > page.Height && h < page.Width)
                        {
                            page.Height = v;
                            gfx.DrawImage(img, (page.Width - h) / 2, 0);
                        }
                        else if (h > page.Width && v > page.Height)
                        {
                            page.Width = h;
                            page.Height = v;
                            gfx.DrawImage(img, 0, 0);
                        }
                        else
                        {
                            gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                        }
                        gfx.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        // Moves the counter past the picture's single page.
                        i++;                        
                    }
                }
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";

                //Watermark Text
                foreach (PdfPage page in outputDocument.Pages)
                {
                    // Appended over the existing content of each page, image pages included.
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    // Measured per page with this page's graphics, then used to centre the text
                    // box.
                    XSize size = gfx.MeasureString(text, font);

                    // Get the center of the page
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);

                    // Rotate the matrix for the transformation
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);

                    // Matrix back to get back our original corner for draw the text
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                    // Settings of text on the page
                    XStringFormat format = new XStringFormat();
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                    // Write the text
                    gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                }
                // Nothing reaches disk unless every item above went through without an exception.
                outputDocument.Save(textBoxSavepath.Text);                
                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure, from a wrong password to a bad range, ends up here; the progress
                // bar is reset and nothing is saved.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        #endregion

        #region Merge - Custom/Pages Only
        /// <summary>
        /// Same as MergeOddPages, but each PDF contributes only the pages in its list of ranges. Pictures
        /// and TIFF frames are always added whole.
        /// </summary>
        private void MergeCustomPages()
        {
            // Besides the per-item page selection, the picture branches, the counter i, the
            // watermark and the save work as in the odd merge.
            try
            {
                progressBar1.Visible = true;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = listView1.Items.Count;

                //create new document
                PdfDocument outputDocument = new PdfDocument();
                int i = 0;
                // z moves in step with j and picks the item whose first column may hold that
                // item's page selection.
                int z = 0;
                for (int j = 0; j < listView1.Items.Count; j++)
                {
                    string filename = listView1.Items[j].SubItems[4].Text;                    
                    string[] customs = null;

                    // Selection source, in order of priority: the item's own text in column 0,
                    // then textBoxCustom for every item without one, then "1-" joined to sub-item
                    // 2.
                    if (listView1.Items[z].Text != "")
                    {
                        // Example: "1-3,5" splits into "1-3" and "5", which are handled in that
                        // order.
                        customs = listView1.Items[z].Text.Split(',');
                    }
                    else
                    {
                        if (textBoxCustom.Text != "")
                        {
                            customs = textBoxCustom.Text.Split(',');
                        }
                        else
                        {
                            // Example: a sub-item 2 of "12" gives the single part "1-12", pages 1
                            // through 12.
                            customs = ("1-" + listView1.Items[z].SubItems[2].Text).Split(',');
                        }
                    }
                    string lowerFilename = filename.ToLower();                    

                    if (lowerFilename.EndsWith("pdf"))
                    {
                        //open the document
                        PdfDocument inputDocument = PdfReader.Open(listView1.Items[j].SubItems[4].Text, listView1.Items[j].SubItems[5].Text, PdfDocumentOpenMode.Import);

                        //Metadata Optional
                        outputDocument.Info.Title = textBoxMTitle.Text;
                        outputDocument.Info.Author = textBoxMAuthor.Text;
                        outputDocument.Info.Subject = textBoxMSubject.Text;
                        outputDocument.Info.Keywords = textBoxMKeywords.Text;
                        outputDocument.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        outputDocument.Info.ModificationDate = DateTime.Now;

                        //get the count of pages in input document
                        int intPageCount = inputDocument.PageCount;
                        
                        //get ranges based on spage and epage
                        for (int idxcus = 0; idxcus <= customs.GetUpperBound(0); idxcus++)
                        {
                            string[] split = null;
                            // A part with a dash is a range; only split[0] and split[1] are read,
                            // so "2-4-9" acts as 2 to 4.
                            if (customs[idxcus].Contains("-"))
                            {
                                split = customs[idxcus].Split('-');
                                // Bounds go through Convert.ToInt32, so a part that is not a
                                // number throws FormatException and ends the merge; a reversed
                                // range such as "5-2" runs zero times.
                                for (int idx = Convert.ToInt32(split[0]); idx <= Convert.ToInt32(split[1]); idx++)
                                {
                                    // Numbers past the PDF's page count are skipped, so "3-10" on
                                    // a 4-page PDF adds only pages 3 and 4.
                                    if (idx <= inputDocument.PageCount) //avoid out of index
                                    {
                                        //add page of inputdocument into output document
                                        PdfPage page = inputDocument.Pages[idx - 1];
                                        outputDocument.AddPage(page);
                                        // Counted per page added, so a picture item after this PDF
                                        // still finds its own page at Pages[i].
                                        i++;
                                    }
                                }
                            }
                            else
                            {
                                // A single number adds that 1-based page; parts are taken in the
                                // order written, so "5,1" puts page 5 before page 1.
                                if (Convert.ToInt32(customs[idxcus]) <= inputDocument.PageCount) //avoid out of index
                                {
                                    PdfPage page = inputDocument.Pages[Convert.ToInt32(customs[idxcus]) - 1];
                                    outputDocument.AddPage(page);
                                    i++;
                                }
                            }
                        }
                        // The bar still moves by one per PDF item, however many ranges it lists.
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else if (lowerFilename.EndsWith("tiff") || lowerFilename.EndsWith("tif"))
                    {
                        // TIFF frames are all added; the page selection worked out above is not
                        // applied to them.
                        System.Drawing.Image tiffImg = System.Drawing.Image.FromFile(filename);
                        int noPages = tiffImg.GetFrameCount(FrameDimension.Page);
                        tiffImg.Dispose();

                        System.Drawing.Image origImage = System.Drawing.Image.FromFile(filename);
                        MemoryStream ms = null;
                        System.Drawing.Image[] pages = new System.Drawing.Image[noPages];

                        //initialize a new Guid named "guid"
                        Guid guid = origImage.FrameDimensionsList[0];
                        //Create a new frame dimension object from the previous Guid
                        FrameDimension dimension = new FrameDimension(guid);

                        // One output page per frame, in frame order.
                        for (int p = 0; p < noPages; p++)
                        {
                            ms = new MemoryStream();
                            origImage.SelectActiveFrame(dimension, p);
                            origImage.Save(ms, ImageFormat.Png);
                            pages[p] = System.Drawing.Image.FromStream(ms);

                            //Create page fit into image dimensions
                            PdfPage page = outputDocument.AddPage();

                            // Pages[i] is the page just created, since i still counts every page
                            // added so far, range pages included.
                            XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                            XImage img = XImage.FromGdiPlusImage(pages[p]);

                            double h = 0;
                            double v = 0;
                            // Points from pixels at 72 per inch, as in the other merges.
                            h = (img.PixelWidth * 72 / img.HorizontalResolution);
                            v = (img.PixelHeight * 72 / img.VerticalResolution);

                            // Widens, heightens or fully resizes the page only in the directions
                            // where the image is larger than it.
                            if (h > page.Width && v < page.Height)
                            {
                                page.Width = h;
                                gfx.DrawImage(img, 0, (page.Height - v) / 2);
                            }
                            else if (v > page.Height && h < page.Width)
                            {
                                page.Height = v;
                                gfx.DrawImage(img, (page.Width - h) / 2, 0);
                            }
                            else if (h > page.Width && v > page.Height)
                            {
                                page.Width = h;
                                page.Height = v;
                                gfx.DrawImage(img, 0, 0);
                            }
                            else
                            {
                                gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                            }
                            gfx.Dispose();
                            i++;
                            // Pumps window messages between frames so the form does not freeze on
                            // large TIFFs.
                            Application.DoEvents();
                        }
                        origImage.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                    else
                    {
                        //Create page fit into image dimensions
                        PdfPage page = outputDocument.AddPage();

                        XGraphics gfx = XGraphics.FromPdfPage(outputDocument.Pages[i]);
                        // Loads the picture as one image; a file it cannot decode ends the merge
                        // through the catch block.
                        XImage img = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));
                        double h = 0;
                        double v = 0;
                        h = (img.PixelWidth * 72 / img.HorizontalResolution);
                        v = (img.PixelHeight * 72 / img.VerticalResolution);

                        // Same four-way fitting: the page grows only where the image is larger,
                        // otherwise the image is centred.
                        if (h > page.Width && v < page.Height)
                        {
                            page.Width = h;
                            gfx.DrawImage(img, 0, (page.Height - v) / 2);
                        }
                        else if (v > page.Height && h < page.Width)
                        {
                            page.Height = v;
                            gfx.DrawImage(img, (page.Width - h) / 2, 0);
                        }
                        else if (h > page.Width && v > page.Height)
                        {
                            page.Width = h;
                            page.Height = v;
                            gfx.DrawImage(img, 0, 0);
                        }
                        else
                        {
                            gfx.DrawImage(img, (page.Width - h) / 2, (page.Height - v) / 2);
                        }
                        gfx.Dispose();
                        progressBar1.Value = progressBar1.Value + 1;
                        // One page added, so the counter moves by one.
                        i++;                                                
                    }
                    // z moves once per item on every branch, so it always equals j at the top of
                    // the next pass.
                    z++;
                }
                // Applied to every output page after all items are merged.
                string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                
                //Watermark Text
                foreach (PdfPage page in outputDocument.Pages)
                {
                    // Append draws the watermark over whatever the page already shows.
                    XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);

                    XFont font = new XFont("Georgia", 25, XFontStyleEx.Bold);
                    XSize size = gfx.MeasureString(text, font);

                    // Get the center of the page
                    gfx.TranslateTransform(page.Width / 2, page.Height / 2);

                    // Rotate the matrix for the transformation
                    gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180 / Math.PI);

                    // Matrix back to get back our original corner for draw the text
                    gfx.TranslateTransform(-page.Width / 2, -page.Height / 2);

                    // Settings of text on the page
                    XStringFormat format = new XStringFormat();
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;
                    XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));

                    // Write the text
                    gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2, (page.Height - size.Height) / 2), format);
                }
                // Written only after every item and every watermark succeeded.
                outputDocument.Save(textBoxSavepath.Text);                

                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // The message carries the exception text, and the bar is hidden again for the next
                // run.
                MessageBox.Show("Invalid Command! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);                    
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
        }
        #endregion
    }
}
