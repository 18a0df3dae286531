/*
 * Builds a small fixed dialog holding a label, a progress bar and a Cancel button. The dialog has
 * no control box, so it can only be closed from code. The controls are exposed as public fields
 * for code outside the form to update. The Cancel button has no handler or DialogResult here, so
 * the code that shows the form must wire its click itself.
 */
using Localization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    public class ProgressCancelMessageForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These fields are public so a caller can set the message, move the bar and attach a
        /// cancel action.
        /// </summary>
        public System.Windows.Forms.ProgressBar progressBar;
        public System.Windows.Forms.Label label;
        public System.Windows.Forms.Button cancel_button;

        public ProgressCancelMessageForm()
        {
            InitializeComponent(); 
        }
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressCancelMessageForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label = new System.Windows.Forms.Label();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 32);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(119, 27);
            this.progressBar.TabIndex = 3;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(54, 14);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(40, 15);
            this.label.TabIndex = 2;
            this.label.Text = "LABEL";
            //
            // cancel_button
            //
            this.cancel_button.Location = new System.Drawing.Point(37, 66);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 27);
            this.cancel_button.TabIndex = 4;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // ProgressCancelMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(145, 104);
            this.ControlBox = false;
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProgressCancelMessageForm";
            this.Text = "PyroCreator 4D";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
