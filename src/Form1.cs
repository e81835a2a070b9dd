/*
 * Drives a three-step wizard form that collects files into a list view, lets the user pick an
 * operation and a page selection, and builds PDF output with PdfSharp. The Next and Back buttons
 * move a shared step counter through 0, 1 and 2, and each step shows exactly one of three group
 * boxes. Next will not reach the last step unless the list holds between 1 and 10 rows and none is
 * marked "Error". The Start button reads the operation radio buttons and then the page-selection
 * radio buttons, and calls one worker method for that combination. The merge workers read each
 * row's path, password and page count, import PDF pages or render images as new pages, stamp a
 * diagonal text watermark on every page, and save to the chosen path.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;//For Image Processing
using System.IO;// For File Handling

using PdfSharp.Pdf.IO;// For Open PDF
using PdfSharp.Drawing;// For Drawing image in PDF
using PdfSharp.Pdf; // Basic PDF like info and Page handling
using PdfSharp.Pdf.Advanced;// Advance handling like dictionary or XImage

namespace PDFSMPro
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Eight bytes because that is the TripleDES block size; it is used as the fixed IV by both
		/// helpers, so the same input always encrypts to the same Base64 text.
		/// </summary>
		private byte[] lbtVector = new byte[8] { 0, 0, 0, 0, 0, 0, 0, 0 };
            	
        /// <summary>
        /// Never used as a key directly: both helpers hash its ASCII bytes with MD5, which gives
        /// the 16-byte TripleDES key.
        /// </summary>
        private  string lscryptoKey = "<crypto-key>";
        private System.ComponentModel.IContainer components = null;

		public string PDFFilePath = "";
		/// <summary>
		/// Current wizard step: 0 shows groupBox1, 1 shows groupBox2 and 2 shows groupBox3. Only
		/// buttonNext_Click and buttonBack_Click change it.
		/// </summary>
		public int nextCount = 0;
		public string[] files = null;
		public string[] PwdArr = null;
		/// <summary>
		/// While this stays 0, closing the form opens a web page and exits the application.
		/// </summary>
		public int fix = 0;		

        public Form1()
        {
            InitializeComponent();
        }
		
		
		/// <summary>
		/// Encrypts with TripleDES in the provider's default CBC mode and PKCS7 padding, then
		/// Base64-encodes the result. For example, a 5-character input pads to one 8-byte block and
		/// gives 12 Base64 characters, while an 8-character input gains a full padding block and
		/// gives 16 bytes, or 24 characters. Decrypts reverses it with the same key and IV.
		/// </summary>
		public string Eecrypts(string sInputVal )
        {
            TripleDESCryptoServiceProvider objTripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider objMD5CryptoServiceProvider = new MD5CryptoServiceProvider();
            // ASCII encoding turns any non-ASCII character into '?', so such text does not come
            // back unchanged from Decrypts.
            byte[] lbtBuffer = Encoding.ASCII.GetBytes(sInputVal);
            objTripleDESCryptoServiceProvider.Key = objMD5CryptoServiceProvider.ComputeHash(Encoding.ASCII.GetBytes(lscryptoKey));
            objTripleDESCryptoServiceProvider.IV = this.lbtVector;
            sInputVal = (Convert.ToBase64String(objTripleDESCryptoServiceProvider.CreateEncryptor().TransformFinalBlock(lbtBuffer, 0, lbtBuffer.Length)));

            return sInputVal;
        }
		
        /// <summary>
        /// DECRYPTS
        /// </summary>
		public string Decrypts(string oQueryString )
        {
            TripleDESCryptoServiceProvider objTripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider objMD5CryptoServiceProvider = new MD5CryptoServiceProvider();
            // Input that is not valid Base64 throws FormatException here; ciphertext made with
            // another key or IV fails at the padding check in TransformFinalBlock.
            byte[] lbtBuffer = Convert.FromBase64String(oQueryString);
            objTripleDESCryptoServiceProvider.Key = objMD5CryptoServiceProvider.ComputeHash(Encoding.ASCII.GetBytes(lscryptoKey));
            objTripleDESCryptoServiceProvider.IV = this.lbtVector;
            oQueryString = (Encoding.ASCII.GetString(objTripleDESCryptoServiceProvider.CreateDecryptor().TransformFinalBlock(lbtBuffer, 0, lbtBuffer.Length)));

            return oQueryString;
        }
		/// <summary>
		/// Moves the wizard forward one step, then validates the list before it allows the last
		/// step. On a failed check, nextCount is put back, so the visible step does not change.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{ 
		   
		    // Scans the rows until the first row whose fourth column reads "PDF". Finding one
		    // selects the custom page option and clears and disables the custom text box. Each
		    // non-PDF row before it re-enables the box, and an empty list leaves both controls as
		    // they were.
		    for(int m=0;m< listView1.Items.Count;m++)
		    {
		         
		        if(listView1.Items[m].Text != "" && listView1.Items[m].SubItems[3].Text.ToUpper() == "PDF" )
		        {
		                RBcustom.Checked = true;
		                
		                textBoxCustom.Text = "";
		                textBoxCustom.Enabled = false;
		                
		                break;
		        }
            else
            {
                  textBoxCustom.Enabled = true;
            }
		    }
     
    		
			// Back is enabled here even when a check below fails and the step is restored.
			nextCount = nextCount + 1;
			
			buttonBack.Enabled = true;
			
			if(nextCount == 1)
			{  
				groupBox1.Visible = false;
				groupBox2.Visible = true;
				groupBox3.Visible = false;
				
			}
			
			else if(nextCount == 2)
			{  
			  
				// Step 2 needs between 1 and 10 rows. An empty list or more than 10 rows undoes
				// the increment.
				if(listView1.Items.Count < 1)
				{
					MessageBox.Show("Please add file(s) to process.","Alert!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					nextCount = nextCount - 1;
				}
            else if (listView1.Items.Count > 10)
                {
                    MessageBox.Show("This is evaluation copy of PDF Split & Merge Pro. You can not process more than 10 files at once.", "Alert!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    nextCount = nextCount - 1;
                }
				else
				{
		
					int ERR = 0;
					// Column 2 holds either a page count or the text "Error". A single "Error" row
					// blocks the last step.
					for (int u = 0; u < listView1.Items.Count; u++)
					{
						if (listView1.Items[u].SubItems[2].Text == "Error")
						{
							ERR = 1;
						}
					}
					if(ERR == 1)
					{
						MessageBox.Show("An error occured. Please remove error file(s).","Alert!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						nextCount = nextCount - 1;
					}
					else
					{
					    groupBox1.Visible = false;
						groupBox2.Visible = false;
						groupBox3.Visible = true;
						// Next is disabled on the last step. buttonBack_Click turns it back on.
						buttonNext.Enabled = false;
						ERR = 0;
					}
					
				}
			}
		}
		private void buttonExit_Click(object sender, EventArgs e)
		{
            	Application.Exit();
		}
		
		/// <summary>
		/// With fix at 0, the form opens a web page through the shell and then ends the
		/// application. Any other value lets the form close normally.
		/// </summary>
		void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		  		if(fix==0)
				{
						Process.Start("http://www.beldaro.example/pdf/buy-ralvotec-pdf-split-merge-pro-full-version.asp"); 
		               Application.Exit();
		        }
		}
		/// <summary>
		/// Steps back one step and always re-enables Next, which reaching step 2 had disabled. At
		/// step 0 Back is disabled, so nextCount never goes below 0 through this button.
		/// </summary>
		private void buttonBack_Click(object sender, EventArgs e)
		{
			nextCount = nextCount - 1;
			
			buttonNext.Enabled = true;
			
			if(nextCount == 0)
			{   
				groupBox1.Visible = true;
				groupBox2.Visible = false;
				groupBox3.Visible = false;
				buttonBack.Enabled = false;
			}
			else if(nextCount == 1)
			{
				groupBox1.Visible = false;
				groupBox2.Visible = true;
				groupBox3.Visible = false;
			}
		}

		/// <summary>
		/// panel1 is only usable while checkBox1 is checked. The same checkbox makes
		/// buttonStart_Click choose the "Within" variant of the odd-page operations.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox1.Checked)
			{	
				panel1.Enabled = true;
			}
			else
			{	
				
				panel1.Enabled = false;
			}
		}
		/// <summary>
		/// Like checkBox1 for panel2, and it picks the "Within" variant of the even-page
		/// operations.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if(checkBox2.Checked)
			{
				panel2.Enabled = true;
			}
			else
			{
				panel2.Enabled = false;
			}
		}
		/// <summary>
		/// Remove mode does not offer "all pages": RBPall is disabled and the range option is
		/// selected, and the page-option labels and preview picture switch to removal wording.
		/// </summary>
		private void radioRemove_CheckedChanged(object sender, EventArgs e)
		{  
			if(radioRemove.Checked)
			{
				RBPall.Enabled = false;
				RBPrange.Checked = true;
				
				RBPall.Text = "Process all pages";
				RBPrange.Text = "Remove by page range";
				RBodd.Text = "Remove Odd pages";
				RBeven.Text = "Remove Even pages";
				RBcustom.Text = "Remove Custom pages";
                pictureBoxMerge.Visible = false;
                pictureBoxSplit.Visible = false;
                pictureBoxRemove.Visible = true;
                pictureBoxExtract.Visible = false;
                pictureBoxAppPDF.Visible = false;
                pictureBoxAppImg.Visible = false;
			}
			else
			{
				// Runs each time Remove is unchecked, so leaving Remove always resets the page
				// choice to all pages.
				RBPall.Enabled = true;
				RBPall.Checked = true;
			}
			
		}
		/// <summary>
		/// Split mode shows panel3 and panel4 and forces checkBox3 on. Leaving Split hides the
		/// panels and clears and disables checkBox3.
		/// </summary>
		private void radioSplit_CheckedChanged(object sender, EventArgs e)
		{
			if(radioSplit.Checked)
			{
				panel3.Visible = true;
				panel4.Visible = true;
				
				checkBox3.Enabled = true;
				checkBox3.Checked = true;
				
				RBPall.Text = "Split all pages";
				RBPrange.Text = "Split by page range";
				RBodd.Text = "Split Odd pages";
				RBeven.Text = "Split Even pages";
				RBcustom.Text = "Split Custom pages";
                pictureBoxMerge.Visible = false;
                pictureBoxSplit.Visible = true;
                pictureBoxRemove.Visible = false;
                pictureBoxExtract.Visible = false;
                pictureBoxAppPDF.Visible = false;
                pictureBoxAppImg.Visible = false;
			}
			else
			{
				panel3.Visible = false;
				panel4.Visible = false;
				
				checkBox3.Checked = false;
				checkBox3.Enabled = false;
			}
		}
		/// <summary>
		/// Picks one worker from two choices: the operation (merge, split, remove, append PDF,
		/// append image, extract) and then the page option. For odd and even pages, checkBox1 and
		/// checkBox2 choose the "Within" worker. If no radio button in a group is checked, nothing
		/// runs.
		/// </summary>
		private void buttonStart_Click(object sender, EventArgs e)
		{  
			
			if(radioMerge.Checked == true)
	{
		
		    if(RBPall.Checked == true)
     {
     
       MergeAllPages();
     
     }
       else if(RBPrange.Checked == true)
      {
      
      MergeRange();
      
      }  
       else if(RBodd.Checked == true)
       
       {  
       
          if(checkBox1.Checked)
          {
            MergeOddPagesWithin();
          }
          else
          {
          MergeOddPages();
          }
       
       }
        else if(RBeven.Checked == true)
         {
          
             if(checkBox2.Checked == true)
             {
                 MergeEvenPagesWithin();
             }
         else
             {
                 MergeEvenPages();
             }
            
         }
         
         else if(RBcustom.Checked == true)
         {
                 MergeCustomPages();
         }
	
	}
	
	else if(radioSplit.Checked == true)
	{
	 
	
	
	
		    if(RBPall.Checked == true)
     {
     
       SplitAllPages();
     
     }
       else if(RBPrange.Checked == true)
      {
      
      SplitRange();
      
      }  
       else if(RBodd.Checked == true)
       
       {  
       
          if(checkBox1.Checked == true)
          {
            SplitOddPagesWithin();
          }
          else
          {
          SplitOddPages();
          }
       
       }
        else if(RBeven.Checked == true)
         {
          
             if (checkBox2.Checked == true)
             {
                 SplitEvenPagesWithin();
             }
         else
             {
                 SplitEvenPages();
             }
            
         }
         
         else if(RBcustom.Checked == true)
         {
                 SplitCustomPages();
         }
	}
	
	else if(radioRemove.Checked == true)
	{
	    // For Remove, the all-pages option does nothing. radioRemove_CheckedChanged disables it in
	    // that mode anyway.
	    if(RBPall.Checked ==true)
         {    
         }
	    else if ( RBPrange.Checked == true )
	    {
	    
	            RemoveRange();
	    
	    
	    }
	   else if(RBodd.Checked == true)
       
       {  
       
          if(checkBox1.Checked == true)
          {
         RemoveOddPagesWithin();
          }
          else
          {
          RemoveOddPages();
          }
       
       }
        else if(RBeven.Checked == true)
         {
          
             if (checkBox2.Checked == true)
             {
                 RemoveEvenPagesWithin();
             }
         else
             {
                 RemoveEvenPages();
             }
            
         }
         
         else if(RBcustom.Checked == true)
         {
                 RemoveCustomPages();
         }
	
	
	    
	
	
	}
	else if(radioAppend.Checked ==true)
     {
                // Append mode uses its own prefix and postfix radio buttons to decide between
                // prepending and appending, not the page options.
                if(radioPrefix.Checked == true)
                {
                PrependPDF();
                }
                else if(radioPostfix.Checked == true)
                {
                AppendPDF();
                }
     
     }
	else if(radioAppendImage.Checked ==true)
     {
                if(radioPrependImg.Checked == true)
                {
                PrependImage();
                }
                else if(radioAppendImg.Checked == true)
                {
                AppendImage();
                }
     
     }
	else if(radioButtonExtract.Checked ==true)
     {
     
        // For Extract, the all-pages option does nothing, as with Remove.
        if(RBPall.Checked ==true)
         {    
         }
	    else if ( RBPrange.Checked == true )
	    {
	    
	            ExtractRange();
	    
	    
	    }
	   else if(RBodd.Checked == true)
       
       {  
       
          if(checkBox1.Checked == true)
          {
         ExtractOddPagesWithin();
          }
          else
          {
          ExtractOddPages();
          }
       
       }
        else if(RBeven.Checked == true)
         {
          
             if (checkBox2.Checked == true)
             {
                 ExtractEvenPagesWithin();
             }
         else
             {
                 ExtractEvenPages();
             }
            
         }
         
         else if(RBcustom.Checked == true)
         {
                 ExtractCustomPages();
         }
     }
	
	 
	
	}
    /// <summary>
    /// Merges every page of every listed file, in list order, into one new document. PDF rows
    /// import all their pages, TIFF rows add one page per frame, and other images add one page
    /// each. Every page then gets the watermark, and the document is saved to textBoxSavepath. Any
    /// exception, including a non-numeric page-count cell, is shown in a message box and resets the
    /// progress bar.
    /// </summary>
    private void MergeAllPages()
    {
        try
        {

            this.progressBar1.Visible = true;
            this.progressBar1.Minimum = 0;
            // The bar's maximum is the sum of the page counts in column 2. Each page added below
            // advances it by one.
            int total = 0;
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                total += Convert.ToInt32(this.listView1.Items[i].SubItems[2].Text);
            }
            this.progressBar1.Maximum = total;

            PdfDocument p = new PdfDocument();
            // Index of the next page to be added to p. Graphics are opened on
            // p.Pages[DocputCount], so it has to go up by one for every page added, whatever the
            // branch.
            int DocputCount = 0;
            for (int fileCount = 0; fileCount < this.listView1.Items.Count; fileCount++)
            {
                string filename = this.listView1.Items[fileCount].SubItems[4].Text;
                string lowerFilename = filename.ToLower();
                // The test is only on the path's ending, so any path ending in "pdf" in any case
                // goes to the PDF reader. Every other path is treated as an image.
                if (lowerFilename.EndsWith("pdf"))
                {
                    // Import mode is needed so the pages can be added to another document. Column
                    // 5 supplies the password used to open the file.
                    PdfDocument pos = PdfReader.Open(this.listView1.Items[fileCount].SubItems[4].Text, this.listView1.Items[fileCount].SubItems[5].Text, PdfDocumentOpenMode.Import);
                    // The metadata is set again for each PDF row, with the same values, so it is
                    // only written when the list holds at least one PDF.
                    p.Info.Title = this.textBoxMTitle.Text;
                    p.Info.Author = this.textBoxMAuthor.Text;
                    p.Info.Subject = this.textBoxMSubject.Text;
                    p.Info.Keywords = this.textBoxMKeywords.Text;
                    p.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                    p.Info.ModificationDate = DateTime.Now;

                    int pput = pos.PageCount;
                    for (int pNum = 0; pNum < pput; pNum++)
                    {
                        PdfPage pag = pos.Pages[pNum];
                        p.AddPage(pag);
                        DocputCount++;
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                    }
                }
                else
                {
                    if (lowerFilename.EndsWith("tiff") || lowerFilename.EndsWith("tif"))
                    {

                        // The TIFF is opened once only to count its pages, then released and
                        // opened again for drawing.
                        System.Drawing.Image img = System.Drawing.Image.FromFile(filename);
                        int frameCount = img.GetFrameCount(FrameDimension.Page);
                        img.Dispose();

                        System.Drawing.Image newImage = System.Drawing.Image.FromFile(filename);
                        MemoryStream ms = null;
                        System.Drawing.Image[] imgs = new System.Drawing.Image[frameCount];
                        //Find the frame dimensions
                        Guid objGuid = newImage.FrameDimensionsList[0];
                        FrameDimension objDimension = new FrameDimension(objGuid);
                        //Loop through the frames
                        int i;
                        for (i = 0; i < frameCount; i++)
                        {
                            ms = new MemoryStream();
                            newImage.SelectActiveFrame(objDimension, i);
                            // Each frame is re-encoded as PNG in memory and loaded back, so every
                            // XImage is made from a single-frame image.
                            newImage.Save(ms, ImageFormat.Png);
                            imgs[i] = System.Drawing.Image.FromStream(ms);

                            PdfPage Page = p.AddPage();
                            // The new page has index DocputCount because DocputCount was equal to
                            // the page count before AddPage.
                            XGraphics gfx = XGraphics.FromPdfPage(p.Pages[DocputCount]);
                            XImage xImg = XImage.FromGdiPlusImage(imgs[i]);
                            double px = 0;
                            double py = 0;



                            // Converts pixels to points (72 per inch) using the image's own DPI.
                            // For example, 1200 pixels at 150 DPI gives 576 points.
                            px = (xImg.PixelWidth * 72) / xImg.HorizontalResolution;
                            py = (xImg.PixelHeight * 72) / xImg.VerticalResolution;


                            // Grows the page only along the axis where the image is larger and
                            // centres the image on the other axis. For example, an image 800 by
                            // 500 points on a 600 by 842 page takes the first branch: the width
                            // becomes 800 and the image is drawn at y = (842 − 500) / 2 = 171.
                            if ((px > Page.Width) && (py < Page.Height))
                            {
                                Page.Width = px;
                                gfx.DrawImage(xImg, 0, 0 + (Page.Height - py) / 2);
                            }
                            else if ((py > Page.Height) && (px < Page.Width))
                            {
                                Page.Height = py;
                                gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0);
                            }
                            else if ((px > Page.Width) && (py > Page.Height))
                            {
                                Page.Width = px;
                                Page.Height = py;
                                gfx.DrawImage(xImg, 0, 0);
                            }

                            else
                                gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0 + (Page.Height - py) / 2);


                            // Disposing the XGraphics ends drawing on this page, before the next
                            // AddPage.
                            gfx.Dispose();
                            DocputCount++;
                            this.progressBar1.Value = this.progressBar1.Value + 1;
                            // Lets the UI repaint the progress bar while a long TIFF is being
                            // processed.
                            Application.DoEvents();

                        }
                        newImage.Dispose();
                    }
                    else
                    {
                        // A non-TIFF image becomes a single page. It is sized and centred by the
                        // same four cases as a TIFF frame.
                        PdfPage Page = p.AddPage();
                        XGraphics gfx = XGraphics.FromPdfPage(p.Pages[DocputCount]);

                        XImage xImg = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));
                        double px = 0;
                        double py = 0;



                        px = (xImg.PixelWidth * 72) / xImg.HorizontalResolution;
                        py = (xImg.PixelHeight * 72) / xImg.VerticalResolution;

                        if ((px > Page.Width) && (py < Page.Height))
                        {
                            Page.Width = px;
                            gfx.DrawImage(xImg, 0, 0 + (Page.Height - py) / 2);
                        }
                        else if ((py > Page.Height) && (px < Page.Width))
                        {
                            Page.Height = py;
                            gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0);
                        }
                        else if ((px > Page.Width) && (py > Page.Height))
                        {
                            Page.Width = px;
                            Page.Height = py;
                            gfx.DrawImage(xImg, 0, 0);
                        }

                        else
                            gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0 + (Page.Height - py) / 2);
                        gfx.Dispose();
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                        DocputCount++;
                    }
                }
            }

            /* Watermark Option */

            string txt = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
            // Every page in the output gets the watermark, including imported PDF pages. The text
            // is rotated about the page centre by atan(height / width). On a 600 by 800 page that
            // is atan(1.333), about 53.13 degrees, applied as −53.13.
            foreach (PdfPage Page in p.Pages)
            {
                // Get an XGraphics object for drawing beneath the existing content
                XGraphics gfx1 = XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Prepend);

                // Get a font that maps to a TrueType font in the underlying host
                XFont font1 = new XFont("Georgia", 25, XFontStyleEx.Bold);

                // Measure the size of the text
                XSize size = gfx1.MeasureString(txt, font1);

                // Center of the page
                gfx1.TranslateTransform(Page.Width / 2, Page.Height / 2);

                // Rotate counter clockwise along the page diagonal
                gfx1.RotateTransform(-Math.Atan(Page.Height / Page.Width) * 180 / Math.PI);

                // Move back so that the text is centered on the page
                gfx1.TranslateTransform(-Page.Width / 2, -Page.Height / 2);

                // Define a string format aligned to the reference point
                XStringFormat format = new XStringFormat();
                format.Alignment = XStringAlignment.Near;
                format.LineAlignment = XLineAlignment.Near;

                // Create a solid black brush for writing the watermark text
                XBrush brush1 = new XSolidBrush(
                   XColor.FromArgb(255, 0, 0, 0));

                // Draw watermark text in the page center
                gfx1.DrawString(txt, font1, brush1,
                   new XPoint((Page.Width - size.Width) / 2, (Page.Height - size.Height) / 2),
                   format);
            }

            // Saving happens only after all pages are added and watermarked. Any earlier exception
            // skips it, so no partial file is written.
            p.Save(this.textBoxSavepath.Text);

            MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // The bar is reset and hidden on both the success path and the error path, ready for
            // the next run.
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = false;
        }
        catch (Exception ej)
        {
            MessageBox.Show("Invalid Command! " + ej.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = false;
        }
    }
        /// <summary>
        /// Works like MergeAllPages, but only the pages from R1 to R2 are taken from each PDF.
        /// Image and TIFF rows still add all their frames. The progress bar moves once per file,
        /// not once per page.
        /// </summary>
        private void MergeRange()
        {
            try
            {
                this.progressBar1.Visible = true;
                this.progressBar1.Minimum = 0;


                // The maximum is the number of rows, matching the single step taken per file
                // below.
                this.progressBar1.Maximum = this.listView1.Items.Count;

                PdfDocument p = new PdfDocument();
                int DocputCount = 0;
                for (int fileCount = 0; fileCount < this.listView1.Items.Count; fileCount++)
                {
                    string filename = this.listView1.Items[fileCount].SubItems[4].Text;
                    string lowerFilename = filename.ToLower();
                    if (lowerFilename.EndsWith("pdf"))
                    {
                        PdfDocument pos = PdfReader.Open(this.listView1.Items[fileCount].SubItems[4].Text, this.listView1.Items[fileCount].SubItems[5].Text, PdfDocumentOpenMode.Import);
                        p.Info.Title = this.textBoxMTitle.Text;
                        p.Info.Author = this.textBoxMAuthor.Text;
                        p.Info.Subject = this.textBoxMSubject.Text;
                        p.Info.Keywords = this.textBoxMKeywords.Text;
                        p.Info.Creator = "RalvoTec PDF Split & Merge Pro";
                        p.Info.ModificationDate = DateTime.Now;
                        int pput = pos.PageCount;
                        // R1 and R2 are 1-based and inclusive, so the loop runs over indices R1−1
                        // to R2−1. For example, R1 = 2 and R2 = 4 on a 3-page file gives indices 1
                        // and 2, and index 3 is skipped by the PageCount check. If R1 is greater
                        // than R2, no pages are added from that file.
                        for (int pNum = Convert.ToInt32(this.R1.Value - 1); pNum < Convert.ToInt32(this.R2.Value); pNum++)
                        {
                            if (pNum < pos.PageCount)
                            {
                                PdfPage pag = pos.Pages[pNum];
                                p.AddPage(pag);
                                // The counter goes up only for pages actually added, which keeps
                                // it equal to p's page count for the image branches.
                                DocputCount++;
                            }
                        }
                        this.progressBar1.Value = this.progressBar1.Value + 1;
                    }
                    else
                    {
                        if (lowerFilename.EndsWith("tiff") || lowerFilename.EndsWith("tif"))
                        {
                            System.Drawing.Image img = System.Drawing.Image.FromFile(filename);
                            int frameCount = img.GetFrameCount(FrameDimension.Page);
                            img.Dispose();

                            System.Drawing.Image newImage = System.Drawing.Image.FromFile(filename);
                            MemoryStream ms = null;
                            System.Drawing.Image[] imgs = new System.Drawing.Image[frameCount];
                            //Find the frame dimensions
                            Guid objGuid = newImage.FrameDimensionsList[0];
                            FrameDimension objDimension = new FrameDimension(objGuid);
                            int i;
                            //Loop through the frames
                            for (i = 0; i < frameCount; i++)
                            {
                                ms = new MemoryStream();
                                newImage.SelectActiveFrame(objDimension, i);
                                newImage.Save(ms, ImageFormat.Png);
                                imgs[i] = System.Drawing.Image.FromStream(ms);

                                PdfPage Page = p.AddPage();
                                XGraphics gfx = XGraphics.FromPdfPage(p.Pages[DocputCount]);
                                XImage xImg = XImage.FromGdiPlusImage(imgs[i]);
                                double px = 0;
                                double py = 0;



                                px = (xImg.PixelWidth * 72) / xImg.HorizontalResolution;
                                py = (xImg.PixelHeight * 72) / xImg.VerticalResolution;


                                if ((px > Page.Width) && (py < Page.Height))
                                {
                                    Page.Width = px;
                                    gfx.DrawImage(xImg, 0, 0 + (Page.Height - py) / 2);
                                }
                                else if ((py > Page.Height) && (px < Page.Width))
                                {
                                    Page.Height = py;
                                    gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0);
                                }
                                else if ((px > Page.Width) && (py > Page.Height))
                                {
                                    Page.Width = px;
                                    Page.Height = py;
                                    gfx.DrawImage(xImg, 0, 0);
                                }

                                else
                                    gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0 + (Page.Height - py) / 2);


                                gfx.Dispose();
                                DocputCount++;

                                Application.DoEvents();

                            }
                            newImage.Dispose();
                            // The TIFF's single progress step comes after all of its frames, since
                            // this method's bar counts files.
                            this.progressBar1.Value = this.progressBar1.Value + 1;
                        }
                        else
                        {
                            PdfPage Page = p.AddPage();
                            XGraphics gfx = XGraphics.FromPdfPage(p.Pages[DocputCount]);


                            XImage xImg = XImage.FromGdiPlusImage(System.Drawing.Image.FromFile(filename));
                            double px = 0;
                            double py = 0;



                            px = (xImg.PixelWidth * 72) / xImg.HorizontalResolution;
                            py = (xImg.PixelHeight * 72) / xImg.VerticalResolution;


                            if ((px > Page.Width) && (py < Page.Height))
                            {
                                Page.Width = px;
                                gfx.DrawImage(xImg, 0, 0 + (Page.Height - py) / 2);
                            }
                            else if ((py > Page.Height) && (px < Page.Width))
                            {
                                Page.Height = py;
                                gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0);
                            }
                            else if ((px > Page.Width) && (py > Page.Height))
                            {
                                Page.Width = px;
                                Page.Height = py;
                                gfx.DrawImage(xImg, 0, 0);
                            }

                            else
                                gfx.DrawImage(xImg, 0 + (Page.Width - px) / 2, 0 + (Page.Height - py) / 2);

                            gfx.Dispose();
                            this.progressBar1.Value = this.progressBar1.Value + 1;
                            DocputCount++;
                        }
                    }
                }


                String txt = "Purchase RalvoTec PDF Split & Merge Pro to remove watermark";
                foreach (PdfPage Page in p.Pages)
                {
                    // Get an XGraphics object for drawing beneath the existing content
                    XGraphics gfx1 = XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Prepend);

                    // Get a font that maps to a TrueType font in the underlying host
                    XFont font1 = new XFont("Georgia", 25, XFontStyleEx.Bold);

                    // Measure the size of the text
                    XSize size = gfx1.MeasureString(txt, font1);

                    // Center of the page
                    gfx1.TranslateTransform(Page.Width / 2, Page.Height / 2);

                    // Rotate counter clockwise along the page diagonal
                    gfx1.RotateTransform(-Math.Atan(Page.Height / Page.Width) * 180 / Math.PI);

                    // Move back so that the text is centered on the page
                    gfx1.TranslateTransform(-Page.Width / 2, -Page.Height / 2);

                    // Define a string format aligned to the reference point
                    XStringFormat format = new XStringFormat();
                    format.Alignment = XStringAlignment.Near;
                    format.LineAlignment = XLineAlignment.Near;

                    // Create a solid black brush for writing the watermark text
                    XBrush brush1 = new XSolidBrush(
                       XColor.FromArgb(255, 0, 0, 0));

                    // Draw watermark text in the page center
                    gfx1.DrawString(txt, font1, brush1,
                       new XPoint((Page.Width - size.Width) / 2, (Page.Height - size.Height) / 2),
                       format);
                }

                // An empty range for every PDF and no images leaves p with no pages. That is still
                // the document saved here.
                p.Save(this.textBoxSavepath.Text);

                MessageBox.Show("PDF files merged successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
            catch (Exception ae)
            {
                // Errors from opening, drawing or saving all end up here. The user sees the
                // exception message, and no file is saved.
                MessageBox.Show("Invalid Command! " + ae.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.progressBar1.Value = 0;
                this.progressBar1.Visible = false;
            }
        }
	}
}
