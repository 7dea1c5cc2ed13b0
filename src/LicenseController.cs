/*
 * Holds the application's license state in one lazily created instance: owner and key are read
 * from the stored settings on first access and checked once. Register replaces them only when the
 * pair passes the same check Test applies, and Unregister blanks the stored settings and sets
 * trial mode. The dialogs query the mode and owner to decide what to show.
 */
using Vallerel.Misc.VBS.Properties;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Singleton.
    /// </summary>
    class LicenseController
    {
        private string owner;
        private string license;

        /// <summary>
        /// Set to Full only by a passing check; otherwise it keeps the enum's default value or is
        /// set to Trial by Unregister.
        /// </summary>
        private LicenseMode mode;

        private static LicenseController controller;

        private LicenseController()
        {
            this.owner = Settings.Default.Owner;
            this.license = Settings.Default.License;
            LoadLicense();
        }

        /// <summary>
        /// Leaves mode untouched when the key is empty or fails the check; the constructor ignores
        /// the return value.
        /// </summary>
        private bool LoadLicense()
        {
            if( !string.IsNullOrEmpty(license) )
            {
                LicenseVerificator check = new LicenseVerificator(owner);
                if(check.CheckHash(license))
                {
                    mode = LicenseMode.Full;
                    return true;
                }                
            }
            return false;
        }

        internal void Unregister()
        {
            Settings.Default.Owner = string.Empty;
            Settings.Default.License = string.Empty;
            mode = LicenseMode.Trial;
        }

        /// <summary>
        /// Creates the instance on the first call, without locking.
        /// </summary>
        public static LicenseController GetLicenseController()
        {
            if (controller == null)
            {
                controller = new LicenseController();
            }
            return controller;
        }

        /// <summary>
        /// Checks a pair without changing any state, which lets the register dialog validate on
        /// every edit.
        /// </summary>
        public bool Test(string owner, string license)
        {
            if (!string.IsNullOrEmpty(license))
            {
                LicenseVerificator check = new LicenseVerificator(owner);
                return check.CheckHash(license);
            }
            return false;
        }

        /// <summary>
        /// Only a pair that passes Test changes the fields, settings and mode; a failing pair
        /// leaves the current registration in place.
        /// </summary>
        public bool Register(string owner, string license)
        {
            if (Test(owner, license))
            {
                this.owner = owner;
                this.license = license;

                Settings.Default.Owner = owner;
                Settings.Default.License = license;

                mode = LicenseMode.Full;

                return true;
            }
            return false;
        }

        public LicenseMode GetLicenseMode()
        {
            return mode;
        }

        public string GetLicenseOwner()
        {
            return owner;
        }
    }
}
