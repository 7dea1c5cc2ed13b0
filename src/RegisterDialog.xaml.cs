/*
 * Lets the user enter an owner name and license key, checking the pair on every text change and
 * enabling the register button only while it passes. Registration goes through the shared license
 * controller, and the dialog closes only on success, so a failed attempt keeps the entries for
 * correction.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Interaction logic for RegisterDialog.xaml
    /// </summary>
    public partial class RegisterDialog : Window
    {
        /// <summary>
        /// Shared brushes for the key box: green while the pair is valid, salmon otherwise.
        /// </summary>
        private static SolidColorBrush brushGreen = new SolidColorBrush(Colors.LightGreen);
        private static SolidColorBrush brushSalmon = new SolidColorBrush(Colors.LightSalmon);
        public RegisterDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides Window.ShowDialog so the header text and the initial check state are set before
        /// the modal loop starts.
        /// </summary>
        public new void ShowDialog()
        {
            var text = new StringBuilder();
            text.Append("Thank you for your interesst in licensing VBS converter. Please buy your personal license online first,");
            text.Append(" afterwards enter the received license information below to activate the license.");

            header.Text = text.ToString();
            UpdateControls();

            base.ShowDialog();
        }

        private void ButtonRegister_Click(object sender, RoutedEventArgs e)
        {
            // Register checks the pair again and leaves the dialog open if it fails.
            if( LicenseController.GetLicenseController().Register(ownername.Text, license.Text) )
            {
                Close();
            }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Hyperlink_Website(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Re-runs the check on each text change, so the button state and background follow every
        /// edit.
        /// </summary>
        private void License_Changed(object sender, TextChangedEventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            // Test changes no stored license state, so calling it on every edit has no side
            // effects.
            bool valid = LicenseController.GetLicenseController().Test(ownername.Text, license.Text);
            register.IsEnabled = valid;
            license.Background = valid ? brushGreen : brushSalmon;
        }
    }
}
