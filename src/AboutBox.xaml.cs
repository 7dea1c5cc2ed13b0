/*
 * Shows an about window that lists dependency assemblies with their name, first description line
 * and version, and reflects the current license state. Callers queue assembly names with
 * AddDependency, then call ShowDialog, which builds the list from the queued names and sets the
 * license label before the window opens modally. Each name is loaded with Assembly.Load; a name
 * that cannot be loaded still appears, with a placeholder description. The register button opens
 * the registration dialog and re-reads the license afterwards, and the hyperlink handlers open the
 * website, a conversion restrictions dialog or a message box of third-party notices.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Interaction logic for AboutBox.xaml
    /// </summary>
    internal partial class AboutBox : Window
    {
        /// <summary>
        /// Selects which piece of assembly metadata GetText reads.
        /// </summary>
        private enum TextType { NAME, DESCRIPTION, VERSION, };

        /// <summary>
        /// Rows bound to the list view by FillDependencies; entries are only ever appended, never
        /// cleared.
        /// </summary>
        private IList<AssemblyInformation> assemblyInformation = new List<AssemblyInformation>();

        public AboutBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides Window.ShowDialog so the dependency list and license label are filled just before
        /// the modal loop starts; a call made through a Window-typed reference runs the base method
        /// and skips this filling.
        /// </summary>
        public new void ShowDialog()
        {
            FillDependencies();
            ShowLicense();
            base.ShowDialog();
        }

        /// <summary>
        /// Reads the shared license controller: in trial mode the label is red and the register
        /// button visible, otherwise the label names the owner in black and the button is hidden.
        /// It runs again after the registration dialog closes, so a successful registration shows
        /// at once.
        /// </summary>
        private void ShowLicense()
        {
            var controller = LicenseController.GetLicenseController();
            if (controller.GetLicenseMode() == LicenseMode.Trial)
            {
                license.Content = "VBS Converter is not registered yet.";
                license.Foreground = new SolidColorBrush(Colors.Red);
                register.Visibility = Visibility.Visible;
            }
            else
            {
                license.Content = "Licensed to " + controller.GetLicenseOwner();
                license.Foreground = new SolidColorBrush(Colors.Black);
                register.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Only queues the name; nothing is loaded until ShowDialog runs FillDependencies, and
        /// names added after that are not shown.
        /// </summary>
        public void AddDependency(string path)
        {
            dependencies.Add(path);
        }

        /// <summary>
        /// Assembly names in the order they were added, which becomes the row order in the list
        /// view.
        /// </summary>
        private IList<string> dependencies = new List<string>();

        /// <summary>
        /// Turns each queued name into one row, from the loaded assembly's metadata or, when
        /// loading fails, from the raw name with a placeholder description. An exception stops the
        /// loop, but the rows built so far are still bound, because the ItemsSource assignment
        /// comes after the catch.
        /// </summary>
        protected void FillDependencies()
        {
            try
            {
                foreach (var dependency in dependencies)
                {
                    Assembly assembly = GetAssembly(dependency);
                    if (assembly != null)
                    {
                        AssemblyInformation item = new AssemblyInformation();

                        // Only the description is shortened for the single-line cell; name and
                        // version are shown as read.
                        var description = GetText(assembly, TextType.DESCRIPTION);

                        item.Name = GetText(assembly, TextType.NAME);
                        item.Description = ReduceText(description);
                        item.Version = GetText(assembly, TextType.VERSION);

                        assemblyInformation.Add(item);
                    }
                    else
                    {
                        AssemblyInformation item = new AssemblyInformation();
                        item.Name = dependency;
                        item.Description = "<not available>";
                        item.Version = "";

                        assemblyInformation.Add(item);
                    }
                }
            }
            catch (Exception)
            {
            }

            lvAssemblies.ItemsSource = assemblyInformation;
        }

        /// <summary>
        /// Keeps only the first line and caps it at 80 characters: an 85-character line becomes its
        /// first 77 characters plus three dots, 80 in total, while an 80-character line stays as it
        /// is.
        /// </summary>
        private string ReduceText(string description)
        {
            if(description.Contains(Environment.NewLine))
            {
                int pos = description.IndexOf(Environment.NewLine);
                description = description.Substring(0, pos);
            }
            if (description.Length > 80)
            {
                description = description.Substring(0, 77) + "...";
            }
            return description;
        }

        /// <summary>
        /// Returns null instead of throwing, so FillDependencies can show the unresolved name as a
        /// placeholder row.
        /// </summary>
        private Assembly GetAssembly(string s)
        {
            try
            {
                return Assembly.Load(s);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Any failure gives an empty string, for example an assembly without an
        /// AssemblyDescriptionAttribute, where indexing the empty attribute array throws. NAME is
        /// the manifest module's file name, not the assembly's display name.
        /// </summary>
        private string GetText(Assembly assembly, TextType t)
        {
            try
            {
                switch (t)
                {
                    case TextType.NAME:
                        return assembly.ManifestModule.Name;
                    case TextType.DESCRIPTION:
                        return ((AssemblyDescriptionAttribute)assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
                    case TextType.VERSION:
                        return assembly.GetName().Version.ToString();
                }
            }
            catch (Exception) { }
            return "";
        }

        /// <summary>
        /// Row type for the list view; the properties are public so WPF data binding can read them.
        /// </summary>
        private class AssemblyInformation
        {
            public String Name { get; set; }
            public String Description { get; set; }
            public String Version { get; set; }
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The registration dialog blocks until closed, so ShowLicense runs after any attempt and
        /// updates the label and button.
        /// </summary>
        private void ButtonRegister_Click(object sender, RoutedEventArgs e)
        {
            RegisterDialog dialog = new RegisterDialog();
            dialog.ShowDialog();
            ShowLicense();
        }

        /// <summary>
        /// Builds the third-party notice text line by line and shows it in a modal information box.
        /// </summary>
        private void ShowThirdPartyInformation()
        {
            var text = new StringBuilder();
            text.AppendLine("VBS Converter uses the following third party components:");
            text.AppendLine();
            
            text.AppendLine("GOLD PARSER");
            text.AppendLine("Freeware");
            text.AppendLine("Thanks to Devin Cook for the GOLD Parser Builder");
            text.AppendLine("Thanks to Robert van Loenhout for the Calitha engine");
            text.AppendLine("Thanks to Vladimir Morozov for the VBS grammar");
            text.AppendLine("see http://www.goldparser.org");
            text.AppendLine();

            text.AppendLine("FAST COLORED TEXTBOX");
            text.AppendLine("GNU Lesser General Public License (LGPLv3)");
            text.AppendLine("Thanks to Pavel Torgashov");
            text.AppendLine("see https://github.com/PavelTorgashov/FastColoredTextBox");
            text.AppendLine();

            text.AppendLine("GOOGLE MATERIAL ICONS");
            text.AppendLine("Apache License 2.0");
            text.AppendLine("see https://material.io/tools/icons");

            MessageBox.Show(text.ToString(), "VBS Converter", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private void Hyperlink_Website(object sender, RequestNavigateEventArgs e)
        {
            // Starts a process for the link's absolute URI and marks the event handled so the
            // window does not navigate itself.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void Hyperlink_Restrictions(object sender, RequestNavigateEventArgs e)
        {
            // Shows the conversion info dialog for reading only, with its hint checkbox and
            // register option hidden.
            ConversionInfo dialog = new ConversionInfo();
            dialog.ShowDisableHintCheckbox(false);
            dialog.ShowRegister(false);
            dialog.ShowDialog();

            e.Handled = true;
        }

        private void Hyperlink_Licenses(object sender, RequestNavigateEventArgs e)
        {
            ShowThirdPartyInformation();

            e.Handled = true;
        }
    }
}
