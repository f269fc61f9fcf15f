using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace GFXMark
{
    partial class ActivateForm
    {
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblMessage = new Label();
            this.grpProductKey = new RadGroupBox();
            this.txtKey = new RadTextBox();
            this.lblFirstName = new RadLabel();
            this.txtFirstName = new RadTextBox();
            this.lblLastName = new RadLabel();
            this.txtLastName = new RadTextBox();
            this.lblEmailAddress = new RadLabel();
            this.txtEmailAddress = new RadTextBox();
            this.btnActivate = new RadButton();
            this.btnCancel = new RadButton();
            this.grpProductKey.SuspendLayout();
            this.SuspendLayout();

            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Size = new Size(64, 64);

            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Location = new Point(90, 12);
            this.lblMessage.Size = new Size(312, 64);

            this.grpProductKey.Name = "grpProductKey";
            this.grpProductKey.Text = "Product Key";
            this.grpProductKey.Location = new Point(12, 86);
            this.grpProductKey.Size = new Size(390, 52);
            this.grpProductKey.Controls.Add(this.txtKey);

            this.txtKey.Name = "txtKey";
            this.txtKey.Location = new Point(10, 20);
            this.txtKey.Size = new Size(370, 20);
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);

            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Text = "First Name:";
            this.lblFirstName.Location = new Point(12, 151);
            this.lblFirstName.Size = new Size(95, 18);

            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Location = new Point(110, 148);
            this.txtFirstName.Size = new Size(292, 20);

            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.Location = new Point(12, 177);
            this.lblLastName.Size = new Size(95, 18);

            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Location = new Point(110, 174);
            this.txtLastName.Size = new Size(292, 20);

            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Text = "Email Address:";
            this.lblEmailAddress.Location = new Point(12, 203);
            this.lblEmailAddress.Size = new Size(95, 18);

            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Location = new Point(110, 200);
            this.txtEmailAddress.Size = new Size(292, 20);

            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Text = "Activate";
            this.btnActivate.Enabled = false;
            this.btnActivate.Location = new Point(246, 236);
            this.btnActivate.Size = new Size(75, 25);
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(327, 236);
            this.btnCancel.Size = new Size(75, 25);

            this.Name = "ActivateForm";
            this.Text = "GFXMark Activation";
            this.ClientSize = new Size(414, 273);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.grpProductKey);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnCancel);
            this.grpProductKey.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
