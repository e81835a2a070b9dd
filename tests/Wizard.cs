using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PDFSMPro.Tests
{
	/// <summary>
	/// Drives the real Form1 as Program starts it: shown, with the same font fallback, buttons
	/// pressed through PerformClick, message boxes read and closed by a timer.
	/// </summary>
	sealed class Wizard : IDisposable
	{
		static Wizard()
		{
			PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
		}

		public readonly Form1 Form = new Form1();
		public readonly List<string> Captions = new List<string>();
		// Handles the next dialog other than a message box that the click opens.
		public Action<Form> OnDialog;

		public Wizard()
		{
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true).Single();
		}

		/// <summary>A dialog of the form, which is no control and so not found by name.</summary>
		T Component<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void Click(string name)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
				{
					if (open == Form)
						continue;
					if (open.GetType().Name == "MessageBoxForm")
					{
						Captions.Add(open.Text);
						open.Close();
					}
					else if (OnDialog != null)
					{
						Action<Form> handle = OnDialog;
						OnDialog = null;
						handle(open);
					}
				}
			};
			timer.Start();
			Get<Button>(name).PerformClick();
			timer.Stop();
			timer.Dispose();
			Application.DoEvents();
		}

		/// <summary>Add Files, with the names typed into the real file dialog.</summary>
		public void AddFiles(params string[] paths)
		{
			// Else Mono's dialog opens in the folder it last used, which an earlier test removed.
			Component<OpenFileDialog>("openFileDialog1").InitialDirectory = System.IO.Path.GetDirectoryName(paths[0]);
			OnDialog = dialog =>
			{
				dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
				dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
			};
			Click("buttonAddFiles");
		}

		/// <summary>Add Folder, with the folder chosen in the real folder dialog.</summary>
		public void AddFolder(string folder)
		{
			Component<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder;
			OnDialog = dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
			Click("buttonAddFolder");
		}

		/// <summary>
		/// Sets controls by name: "RBodd" checks it, "!checkBox3" unchecks it, "OR2=5" sets a
		/// number box, "textBoxCustom=1-3" a text box.
		/// </summary>
		public void Set(string settings)
		{
			foreach (string token in settings.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = token.TrimStart('!').Split('=');
				Control control = Form.Controls.Find(pair[0], true).Single();
				if (pair.Length == 2 && control is NumericUpDown)
					((NumericUpDown)control).Value = decimal.Parse(pair[1]);
				else if (pair.Length == 2)
					control.Text = pair[1];
				else if (control is RadioButton)
					((RadioButton)control).Checked = true;
				else
					((CheckBox)control).Checked = !token.StartsWith("!");
			}
		}

		/// <summary>Step 1: the operation (and its before/after choice), then Next.</summary>
		public void Choose(params string[] radios)
		{
			Set(string.Join(" ", radios));
			Click("buttonNext");
		}

		/// <summary>Step 2 to 3, then the output path and Start; returns the captions seen.</summary>
		public List<string> Start(string savePath)
		{
			if (Get<GroupBox>("groupBox2").Visible)
				Click("buttonNext");
			Get<TextBox>("textBoxSavepath").Text = savePath;
			Captions.Clear();
			Click("buttonStart");
			return Captions;
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
