namespace DalroTix
{
    partial class SetPositionNameForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPositionNameForm));
            this.insertPositionName_label = new System.Windows.Forms.Label();
            this.positionName_textBox = new System.Windows.Forms.TextBox();
            this.setPositionNameCancel_button = new System.Windows.Forms.Button();
            this.setPositionNameOK_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // insertPositionName_label
            // 
            this.insertPositionName_label.AutoSize = true;
            this.insertPositionName_label.Location = new System.Drawing.Point(52, 10);
            this.insertPositionName_label.Name = "insertPositionName_label";
            this.insertPositionName_label.Size = new System.Drawing.Size(148, 15);
            this.insertPositionName_label.TabIndex = 0;
            this.insertPositionName_label.Text = "Insert the new position name:";
            // 
            // positionName_textBox
            // 
            this.positionName_textBox.Location = new System.Drawing.Point(67, 29);
            this.positionName_textBox.Name = "positionName_textBox";
            this.positionName_textBox.Size = new System.Drawing.Size(118, 22);
            this.positionName_textBox.TabIndex = 1;
            this.positionName_textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.positionName_textBox_KeyDown);
            // 
            // setPositionNameCancel_button
            // 
            this.setPositionNameCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.setPositionNameCancel_button.Location = new System.Drawing.Point(129, 59);
            this.setPositionNameCancel_button.Name = "setPositionNameCancel_button";
            this.setPositionNameCancel_button.Size = new System.Drawing.Size(75, 27);
            this.setPositionNameCancel_button.TabIndex = 2;
            this.setPositionNameCancel_button.Text = "Cancel";
            this.setPositionNameCancel_button.UseVisualStyleBackColor = true;
            // 
            // setPositionNameOK_button
            // 
            this.setPositionNameOK_button.Location = new System.Drawing.Point(48, 59);
            this.setPositionNameOK_button.Name = "setPositionNameOK_button";
            this.setPositionNameOK_button.Size = new System.Drawing.Size(75, 27);
            this.setPositionNameOK_button.TabIndex = 3;
            this.setPositionNameOK_button.Text = "OK";
            this.setPositionNameOK_button.UseVisualStyleBackColor = true;
            this.setPositionNameOK_button.Click += new System.EventHandler(this.setPositionNameOK_button_Click);
            // 
            // SetPositionNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 99);
            this.Controls.Add(this.setPositionNameOK_button);
            this.Controls.Add(this.setPositionNameCancel_button);
            this.Controls.Add(this.positionName_textBox);
            this.Controls.Add(this.insertPositionName_label);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPositionNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Position Name...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label insertPositionName_label;
        private System.Windows.Forms.Button setPositionNameCancel_button;
        private System.Windows.Forms.Button setPositionNameOK_button;
        public System.Windows.Forms.TextBox positionName_textBox;
    }
}
