/*
 * Backs the dialog that describes what the converter supports, and shows the license state in the
 * same window. ShowDialog fills the header and the lists of supported and unsupported features,
 * then shows the window modally. ShowLicenseInformation asks LicenseController whether the trial
 * notice and register button stay visible, and it runs again after the register dialog closes.
 * DontShowAgain exposes the checkbox to the caller after the dialog ends.
 */
using System;
using System.Text;
using System.Windows;

namespace Vallerel.Misc.VBS
{
    public partial class ConversionInfo : Window
    {
        public bool DontShowAgain { 
            get
            {
                // IsChecked is a nullable bool, so an unchecked box and an indeterminate box both
                // read as false.
                if (dontshowagain.IsChecked == true)  {
                    return true;
                }
                return false;
            }
        }

        public void ShowDisableHintCheckbox(bool value)
        {
            // Hidden keeps the control's layout space, unlike Collapsed.
            dontshowagain.Visibility = value ? Visibility.Visible : Visibility.Hidden;
        }

        public void ShowRegister(bool value)
        {
            register.Visibility = value ? Visibility.Visible : Visibility.Hidden;
        }

        public ConversionInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Declared with new rather than override, so the texts are filled only when the call goes
        /// through a ConversionInfo reference. A call through a Window reference shows the dialog
        /// without them.
        /// </summary>
        public new void ShowDialog()
        {
            ShowLicenseInformation();
            StringBuilder sb = new StringBuilder();
            sb.Append("VBS Converter is designed to provide a 'basic' conversion of Visual Basic Script to c#.");
            sb.Append(" Be aware, not all language elements are fully supported:");
            this.header.Text = sb.ToString();

            sb.Clear();
            sb.AppendLine("- Functions, Subs");
            sb.AppendLine("- Statements, Assignments");
            sb.AppendLine("- If, Then, Else");
            sb.AppendLine("- For/Next, Switch, Loops");
            sb.AppendLine("- Upper/lower case conversion");
            sb.AppendLine("- Literals");
            sb.AppendLine("- Comments");
            this.infoyes.Text = sb.ToString();

            sb.Clear();
            sb.AppendLine("- Classes");
            sb.AppendLine("- With statements");
            sb.AppendLine("- Return values of functions");
            sb.AppendLine("- Variable declarations");
            sb.AppendLine("- Arrays");
            sb.AppendLine("- Visual Basic Script functions");
            this.infono.Text = sb.ToString();

            this.hint.Text = "The generated code has to be adjusted and reviewed carefully, and should be refactored to make use of the benefits of c#.";

            base.ShowDialog();
        }

        private void ShowLicenseInformation()
        {
            LicenseMode mode = LicenseController.GetLicenseController().GetLicenseMode();
            StringBuilder sb = new StringBuilder();

            // Only trial mode fills the trial text; any other mode collapses it and hides the
            // register button.
            if (mode == LicenseMode.Trial)
            {
                sb.Clear();
                sb.AppendLine("VBS Converter ist not registered yet.");
                sb.AppendLine();
                sb.Append("You can test the full functionallity for an unlimited period of time, but you are not allowed to ");
                sb.Append("use the converted c# code in any way (even non commercial projects). Additionally, in trial mode only 25 lines of c# code are shown completely.");
                this.trial.Text = sb.ToString();
            } else {
                this.trial.Visibility = Visibility.Collapsed;
                this.register.Visibility = Visibility.Hidden;
                
            }
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ButtonRegister_Click(object sender, RoutedEventArgs e)
        {
            RegisterDialog dlgRegister = new RegisterDialog();
            dlgRegister.ShowDialog();
            // Re-reads the license mode so the trial notice and register button reflect any change
            // made in the register dialog.
            ShowLicenseInformation();
        }
    }
}
