namespace DalroTix
{
    partial class AboutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.about_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.copyright_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.aboutTitle_ultraLabel = new Infragistics.Win.Misc.UltraLabel();
            this.version_label = new System.Windows.Forms.Label();
            this.aboutClose_ultraButton = new Infragistics.Win.Misc.UltraButton();
            this.activationDetails_label = new System.Windows.Forms.Label();
            this.aboutSerialNumber_label = new System.Windows.Forms.Label();
            this.aboutInstallationID_label = new System.Windows.Forms.Label();
            this.serialNumber_textBox = new System.Windows.Forms.TextBox();
            this.installationID_textBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(69, 41);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(192, 192);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // about_ultraLabel
            // 
            this.about_ultraLabel.Location = new System.Drawing.Point(12, 268);
            this.about_ultraLabel.Name = "about_ultraLabel";
            this.about_ultraLabel.Size = new System.Drawing.Size(310, 83);
            this.about_ultraLabel.TabIndex = 1;
            this.about_ultraLabel.Text = resources.GetString("about_ultraLabel.Text");
            // 
            // copyright_ultraLabel
            // 
            this.copyright_ultraLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.copyright_ultraLabel.Location = new System.Drawing.Point(69, 239);
            this.copyright_ultraLabel.Name = "copyright_ultraLabel";
            this.copyright_ultraLabel.Size = new System.Drawing.Size(210, 23);
            this.copyright_ultraLabel.TabIndex = 2;
            this.copyright_ultraLabel.Text = "Copyright (C) 2008 - Contoso Ltd.";
            // 
            // aboutTitle_ultraLabel
            // 
            this.aboutTitle_ultraLabel.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutTitle_ultraLabel.Location = new System.Drawing.Point(83, 3);
            this.aboutTitle_ultraLabel.Name = "aboutTitle_ultraLabel";
            this.aboutTitle_ultraLabel.Size = new System.Drawing.Size(169, 28);
            this.aboutTitle_ultraLabel.TabIndex = 3;
            this.aboutTitle_ultraLabel.Text = "PyroCreator 4D";
            // 
            // version_label
            // 
            this.version_label.AutoSize = true;
            this.version_label.Location = new System.Drawing.Point(200, 30);
            this.version_label.Name = "version_label";
            this.version_label.Size = new System.Drawing.Size(125, 13);
            this.version_label.TabIndex = 5;
            this.version_label.Text = "Version";
            // 
            // aboutClose_ultraButton
            // 
            this.aboutClose_ultraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.aboutClose_ultraButton.Location = new System.Drawing.Point(136, 425);
            this.aboutClose_ultraButton.Name = "aboutClose_ultraButton";
            this.aboutClose_ultraButton.Size = new System.Drawing.Size(75, 23);
            this.aboutClose_ultraButton.TabIndex = 4;
            this.aboutClose_ultraButton.Text = "Close";
            // 
            // activationDetails_label
            // 
            this.activationDetails_label.AutoSize = true;
            this.activationDetails_label.Location = new System.Drawing.Point(102, 354);
            this.activationDetails_label.Name = "activationDetails_label";
            this.activationDetails_label.Size = new System.Drawing.Size(88, 15);
            this.activationDetails_label.TabIndex = 5;
            this.activationDetails_label.Text = "Activation details";
            // 
            // aboutSerialNumber_label
            // 
            this.aboutSerialNumber_label.AutoSize = true;
            this.aboutSerialNumber_label.Location = new System.Drawing.Point(12, 375);
            this.aboutSerialNumber_label.Name = "aboutSerialNumber_label";
            this.aboutSerialNumber_label.Size = new System.Drawing.Size(75, 15);
            this.aboutSerialNumber_label.TabIndex = 6;
            this.aboutSerialNumber_label.Text = "Serial Number";
            // 
            // aboutInstallationID_label
            // 
            this.aboutInstallationID_label.AutoSize = true;
            this.aboutInstallationID_label.Location = new System.Drawing.Point(14, 400);
            this.aboutInstallationID_label.Name = "aboutInstallationID_label";
            this.aboutInstallationID_label.Size = new System.Drawing.Size(72, 15);
            this.aboutInstallationID_label.TabIndex = 7;
            this.aboutInstallationID_label.Text = "Installation ID";
            // 
            // serialNumber_textBox
            // 
            this.serialNumber_textBox.Location = new System.Drawing.Point(105, 372);
            this.serialNumber_textBox.Name = "serialNumber_textBox";
            this.serialNumber_textBox.ReadOnly = true;
            this.serialNumber_textBox.Size = new System.Drawing.Size(203, 22);
            this.serialNumber_textBox.TabIndex = 9;
            // 
            // installationID_textBox
            // 
            this.installationID_textBox.Location = new System.Drawing.Point(105, 397);
            this.installationID_textBox.Name = "installationID_textBox";
            this.installationID_textBox.ReadOnly = true;
            this.installationID_textBox.Size = new System.Drawing.Size(116, 22);
            this.installationID_textBox.TabIndex = 10;
            // 
            // AboutForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(334, 460);
            this.ControlBox = false;
            this.Controls.Add(this.installationID_textBox);
            this.Controls.Add(this.serialNumber_textBox);
            this.Controls.Add(this.aboutInstallationID_label);
            this.Controls.Add(this.aboutSerialNumber_label);
            this.Controls.Add(this.version_label);
            this.Controls.Add(this.activationDetails_label);
            this.Controls.Add(this.aboutClose_ultraButton);
            this.Controls.Add(this.aboutTitle_ultraLabel);
            this.Controls.Add(this.copyright_ultraLabel);
            this.Controls.Add(this.about_ultraLabel);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About VSD Creator";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel about_ultraLabel;
        private Infragistics.Win.Misc.UltraLabel copyright_ultraLabel;
        private Infragistics.Win.Misc.UltraLabel aboutTitle_ultraLabel;
        private Infragistics.Win.Misc.UltraButton aboutClose_ultraButton;
        private System.Windows.Forms.Label version_label;
        private System.Windows.Forms.Label activationDetails_label;
        private System.Windows.Forms.Label aboutSerialNumber_label;
        private System.Windows.Forms.Label aboutInstallationID_label;
        private System.Windows.Forms.TextBox serialNumber_textBox;
        private System.Windows.Forms.TextBox installationID_textBox;
    }
}
