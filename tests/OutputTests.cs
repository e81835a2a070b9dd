/*
 * Checks where an output's Title, Author, Subject and Keywords come from, and that Decrypts undoes
 * Eecrypts on a Form1 that is never shown. It also checks that each bad input ends in a single
 * "Error" caption, an empty output folder and a hidden progress bar.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDFSMPro.Tests
{
	/// <summary>Metadata, the encryption helpers, and the error paths every job shares.</summary>
	public class OutputTests
	{
		/// <summary>
		/// The four fields joined by "|"; any field that is not set shows as an empty part.
		/// </summary>
		static string Info(string path)
		{
			PdfDocumentInformation info = PdfReader.Open(path, PdfDocumentOpenMode.Import).Info;
			return info.Title + "|" + info.Author + "|" + info.Subject + "|" + info.Keywords;
		}

		[Fact]
		public void MetadataComesFromTheBoxesOrFromTheSource()
		{
			using (Data d = new Data())
			{
				string a = d.Pdf("a", 2);
				using (Wizard w = new Wizard())
				{
					w.Choose("radioMerge");
					w.AddFiles(a);
					// The metadata boxes sit on step three, so Next comes before Set.
					w.Click("buttonNext");
					w.Set("textBoxMTitle=T textBoxMAuthor=A textBoxMSubject=S textBoxMKeywords=K");
					Assert.Equal(new[] { "Message" }, w.Start(Path.Combine(d.Out, "m.pdf")));
					Assert.Equal("T|A|S|K", Info(Path.Combine(d.Out, "m.pdf")));
				}
				using (Wizard w = new Wizard())
				{
					w.Choose("radioButtonExtract");
					w.AddFiles(a);
					w.Click("buttonNext");
					// With checkBoxMeta checked, the typed title T is expected to be ignored: the
					// output keeps the title "a" and author "a author" that Data.Pdf wrote, and
					// has an empty subject and keywords.
					w.Set("RBodd checkBoxMeta textBoxMTitle=T");
					Assert.Equal(new[] { "Message" }, w.Start(d.Out));
					Assert.Equal("a|a author||", Info(Path.Combine(d.Out, "a_extracted.pdf")));
				}
			}
		}

		[Fact]
		public void DecryptsGivesBackWhatEecryptsWasGiven()
		{
			using (Form1 form = new Form1())
			{
				string secret = form.Eecrypts("split & merge 123");
				Assert.NotEqual("split & merge 123", secret);
				Assert.Equal("split & merge 123", form.Decrypts(secret));
			}
		}

		/// <summary>
		/// The four cases: a merge whose file is deleted after it is listed, a merge of a protected
		/// PDF with no password given, a removal whose custom pages include a non-number, and a
		/// split asking for page 0.
		/// </summary>
		[Theory]
		[InlineData("radioMerge", "", "missing")]
		[InlineData("radioMerge", "", "protected")]
		[InlineData("radioRemove", "RBcustom textBoxCustom=1,x", "")]
		[InlineData("radioSplit", "RBcustom textBoxCustom=0", "")]
		public void AWrongPasswordAMissingFileOrABadEntryEndsInErrorWithNothingWritten(string operation, string settings, string input)
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose(operation);
				string a = input == "protected" ? d.Pdf("a", 2, "pw") : d.Pdf("a", 2);
				w.AddFiles(a);
				if (input == "missing")
					File.Delete(a);
				w.Click("buttonNext");
				w.Set(settings);
				// Merge takes a file as its save path; the other jobs take a folder.
				Assert.Equal(new[] { "Error" }, w.Start(operation == "radioMerge" ? Path.Combine(d.Out, "m.pdf") : d.Out));
				// Nothing at all is left in Out, not even a partly written file.
				Assert.Empty(Directory.GetFileSystemEntries(d.Out));
				Assert.False(w.Get<ProgressBar>("progressBar1").Visible);
			}
		}
	}
}
