/*
 * Lets the user activate the product and see its license status. When the form opens, a license
 * manager built from the text of an embedded resource loads the saved license file and shows its
 * status in lblMessage. The key box enables Activate only at the right length, and the Activate
 * click checks the name and email fields before passing the key and those details to the license
 * manager. Load and save both use GFXMark.lic under ApplicationData. After a valid activation the
 * Activate button becomes an OK button that closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using Activatar;
using Telerik.WinControls.UI;
using System.Text.RegularExpressions;

namespace GFXMark
{
    public partial class ActivateForm : RadForm
    {
        /// <summary>
        /// Created by InitializeLicenseManager; the constructor and btnActivate_Click both need it
        /// set before they run.
        /// </summary>
        private ProductLicenseManager _licenseManager;
        /// <summary>
        /// Holds designer components, released in Dispose.
        /// </summary>
        private IContainer components;
        private PictureBox pictureBox1;
        private RadGroupBox grpProductKey;
        private RadTextBox txtKey;
        private RadButton btnActivate;
        private RadButton btnCancel;
        private Label lblMessage;
        private RadTextBox txtFirstName;
        private RadTextBox txtEmailAddress;
        private RadLabel lblFirstName;
        private RadLabel lblEmailAddress;
        private RadTextBox txtLastName;
        private RadLabel lblLastName;

        /// <summary>
        /// Builds _licenseManager from the text of the embedded resource GFXMark.RSAKey.pbk.xml,
        /// read through Helpers.GetResourceString.
        /// </summary>
        private void InitializeLicenseManager()
        {
            // get the RSA key stored in a resource
            string rsaKeyPath = "GFXMark.RSAKey.pbk.xml";
            string modulusStr = Helpers.GetResourceString(rsaKeyPath);

            _licenseManager = new ProductLicenseManager(modulusStr);
        }

        public ActivateForm()
        {
            InitializeComponent();
            // Must come before LoadLicense below, which uses _licenseManager; InitializeComponent
            // goes first because the switch writes to lblMessage.
            InitializeLicenseManager();
            // Lets Cancel close the form with DialogResult.Cancel when it is shown as a dialog.
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            string appdataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appdataPath = Path.Combine(appdataPath, "GFXMark.lic");

            ProductLicense license = _licenseManager.LoadLicense(appdataPath);

            // Only the status text and colour change here: Valid and Trial show gold and every
            // other status shows yellow. Statuses not listed, such as Error, fall to the "not
            // Activated" text.
            switch (license.Status)
            {
                case LicenseStatus.Valid:
                    lblMessage.ForeColor = Color.Gold;
                    lblMessage.Text = "GFXMark Pro License is Activated.";
                    break;
                case LicenseStatus.Trial:
                    lblMessage.ForeColor = Color.Gold;
                    lblMessage.Text = String.Format("This is a trial license. {0} \r\nTo try again, enter a new product key.", license.StatusReason);
                    break;
                case LicenseStatus.Expired:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = String.Format("The trial period for this product has expired. {0}", license.StatusReason);
                    break;
                case LicenseStatus.InvalidMachine:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = "The current license is not valid for this machine.";
                    break;
                default:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = "GFXMark Pro is not Activated.";
                    break;
            }
        }

        /// <summary>
        /// Trims the key on each edit and enables Activate only when the trimmed text is exactly 35
        /// characters; empty text leaves it disabled.
        /// </summary>
        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtKey.Text))
                this.txtKey.Text = this.txtKey.Text.Trim();

            if (!string.IsNullOrEmpty(this.txtKey.Text) && this.txtKey.Text.Length == 35)
                this.btnActivate.Enabled = true;
            else
                this.btnActivate.Enabled = false;
        }

        #region Validation
        public static bool IsEmail(string strEmail)
        {
            Regex re = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
            return re.IsMatch(strEmail);
        }
        #endregion

        /// <summary>
        /// Runs twice over a successful activation: first to activate, then, once the button reads
        /// "OK", only to close the form.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (btnActivate.Text == "OK")
            {
                this.Close();
                return;
            }

            // The checks run in order and stop at the first failure, so one message shows per
            // click; the email format is tested only after the box is known to be non-empty.
            if (this.txtFirstName.TextLength < 1)
            {
                MessageBox.Show(Properties.Messages.FirstNameRequired, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.txtLastName.TextLength < 1)
            {
                MessageBox.Show(Properties.Messages.LastNameRequired, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.txtEmailAddress.TextLength < 1)
            {
                MessageBox.Show(Properties.Messages.EmailAddressRequired, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!IsEmail(this.txtEmailAddress.Text))
            {
                MessageBox.Show(Properties.Messages.InvalidEmailAddress, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // check if is registered
            this.Cursor = Cursors.WaitCursor;
            ProductLicense license = _licenseManager.ActivateProduct2(this.txtKey.Text.Trim(), this.txtFirstName.Text, this.txtLastName.Text, this.txtEmailAddress.Text);
            this.Cursor = Cursors.Default;

            // save it to disk
            string appdataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appdataPath = Path.Combine(appdataPath, "GFXMark.lic");

            // Valid, Trial and Expired licenses are written to disk; Error and unlisted statuses
            // are not, so a failed try leaves any existing file in place. Only Valid breaks out of
            // the switch, and every other case returns with the form still open so another key can
            // be tried.
            switch (license.Status)
            {
                case LicenseStatus.Valid:
                    lblMessage.ForeColor = Color.Gold;
                    lblMessage.Text = Properties.Messages.Activated;
                    _licenseManager.SaveLicense(appdataPath, license);
                    GFXSettings.Default.ProductKey = this.txtKey.Text;
                    MessageBox.Show(Properties.Messages.Activated, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case LicenseStatus.Trial:
                    lblMessage.ForeColor = Color.Gold;
                    lblMessage.Text = String.Format("This product key has a trial license. {0}", license.StatusReason);
                    _licenseManager.SaveLicense(appdataPath, license);
                    return;
                case LicenseStatus.Expired:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = String.Format("The trial period for this product has expired. {0}", license.StatusReason);
                    _licenseManager.SaveLicense(appdataPath, license);
                    return;
                case LicenseStatus.Error:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = "There was an error trying to activate the product.";
                    lblMessage.Text += "\r\n" + license.StatusReason;
                    return;
                default:
                    lblMessage.ForeColor = Color.Yellow;
                    lblMessage.Text = "The Product Key is Not Valid!";
                    return;
            }
            // Reached only after a Valid license. Setting DialogResult closes a form shown with
            // ShowDialog, and the new button text makes any later click just close.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnActivate.Text = "OK";
        }

        private void radTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtLastName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
