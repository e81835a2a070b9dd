/*
 * Batch PDF page extraction and merging for a Windows Forms list of files, built on PDFsharp. Each
 * method walks every row of listView1, reading the file path from column 4 and its password from
 * column 5, and builds a fresh output document per row. Pages are copied into the output, metadata
 * comes either from the source or from the form's text boxes, and a diagonal text stamp is drawn
 * over every output page before saving to the folder in textBoxSavepath. progressBar1 advances
 * once per row, and any exception ends the whole batch in a message box with the bar reset.
 */
namespace PDFSMPro
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using PdfSharp.Drawing;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keeps pages whose 0-based index is even, which means 1-based page numbers 1, 3, 5, and
        /// so on. The range is set by OR1 and OR2, both read as 1-based inclusive page numbers.
        /// Each list row produces at most one "_extracted.pdf" file.
        /// </summary>
        private void ExtractOddPagesWithin()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                // The bar counts list rows, not pages, so it steps once per input file however
                // many pages that file has.
                this.progressBar1.Maximum = this.listView1.Items.Count;
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    PdfDocument document = new PdfDocument();
                    // Import mode lets pages from this document be added to another document.
                    // Column 5 supplies the password; a wrong one throws and ends the batch at
                    // this row, but files already saved for earlier rows stay on disk.
                    PdfDocument inputDocument = PdfReader.Open(this.listView1.Items[i].SubItems[4].Text, this.listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[i].SubItems[4].Text);
                    // When checked, the four info fields come from the source file; otherwise the
                    // same four text-box values are stamped on every output in the batch.
                    // ModificationDate is set to the current time in both cases.
                    if (this.checkBoxMeta.Checked)
                    {
                        document.Info.Title = inputDocument.Info.Title;
                        document.Info.Author = inputDocument.Info.Author;
                        document.Info.Subject = inputDocument.Info.Subject;
                        document.Info.Keywords = inputDocument.Info.Keywords;
                    }
                    else
                    {
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                    }
                    document.Info.ModificationDate = DateTime.Now;
                    int index = 0;
                    while (index < inputDocument.PageCount)
                    {
                        // OR1 and OR2 are shifted down by one to turn page numbers into indices.
                        // For example, OR1=2 and OR2=7 give indices 1 through 6; the even indices
                        // among them are 2, 4 and 6, so pages 3, 5 and 7 are copied. If OR1 is
                        // greater than OR2, no index passes and nothing is saved.
                        if ((index <= Convert.ToInt32(this.OR2.Value - 1)) && ((index >= Convert.ToInt32(this.OR1.Value - 1)) && ((index % 2) == 0)))
                        {
                            PdfPage page = inputDocument.Pages[index];
                            document.AddPage(page);
                        }
                        index++;
                    }
                    // If no page matched, no file is written for this row, but the progress bar
                    // still advances.
                    if (document.PageCount >= 1)
                    {
                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in document.Pages)
                        {
                            // XGraphicsPdfPageOptions.Append draws on top of the page's existing
                            // content. The loop runs over the output document's pages, so the
                            // stamp goes into the extracted copy.
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);
                            // These three transforms rotate about the page centre: move the origin
                            // to the centre, rotate, then move it back. The angle is
                            // atan(height/width) in degrees, so the text lies along a page
                            // diagonal. For a 595 by 842 point page, atan(842/595) is about 54.7
                            // degrees.
                            gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            // With Near alignment the point is the top-left corner of the text
                            // box. Offsetting it by half the leftover width and height centres the
                            // measured box on the page centre, which the rotation keeps fixed.
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                        }
                        // The name is built from the save folder, a backslash, the source file
                        // name without extension, and a fixed suffix. Two rows whose files share a
                        // name but sit in different folders map to the same output path.
                        document.Save(this.textBoxSavepath.Text + @"\" + name + "_extracted.pdf");
                    }
                    // This runs only after the row finishes without error, so after an exception
                    // the bar reflects how many rows completed.
                    this.progressBar1.Value++;
                }
                MessageBox.Show("PDF pages extracted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                // Catching here stops the outer for loop, so rows after the failing one are not
                // processed.
                MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Unlike the "Within" variants, this takes every even-numbered page of each file with no
        /// range bounds. It writes the same "_extracted.pdf" name as the other extract methods.
        /// </summary>
        private void ExtractEvenPages()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    PdfDocument document = new PdfDocument();
                    PdfDocument inputDocument = PdfReader.Open(this.listView1.Items[i].SubItems[4].Text, this.listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[i].SubItems[4].Text);
                    if (this.checkBoxMeta.Checked)
                    {
                        document.Info.Title = inputDocument.Info.Title;
                        document.Info.Author = inputDocument.Info.Author;
                        document.Info.Subject = inputDocument.Info.Subject;
                        document.Info.Keywords = inputDocument.Info.Keywords;
                    }
                    else
                    {
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                    }
                    document.Info.ModificationDate = DateTime.Now;
                    // The page count is read once, so the loop bound stays fixed while pages are
                    // copied.
                    int pageCount = inputDocument.PageCount;
                    int index = 1;
                    // index starts at 1 and steps by 2, so all even-numbered pages (2, 4, 6
                    // and so on) are taken, with no range limit. A 1-page document yields nothing
                    // and is skipped.
                    while (index < pageCount)
                    {
                        PdfPage page = inputDocument.Pages[index];
                        document.AddPage(page);
                        index += 2;
                    }
                    // A one-page source adds no pages, so this check skips saving for it.
                    if (document.PageCount >= 1)
                    {
                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in document.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);
                            gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                        }
                        // The suffix is the same as the odd and custom extractions, so running
                        // another extract mode into the same folder targets the same file name.
                        document.Save(this.textBoxSavepath.Text + @"\" + name + "_extracted.pdf");
                    }
                    this.progressBar1.Value++;
                }
                MessageBox.Show("PDF pages extracted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// This mirrors ExtractOddPagesWithin but keeps odd 0-based indices, which are even page
        /// numbers, bounded by ER1 and ER2 instead of OR1 and OR2.
        /// </summary>
        private void ExtractEvenPagesWithin()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    PdfDocument document = new PdfDocument();
                    PdfDocument inputDocument = PdfReader.Open(this.listView1.Items[i].SubItems[4].Text, this.listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[i].SubItems[4].Text);
                    if (this.checkBoxMeta.Checked)
                    {
                        document.Info.Title = inputDocument.Info.Title;
                        document.Info.Author = inputDocument.Info.Author;
                        document.Info.Subject = inputDocument.Info.Subject;
                        document.Info.Keywords = inputDocument.Info.Keywords;
                    }
                    else
                    {
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                    }
                    document.Info.ModificationDate = DateTime.Now;
                    int index = 0;
                    while (index < inputDocument.PageCount)
                    {
                        // For example, ER1=2 and ER2=7 give indices 1 through 6; the odd indices
                        // are 1, 3 and 5, so pages 2, 4 and 6 are copied. If ER1 is 1, index 0
                        // fails the odd test, so page 1 is never taken.
                        if ((index <= Convert.ToInt32(this.ER2.Value - 1)) && ((index >= Convert.ToInt32(this.ER1.Value - 1)) && ((index % 2) != 0)))
                        {
                            PdfPage page = inputDocument.Pages[index];
                            document.AddPage(page);
                        }
                        index++;
                    }
                    if (document.PageCount >= 1)
                    {
                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in document.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);
                            gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                        }
                        document.Save(this.textBoxSavepath.Text + @"\" + name + "_extracted.pdf");
                    }
                    this.progressBar1.Value++;
                }
                MessageBox.Show("PDF pages extracted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Each row gets a page list: the row's own Text, or the shared textBoxCustom, or a default
        /// range. Every page of the source is tested against that list, and matching pages are
        /// copied in source order. Duplicate or overlapping entries do not copy a page twice, and
        /// the order of entries in the list does not change the output order.
        /// </summary>
        private void ExtractCustomPages()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                int row = 0;
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    string[] customs = null;
                    // The item's own Text, when not empty, holds its page list and takes priority
                    // over the shared custom box. row moves in step with i, so both point to the
                    // same item.
                    if (this.listView1.Items[row].Text != "")
                    {
                        customs = this.listView1.Items[row].Text.Split(',');
                    }
                    else if (this.textBoxCustom.Text != "")
                    {
                        customs = this.textBoxCustom.Text.Split(',');
                    }
                    else
                    {
                        // The default range starts at page 1 and ends at the value in column 2,
                        // giving one entry such as "1-12" that selects pages up to that number.
                        customs = ("1-" + this.listView1.Items[row].SubItems[2].Text).Split(',');
                    }
                    PdfDocument document = new PdfDocument();
                    PdfDocument inputDocument = PdfReader.Open(this.listView1.Items[i].SubItems[4].Text, this.listView1.Items[i].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[i].SubItems[4].Text);
                    if (this.checkBoxMeta.Checked)
                    {
                        document.Info.Title = inputDocument.Info.Title;
                        document.Info.Author = inputDocument.Info.Author;
                        document.Info.Subject = inputDocument.Info.Subject;
                        document.Info.Keywords = inputDocument.Info.Keywords;
                    }
                    else
                    {
                        document.Info.Title = this.textBoxMTitle.Text;
                        document.Info.Author = this.textBoxMAuthor.Text;
                        document.Info.Subject = this.textBoxMSubject.Text;
                        document.Info.Keywords = this.textBoxMKeywords.Text;
                    }
                    document.Info.ModificationDate = DateTime.Now;
                    // The outer loop walks pages and the inner loop checks every list entry, so
                    // the work grows with page count times entry count. Numbers beyond the
                    // source's page count simply match nothing.
                    for (int j = 0; j < inputDocument.PageCount; j++)
                    {
                        int selected = 0;
                        for (int k = 0; k <= customs.GetUpperBound(0); k++)
                        {
                            // An entry with a dash is read as an inclusive first-last range, and
                            // any other entry as a single 1-based page. For example, "2-4,7"
                            // selects indices 1, 2, 3 and 6. A non-numeric or empty entry, such as
                            // one from "1,,3", makes Convert.ToInt32 throw, and the batch stops in
                            // the catch block. A range like "5-" splits into an empty second part
                            // and also throws, but only once the loop reaches a page at or after
                            // the first bound.
                            if (customs[k].Contains("-"))
                            {
                                string[] split = null;
                                split = customs[k].Split('-');
                                if ((j >= (Convert.ToInt32(split[0]) - 1)) && (j <= (Convert.ToInt32(split[1]) - 1)))
                                {
                                    selected = 1;
                                }
                            }
                            else if ((Convert.ToInt32(customs[k]) - 1) == j)
                            {
                                selected = 1;
                            }
                        }
                        // selected acts as a flag; once any entry matches, later entries cannot
                        // clear it.
                        if (selected == 1)
                        {
                            PdfPage page = inputDocument.Pages[j];
                            document.AddPage(page);
                        }
                    }
                    if (document.PageCount >= 1)
                    {
                        string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                        foreach (PdfPage page in document.Pages)
                        {
                            XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                            XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                            XSize size = gfx.MeasureString(text, font);
                            gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                            gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                            gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                            XStringFormat format = new XStringFormat();
                            format.Alignment = XStringAlignment.Near;
                            format.LineAlignment = XLineAlignment.Near;
                            XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                            gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                        }
                        // row and progressBar1 both advance only after this save, keeping row
                        // equal to i on each pass.
                        document.Save(this.textBoxSavepath.Text + @"\" + name + "_extracted.pdf");
                    }
                    row++;
                    this.progressBar1.Value++;
                }
                MessageBox.Show("PDF pages extracted successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }

        /// <summary>
        /// Builds one document per list row by concatenating the files listed in textBoxFix, then
        /// the row's own file, and saves it with a "_prefix.pdf" suffix. Unlike the extract
        /// methods, it saves even when the combined result has no pages. An exception whose message
        /// marks unsupported cross-reference streams gets its own prompt instead of the generic
        /// error.
        /// </summary>
        private void PrependPDF()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                int index = 0;
                while (index < this.listView1.Items.Count)
                {
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[index].SubItems[4].Text);
                    string[] filelist = null;
                    // textBoxFix may hold several comma-separated paths, and they are placed
                    // before the row's path. If the box is empty, the split yields an empty first
                    // entry that is passed to PdfReader.Open as a path.
                    string filenamelist = this.textBoxFix.Text.Trim() + "," + this.listView1.Items[index].SubItems[4].Text;
                    filelist = filenamelist.Split(',');
                    PdfDocument outputDocument = new PdfDocument();
                    foreach (string path in filelist)
                    {
                        PdfDocument document;
                        try
                        {
                            // Each file is tried first with the row's password and then with
                            // textBoxAppendPass. Only a failure of the second attempt reaches the
                            // outer catch, which ends the batch.
                            document = PdfReader.Open(path, this.listView1.Items[index].SubItems[5].Text, PdfDocumentOpenMode.Import);
                        }
                        catch
                        {
                            document = PdfReader.Open(path, this.textBoxAppendPass.Text.Trim(), PdfDocumentOpenMode.Import);
                        }
                        // This runs once per file, so each pass overwrites the previous values.
                        // When the box is checked, the metadata that remains comes from the last
                        // file opened, which is the row's own file.
                        if (this.checkBoxMeta.Checked)
                        {
                            outputDocument.Info.Title = document.Info.Title;
                            outputDocument.Info.Author = document.Info.Author;
                            outputDocument.Info.Subject = document.Info.Subject;
                            outputDocument.Info.Keywords = document.Info.Keywords;
                        }
                        else
                        {
                            outputDocument.Info.Title = this.textBoxMTitle.Text;
                            outputDocument.Info.Author = this.textBoxMAuthor.Text;
                            outputDocument.Info.Subject = this.textBoxMSubject.Text;
                            outputDocument.Info.Keywords = this.textBoxMKeywords.Text;
                        }
                        outputDocument.Info.ModificationDate = DateTime.Now;
                        int pageCount = document.PageCount;
                        // Pages are added in the order files appear in filelist, and within each
                        // file in page order, which puts the prefix files first.
                        for (int i = 0; i < pageCount; i++)
                        {
                            PdfPage page = document.Pages[i];
                            outputDocument.AddPage(page);
                        }
                    }
                    string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    // The watermark loop is the same geometry as in the extract methods and covers
                    // every page, including those taken from the prefix files.
                    foreach (PdfPage page in outputDocument.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                        XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(text, font);
                        gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                        gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                        // Here each XGraphics is disposed after its page is drawn.
                        gfx.Dispose();
                    }
                    // This saves to the row's file name with "_prefix.pdf", after every file in
                    // the list has been opened and copied.
                    outputDocument.Save(this.textBoxSavepath.Text + @"\" + name + "_prefix.pdf");
                    this.progressBar1.Value++;
                    index++;
                }
                MessageBox.Show("PDF file prepended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                // The match is on the exact exception text, so any change to that message in the
                // library sends the error to the generic branch instead.
                if (exception.Message == "Cannot handle iref streams. The current implementation of PDFsharp cannot handle this PDF feature introduced with Acrobat 6.")
                {
                    DialogResult result = MessageBox.Show("Cannot handle PDF IREF streams? Would you like to fix the pdf now?", "Fix PDF?", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // Choosing Yes sets the form's fix field to 1, asks the application to
                        // exit, and starts the executable located in the startup folder. The
                        // progress bar is reset whatever the user answers.
                        this.fix = 1;
                        Application.Exit();
                        Process.Start(Application.StartupPath + @"\fixpdf.exe");
                    }
                    this.progressBar1.Value = 0;
                    this.progressBar1.Visible = false;
                }
                else
                {
                    MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.progressBar1.Value = 0;
                    this.progressBar1.Visible = false;
                }
            }
        }

        /// <summary>
        /// This is the reverse of PrependPDF. The row's own file comes first and the textBoxFix
        /// files follow, and the result is saved with a "_postfix.pdf" suffix. Password fallback,
        /// watermarking and the cross-reference-stream prompt work the same way as there.
        /// </summary>
        private void AppendPDF()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = this.listView1.Items.Count;
                int index = 0;
                while (index < this.listView1.Items.Count)
                {
                    string name = Path.GetFileNameWithoutExtension(this.listView1.Items[index].SubItems[4].Text);
                    string[] filelist = null;

                    // With an empty textBoxFix, the split ends in an empty last entry, which is
                    // opened after the row's own pages have already been copied.
                    string filenamelist = this.listView1.Items[index].SubItems[4].Text + "," + this.textBoxFix.Text.Trim();
                    filelist = filenamelist.Split(',');
                    PdfDocument outputDocument = new PdfDocument();

                    // counter counts files opened for this row. Metadata is copied only when
                    // counter is 0, the first file, which is the row's own file.
                    int counter = 0;

                    foreach (string path in filelist)
                    {
                        PdfDocument document;
                        try
                        {
                            document = PdfReader.Open(path, this.listView1.Items[index].SubItems[5].Text, PdfDocumentOpenMode.Import);
                        }
                        catch
                        {
                            document = PdfReader.Open(path, this.textBoxAppendPass.Text.Trim(), PdfDocumentOpenMode.Import);
                        }
                        // When the box is checked and counter is above 0, neither branch runs, so
                        // the values from the first file are kept. When the box is unchecked, the
                        // text-box values are reapplied on every pass, giving the same result each
                        // time.
                        if (this.checkBoxMeta.Checked == true && counter == 0)
                        {
                            outputDocument.Info.Title = document.Info.Title;
                            outputDocument.Info.Author = document.Info.Author;
                            outputDocument.Info.Subject = document.Info.Subject;
                            outputDocument.Info.Keywords = document.Info.Keywords;
                        }
                        else if (!this.checkBoxMeta.Checked)
                        {
                            outputDocument.Info.Title = this.textBoxMTitle.Text;
                            outputDocument.Info.Author = this.textBoxMAuthor.Text;
                            outputDocument.Info.Subject = this.textBoxMSubject.Text;
                            outputDocument.Info.Keywords = this.textBoxMKeywords.Text;
                        }
                        outputDocument.Info.ModificationDate = DateTime.Now;
                        int pageCount = document.PageCount;
                        for (int i = 0; i < pageCount; i++)
                        {
                            PdfPage page = document.Pages[i];
                            outputDocument.AddPage(page);
                        }
                        counter++;
                    }
                    string text = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                    foreach (PdfPage page in outputDocument.Pages)
                    {
                        XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append);
                        XFont font = new XFont("Georgia", 25.0, XFontStyleEx.Bold);
                        XSize size = gfx.MeasureString(text, font);
                        gfx.TranslateTransform(page.Width / 2.0, page.Height / 2.0);
                        gfx.RotateTransform(-Math.Atan(page.Height / page.Width) * 180.0 / Math.PI);
                        gfx.TranslateTransform(-page.Width / 2.0, -page.Height / 2.0);
                        XStringFormat format = new XStringFormat();
                        format.Alignment = XStringAlignment.Near;
                        format.LineAlignment = XLineAlignment.Near;
                        XBrush brush = new XSolidBrush(XColor.FromArgb(255, 0, 0, 0));
                        gfx.DrawString(text, font, brush, new XPoint((page.Width - size.Width) / 2.0, (page.Height - size.Height) / 2.0), format);
                    }
                    // This save has no page-count check, matching PrependPDF.
                    outputDocument.Save(this.textBoxSavepath.Text + @"\" + name + "_postfix.pdf");
                    this.progressBar1.Value++;
                    index++;
                }
                MessageBox.Show("PDF file Appended successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception exception)
            {
                // This branch matches PrependPDF's handling, differing only in the prompt wording.
                if (exception.Message == "Cannot handle iref streams. The current implementation of PDFsharp cannot handle this PDF feature introduced with Acrobat 6.")
                {
                    DialogResult result = MessageBox.Show("Cannot handle IREF Stream? Would you like to fix the issue now?", "Fix PDF", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        this.fix = 1;
                        Application.Exit();
                        Process.Start(Application.StartupPath + @"\fixpdf.exe");
                    }
                    this.progressBar1.Value = 0;
                    this.progressBar1.Visible = false;
                }
                else
                {
                    MessageBox.Show("Invalid Command! " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.progressBar1.Value = 0;
                    this.progressBar1.Visible = false;
                }
            }
        }
    }
}
