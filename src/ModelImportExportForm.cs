/*
 * Shows a checked list of model names beside a preview picture; selecting a row shows the bitmap
 * at the same index in snapshots. Apply and Cancel end a modal showing with OK or Cancel, after
 * which callers read the checked names through GetSelectedItems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
    public class ModelImportExportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until the caller assigns it; it must hold one bitmap per list row, in row order,
        /// before any row can be selected.
        /// </summary>
        public Bitmap[] snapshots;

        public ModelImportExportForm()
        {
            InitializeComponent();

            this.snapshots = null;

            Utilities.SetFormMessages(this); 
        }

        private void modelList_checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modelList_checkedListBox.SelectedIndex != -1)
            {
                modelPreview_pictureBox.Image = snapshots[modelList_checkedListBox.SelectedIndex];
                modelList_checkedListBox.Refresh();
            }
        }

        /// <summary>
        /// Counts checked rows first to size the array exactly, then fills it in row order: with
        /// rows A, B and C, and A and C checked, it returns {"A", "C"}. With none checked it
        /// returns null, not an empty array.
        /// </summary>
        public string[] GetSelectedItems()
        {
            int count = 0;

            for (int i = 0; i < modelList_checkedListBox.Items.Count; i++)
            {
                if (modelList_checkedListBox.GetItemChecked(i))
                    count++;
            }

            if (count == 0) 
                return null;

            string[] items = new string[count];
            int len = 0;

            for (int i = 0; i < modelList_checkedListBox.Items.Count; i++)
            {
                if (modelList_checkedListBox.GetItemChecked(i))
                    items[len++] = (string)modelList_checkedListBox.Items[i];
            }

            return items;
        }    
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelImportExportForm));
            this.modelList_checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.modelPreview_pictureBox = new System.Windows.Forms.PictureBox();
            this.modelCancel_button = new System.Windows.Forms.Button();
            this.modelApply_button = new System.Windows.Forms.Button();
            this.modelList_label = new System.Windows.Forms.Label();
            this.modelPreview_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.modelPreview_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // modelList_checkedListBox
            // 
            this.modelList_checkedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.modelList_checkedListBox.FormattingEnabled = true;
            this.modelList_checkedListBox.Location = new System.Drawing.Point(12, 37);
            this.modelList_checkedListBox.Name = "modelList_checkedListBox";
            this.modelList_checkedListBox.Size = new System.Drawing.Size(176, 259);
            this.modelList_checkedListBox.TabIndex = 0;
            this.modelList_checkedListBox.SelectedIndexChanged += new System.EventHandler(this.modelList_checkedListBox_SelectedIndexChanged);
            // 
            // modelPreview_pictureBox
            // 
            this.modelPreview_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.modelPreview_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modelPreview_pictureBox.Location = new System.Drawing.Point(194, 37);
            this.modelPreview_pictureBox.Name = "modelPreview_pictureBox";
            this.modelPreview_pictureBox.Size = new System.Drawing.Size(259, 262);
            this.modelPreview_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.modelPreview_pictureBox.TabIndex = 1;
            this.modelPreview_pictureBox.TabStop = false;
            // 
            // modelCancel_button
            // 
            this.modelCancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.modelCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.modelCancel_button.Location = new System.Drawing.Point(378, 306);
            this.modelCancel_button.Name = "modelCancel_button";
            this.modelCancel_button.Size = new System.Drawing.Size(75, 27);
            this.modelCancel_button.TabIndex = 2;
            this.modelCancel_button.Text = "Cancel";
            this.modelCancel_button.UseVisualStyleBackColor = true;
            // 
            // modelApply_button
            // 
            this.modelApply_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.modelApply_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.modelApply_button.Location = new System.Drawing.Point(297, 306);
            this.modelApply_button.Name = "modelApply_button";
            this.modelApply_button.Size = new System.Drawing.Size(75, 27);
            this.modelApply_button.TabIndex = 3;
            this.modelApply_button.Text = "Apply";
            this.modelApply_button.UseVisualStyleBackColor = true;
            // 
            // modelList_label
            // 
            this.modelList_label.AutoSize = true;
            this.modelList_label.Location = new System.Drawing.Point(12, 10);
            this.modelList_label.Name = "modelList_label";
            this.modelList_label.Size = new System.Drawing.Size(59, 15);
            this.modelList_label.TabIndex = 4;
            this.modelList_label.Text = "Model List:";
            // 
            // modelPreview_label
            // 
            this.modelPreview_label.AutoSize = true;
            this.modelPreview_label.Location = new System.Drawing.Point(191, 10);
            this.modelPreview_label.Name = "modelPreview_label";
            this.modelPreview_label.Size = new System.Drawing.Size(81, 15);
            this.modelPreview_label.TabIndex = 5;
            this.modelPreview_label.Text = "Model Preview:";
            // 
            // ModelImportExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 339);
            this.Controls.Add(this.modelPreview_label);
            this.Controls.Add(this.modelList_label);
            this.Controls.Add(this.modelApply_button);
            this.Controls.Add(this.modelCancel_button);
            this.Controls.Add(this.modelPreview_pictureBox);
            this.Controls.Add(this.modelList_checkedListBox);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModelImportExportForm";
            this.Text = "Model";
            ((System.ComponentModel.ISupportInitialize)(this.modelPreview_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CheckedListBox modelList_checkedListBox;
        private PictureBox modelPreview_pictureBox;
        private Button modelCancel_button;
        public Button modelApply_button;
        private Label modelList_label;
        private Label modelPreview_label;        
    }
}
