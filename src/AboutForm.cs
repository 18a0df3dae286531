using System;
using System.Windows.Forms;
using VSDSupport;

namespace DalroTix
{
    public partial class AboutForm : Form
    {
        public log4net.ILog Log;  // From parent form.

        /// <summary>
        /// The log is taken before InitializeComponent, so it is already set when the Load handler
        /// runs.
        /// </summary>
        public AboutForm(log4net.ILog log)
        {
            Log = log;       // From parent form.
            InitializeComponent();
            Utilities.SetFormMessages(this);
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            string serial, installation_code;

            // Locate and open the appropriate registry for the license key for the program
            LicenseValidator.UnlockingCodeProtection codeprotection = new LicenseValidator.UnlockingCodeProtection(Log);
            // The check runs first because it sets checked_keyLocation, which the next line opens;
            // reversing the two would open the key location before it is found.
            codeprotection.CheckForUnlockingCode();
            codeprotection.OpenSystemRegistry(codeprotection.checked_keyLocation);
            
            // Read the registry file
            serial = codeprotection.ReadSerialNumber();
            // The registry is closed right after the serial is read, so it stays open for only
            // that one read.
            codeprotection.CloseSystemRegistry();
            // Create the hard-disk serial number that is specific to the hardware for protection
            installation_code = VSDSupport.General.GetHDSerialNumber().ToString();

            // Set the values in the form to display the appropriate installation and authentication credentials
            serialNumber_textBox.Text = serial;
            installationID_textBox.Text = installation_code;

            // This overwrites the designer's "Version" placeholder every time the form loads.
            version_label.Text = "(8.2.5)";
        }
    }
}
