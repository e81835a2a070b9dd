using System;
using System.Collections.Generic;
using System.Linq;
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
			OnDialog = dialog =>
			{
				dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
				dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
			};
			Click("buttonAddFiles");
		}

		/// <summary>Step 1: the operation (and its before/after choice), then Next.</summary>
		public void Choose(params string[] radios)
		{
			foreach (string radio in radios)
				Get<RadioButton>(radio).Checked = true;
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
