/*
 * Runs the converter's main window: an editable VBS editor and a read-only C# editor, both
 * FastColoredTextBox controls placed into host elements from the XAML. A conversion disables the
 * controls, hands the VBS text to the transformer on a worker task and shows the result after the
 * task returns. Method headers in both texts are found by line-based regular expressions and kept
 * in two navigation lists, so picking a VBS method moves both editors. Loaded script paths go into
 * a ScriptStorage history, fed by the file dialog and by drag-and-drop.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using FastColoredTextBoxNS;
using System.IO;
using System.Windows;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Vallerel.Misc.VBS
{
	/// <summary>
	/// Interaktionslogik für MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Both lists are replaced as a whole by UpdateNavigation, which runs on worker tasks; the
		/// C# list is read when a VBS method is picked.
		/// </summary>
		IList<Navigation> csharpnav = new List<Navigation>();
		IList<Navigation> vbsnav = new List<Navigation>();
		private ScriptStorage scripts = new ScriptStorage();

		private FastColoredTextBox csharpctrl;
		private FastColoredTextBox vbsctrl;
		/// <summary>
		/// Script whose file is shown; LoadScript and the file list handler compare against it so
		/// the same script is not reloaded.
		/// </summary>
		private Script currentscript = null;
		/// <summary>
		/// Once set from the hint dialog's checkbox, ShowHint stops opening the dialog while this
		/// window lives.
		/// </summary>
		private bool dontshowhint = false;
		private enum CodeType
		{
			VBS,
			CSharp
		}

		public MainWindow()
		{
			// With a dependency missing, the constructor stops before InitializeComponent, so no
			// controls or editors are created while shutdown proceeds.
			if(!CheckDependencies())
			{
				return;
			}
			InitializeComponent();

			csharpctrl = new FastColoredTextBox();
			vbsctrl = new FastColoredTextBox();

			hostcsharp.Child = csharpctrl;
			hostvbs.Child = vbsctrl;

			// Braces are set as the bracket pair of the C# editor so that matching braces can be
			// highlighted.
			csharpctrl.LeftBracket = '{';
			csharpctrl.RightBracket = '}';

			csharpctrl.ReadOnly = true;

			// Only the visible lines are highlighted, so long scripts are not recoloured in full
			// on every change.
			vbsctrl.HighlightingRangeType = FastColoredTextBoxNS.HighlightingRangeType.VisibleRange;
			vbsctrl.Language = FastColoredTextBoxNS.Language.VB;

			csharpctrl.HighlightingRangeType = FastColoredTextBoxNS.HighlightingRangeType.VisibleRange;
			csharpctrl.Language = FastColoredTextBoxNS.Language.CSharp;

			// The delayed event fires after typing pauses, so navigation is rebuilt then rather
			// than on each keystroke.
			vbsctrl.TextChangedDelayed += Vbsctrl_TextChangedDelayed;

			UpdateTitle();

			scripts.Load();
			UpdateScriptHistory();

			// Grammar loading is started but not awaited; the window opens while it runs.
			VBSTransformer.GetTransformer().LoadGrammarAsync();
		}

		private bool CheckDependencies()
		{
			string notfound = CheckDependencies(new string[] {
				  "CalithaLib.dll"
				, "FastColoredTextBox.dll"
				, "GoldParserEngine.dll"
			});

			if(!string.IsNullOrEmpty(notfound))
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("VBS Converter cannot be use because the following dependencies are missing:");
				sb.AppendLine();
				sb.Append(notfound);
				MessageBox.Show(sb.ToString(), "VBS Converter", MessageBoxButton.OK, MessageBoxImage.Error);
				// Shutdown does not stop the constructor, so it returns on false.
				App.Current.Shutdown();
				return false;
			}
			return true;
		}

		public string GetApplicationDirectory()
		{
			// CodeBase is a file URI whose path is escaped; unescaping turns sequences such as %20
			// back into spaces before the directory is taken.
			var uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
			return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
		}

		private string CheckDependencies(params string[] args)
		{
			string appdir = GetApplicationDirectory();
			StringBuilder sb = new StringBuilder();
			foreach(string dep in args)
			{
				// The "." segment names the same directory, so this is the application directory
				// plus the file name.
				string path = appdir + @"\." + @"\" + dep;
				if(!File.Exists(path))
				{
					sb.AppendLine(dep);
				}
			}
			// Empty when every file exists; otherwise one missing name per line, which the caller
			// puts into its error message.
			return sb.ToString();
		}

		private async void Vbsctrl_TextChangedDelayed(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
		{
			// The text is read on the UI thread before the task starts, and FillNavigation runs
			// after the await, back on the UI thread.
			string vbs = vbsctrl.Text;
			await Task.Run(() => UpdateNavigation(CodeType.VBS, vbs));
			FillNavigation();
		}

		private void PrepareTransformation()
		{
			// Controls stay disabled until FinishTransformation, so the VBS text cannot change and
			// no second conversion can start. The hint dialog is modal, so the conversion starts
			// only after it closes.
			EnableControls(false);
			ShowHint();
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("// VBS Converter");
			sb.AppendLine("// Visual Basic Script to c# conversion");
			sb.AppendLine("// (c) Sample Author, since 2018");
			sb.AppendLine("// http://www.converter.example");
			sb.AppendLine();
			sb.AppendLine("// Conversion in progress...");
			csharpctrl.Text = sb.ToString();
		}

		private void FinishTransformation(string csharp)
		{
			csharpctrl.Text = csharp;
			EnableControls(true);
		}

		private async void toolbarButtonRun_Click(object sender, RoutedEventArgs e)
		{
			PrepareTransformation();
			string vbs = vbsctrl.Text;
			// FinishTransformation runs after the await, on the UI thread.
			string csharp = await Task.Run(() => GetCSharpCode(vbs));
			FinishTransformation(csharp);
		}

		private void ShowHint()
		{
			if(dontshowhint)
			{
				return;
			}
			ConversionInfo info = new ConversionInfo();
			info.ShowDialog();
			dontshowhint = info.DontShowAgain;
		}

		private void toolbarButtonLoad_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.CheckFileExists = true;
			dlg.Multiselect = true;
			dlg.Filter = "Visual Basic Scripts|*.txt;*.vb;*.vbs";
			if(dlg.ShowDialog() == true)
			{
				LoadFiles(dlg.FileNames);
			}
		}

		/// <summary>
		/// The script returned for the first file becomes the selected item, and the list's
		/// selection handler loads it; with no file names the selection is cleared.
		/// </summary>
		private void LoadFiles(string[] filenames)
		{
			Script script = null;
			foreach(string filename in filenames)
			{
				var s =	scripts.Add(filename);
				if(script == null)
				{
					script = s;
				}
			}
			UpdateScriptHistory();
			scripts.Save();
			vbsnavfiles.SelectedItem = script;
		}

		private async void toolbarButtonRunSelection_Click(object sender, RoutedEventArgs e)
		{
			PrepareTransformation();
			string vbs = vbsctrl.SelectedText;
			string csharp = await Task.Run(() => GetCSharpCode(vbs));
			FinishTransformation(csharp);
		}

		private void EnableControls(bool enable)
		{
			this.toolbarButtonRun.IsEnabled = enable;
			this.toolbarButtonRunSelection.IsEnabled = enable;
			this.toolbarButtonReset.IsEnabled = enable;
			// The C# editor is disabled outright, while the VBS editor is only made read-only.
			this.csharpctrl.Enabled = enable;
			this.vbsctrl.ReadOnly = !enable;
		}

		private void FillNavigation()
		{
			vbsnavctrl.Items.Clear();
			// Items are sorted by method name; Tag keeps the Navigation so the selection handler
			// can find its line.
			foreach(Navigation nav in vbsnav.OrderBy((x) => x.Name))
			{
				ComboBoxItem navItem = new ComboBoxItem();
				navItem.Content = nav.Name + "(" + nav.Args + ")";
				navItem.Tag = nav;
				vbsnavctrl.Items.Add(navItem);
			}
		}

		private void UpdateNavigation(CodeType codetype, string code)
		{
			IList<Navigation> nav = new List<Navigation>();
			Regex regex = null;
			// Each navigation entry stores the zero-based index of its line in this split.
			string[] lines = code.Split(new char[] { '\n' });
			switch(codetype)
			{
				case CodeType.VBS:
					// Matches lines such as "Sub Init(a, b)", giving type Sub, name Init and args
					// "a, b". Headers without parentheses, with lowercase keywords or with an
					// access word such as Private before the keyword are not listed. A carriage
					// return left by the split is taken by the trailing \s*.
					regex = new Regex(@"^\s*(?<type>(Function|Sub))\s*(?<name>\S*)\s*\((?<args>.*)\)\s*$", RegexOptions.Multiline);
					break;
				case CodeType.CSharp:
					// Matches headers starting with "private ", the form written by the method
					// templates of MethodDeclBuilder.
					regex = new Regex(@"^\s*private (?<type>\S*)\s*(?<name>\S*)\((?<args>.*)\)\s*$", RegexOptions.Multiline);
					break;
			}
			GetNavigation(nav, lines, regex);
			// Each run fills a list of its own and only then hands it on, so no thread changes a
			// list that another one reads.
			if(codetype == CodeType.VBS)
			{
				vbsnav = nav;
			}
			else
			{
				csharpnav = nav;
			}
		}

		private void GetNavigation(IList<Navigation> list, string[] lines, Regex regex)
		{
			list.Clear();
			for(var i = 0; i < lines.Length; i++)
			{
				Match match = regex.Match(lines[i]);
				if(match.Success)
				{
					string type = match.Groups["type"].Value;
					string name = match.Groups["name"].Value;
					string args = match.Groups["args"].Value;
					list.Add(new Navigation(type, name, args, i));
				}
			}
		}

		private string GetCSharpCode(string vbs)
		{
			// The C# navigation is rebuilt here, still on the worker task, so it matches this
			// output before FinishTransformation shows it.
			string output = VBSTransformer.GetTransformer().GetCSharpCode(vbs);
			UpdateNavigation(CodeType.CSharp, output);
			return output;
		}

		private void toolbarButtonReset_Click(object sender, RoutedEventArgs e)
		{
			// Clears the editors, both navigation lists and the script history, then saves the
			// emptied history.
			csharpctrl.Text = string.Empty;
			vbsctrl.Text = string.Empty;
			vbsnavctrl.Items.Clear();
			vbsnavfiles.Items.Clear();
			vbsnavfiles.SelectedIndex = -1;

			scripts.Reset();
			scripts.Save();

			csharpnav.Clear();
			vbsnav.Clear();
		}

		private void toolbarButtonAbout_Click(object sender, RoutedEventArgs e)
		{
			AboutBox box = new AboutBox();
			box.AddDependency("Converter");
			box.AddDependency("CalithaLib");
			box.AddDependency("FastColoredTextBox");
			box.AddDependency("GoldParserEngine");
			box.ShowDialog();
		}

		private void vbsnavctrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ComboBoxItem selectedItem = vbsnavctrl.SelectedItem as ComboBoxItem;
			if(selectedItem != null)
			{
				Navigation selected = (Navigation)selectedItem.Tag;
				// The VBS editor moves to the method's line; the C# editor moves to the first C#
				// method with exactly the same name, if one exists.
				vbsctrl.Navigate(selected.Start+1);
				var csnav = csharpnav.FirstOrDefault((x) => x.Name == selected.Name);
				if(csnav != null)
				{
					csharpctrl.Navigate(csnav.Start+1);
				}
			}
		}

		private void UpdateScriptHistory()
		{
			vbsnavfiles.Items.Clear();
			foreach(Script s in scripts.GetScripts().OrderBy((x) => x.Path))
			{
				vbsnavfiles.Items.Add(s);
			}
		}

		/// <summary>
		/// Both editors and the title are cleared before the file is read, so a null script just
		/// empties the view.
		/// </summary>
		private async void LoadScript(Script s)
		{
			if(s != currentscript)
			{
				currentscript = s;
				csharpctrl.Text = string.Empty;
				vbsctrl.Text = string.Empty;
				UpdateTitle();
				if(s != null)
				{
					string vbs = await Task.Run(() => LoadFile(s.Path));
					// A script chosen while this one was read is current now and fills the editor.
					if(s == currentscript)
					{
						vbsctrl.Text = vbs;
					}
				}
			}
		}

		private void UpdateTitle()
		{
			string title = "VBS Converter";
			if(currentscript != null)
			{
				title = currentscript.Path + " - " + title;
			}
			Title = title;
		}

		private string LoadFile(string path)
		{
			// Runs on a worker task; on any exception it shows an error box and returns the empty
			// string.
			string code = string.Empty;
			try
			{
				code = File.ReadAllText(path);
			}
			catch(Exception e)
			{
				MessageBox.Show(string.Format("Script could not be loaded.\n\n{1}", Path.GetFileName(path), e.Message),
				                "VBS Converter", MessageBoxButton.OK, MessageBoxImage.Error);
			}
			return code;
		}

		private void vbsnavfiles_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Script selitem = vbsnavfiles.SelectedItem as Script;
			// Selecting the script that is already shown does not reload it.
			if(selitem != currentscript)
			{
				LoadScript(selitem);
			}
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Application settings are written when the window closes.
			Properties.Settings.Default.Save();
		}	

		private void vbsnavfiles_DragOver(object sender, DragEventArgs e)
        {
			// Only file drops show the copy effect; any other data is refused.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effects = DragDropEffects.Copy;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
        }

		private void vbsnavfiles_Drop(object sender, DragEventArgs e)
        {
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Dropped paths go through LoadFiles like dialog picks, but without the dialog's
				// extension filter.
				String[] files = (String[]) e.Data.GetData(DataFormats.FileDrop);
				LoadFiles(files);
			}
        }
	}
}
