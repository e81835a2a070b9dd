/*
 * Tests of the file list on step two. They check which files Add Files and Add Folder put into
 * listView1, what each column of a row holds, and how Up, Down, Remove and Remove All reorder or
 * drop rows.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDFSMPro.Tests
{
	public class FileListTests
	{
		/// <summary>
		/// Joins the text of every column with "|", so a whole row can be compared as one string;
		/// the first column, the row's own page choice, is empty here.
		/// </summary>
		static string Row(ListViewItem item)
		{
			return string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
		}

		[Fact]
		public void AddFilesListsPdfsPicturesWhenIncludedAndMarksProtectedPdfs()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				// Only s is protected, with the password "secret".
				string a = d.Pdf("a", 3), png = d.Picture("p.png", ImageFormat.Png), tif = d.Tiff("t.tif", 2), s = d.Pdf("s", 2, "secret");
				w.Choose("radioMerge");
				// At this point checkBoxIncludeImg is still unchecked, so the expected rows leave
				// this png out; it is listed only when it is added again after the box is checked.
				w.AddFiles(a, png);
				w.Set("checkBoxIncludeImg");
				w.AddFiles(tif, png, s);
				ListView list = w.Get<ListView>("listView1");
				// The TIFF row counts one page per frame (2) and the picture counts 1, while the
				// protected PDF's last column reads "Required!".
				Assert.Equal(new[] { "|a.pdf|3|PDF|" + a + "|", "|t.tif|2|TIF|" + tif + "|", "|p.png|1|PNG|" + png + "|", "|s.pdf|2|PDF|" + s + "|Required!" },
					list.Items.Cast<ListViewItem>().Select(Row));
				// The protected row's first column is drawn in red.
				Assert.Equal(Color.Red, list.Items[3].SubItems[0].ForeColor);
				// Adding files, the protected one included, opens no message box.
				Assert.Empty(w.Captions);
			}
		}

		/// <summary>
		/// The folder holds two PDFs, a png and a txt file. Even with pictures included, Split is
		/// expected to take only the PDFs, Merge also the png, and neither the txt.
		/// </summary>
		[Fact]
		public void AddFolderTakesItsPdfsAndItsPicturesOnlyForAMerge()
		{
			using (Data d = new Data())
			{
				d.Pdf("a", 1);
				d.Pdf("b", 2);
				d.Picture("p.png", ImageFormat.Png);
				File.WriteAllText(Path.Combine(d.Dir, "notes.txt"), "not a picture");
				foreach (string operation in new[] { "radioSplit", "radioMerge" })
				{
					using (Wizard w = new Wizard())
					{
						w.Choose(operation);
						w.Set("checkBoxIncludeImg");
						w.AddFolder(d.Dir);
						// The names are sorted so the check does not depend on the order the
						// folder is listed in.
						string names = string.Join(" ", w.Get<ListView>("listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ":" + i.SubItems[2].Text).OrderBy(n => n));
						Assert.Equal(operation == "radioMerge" ? "a.pdf:1 b.pdf:2 p.png:1" : "a.pdf:1 b.pdf:2", names);
					}
				}
			}
		}

		/// <summary>
		/// Trace: a b c; moving c up gives a c b; moving a down gives c a b; removing the third row
		/// leaves c a; Remove All empties the list.
		/// </summary>
		[Fact]
		public void UpDownRemoveAndRemoveAllChangeTheRows()
		{
			using (Data d = new Data())
			using (Wizard w = new Wizard())
			{
				w.Choose("radioMerge");
				w.AddFiles(d.Pdf("a", 1), d.Pdf("b", 1), d.Pdf("c", 1));
				ListView list = w.Get<ListView>("listView1");
				System.Func<string> names = () => string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				list.Items[2].Selected = true;
				w.Click("buttonUp");
				Assert.Equal("a.pdf c.pdf b.pdf", names());
				// The selection is cleared first so that only the newly selected row moves.
				list.SelectedItems.Clear();
				list.Items[0].Selected = true;
				w.Click("buttonDown");
				Assert.Equal("c.pdf a.pdf b.pdf", names());
				list.SelectedItems.Clear();
				list.Items[2].Selected = true;
				w.Click("BtnRemove");
				Assert.Equal("c.pdf a.pdf", names());
				w.Click("BtnRemoveAll");
				Assert.Empty(list.Items);
			}
		}
	}
}
