/*
 * A find-and-replace form whose three buttons pass the Excel Application and the two text boxes'
 * text to SearchInExcel: Find Next goes to findNext, Replace to replace and Replace All to
 * replaceAll. Every button first runs hasFindText, so an empty find box stops the click with a
 * message before SearchInExcel is reached. The form keeps no search position of its own between
 * clicks.
 */
using System;

using System.Windows.Forms;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// Find and replace dialog over the active sheet; it stays open between clicks.
    /// </summary>
    public class SearchDialog : Form
    {
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// The find text; textBox2 holds the replacement, which may be empty because only this box
        /// is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept untyped and cast to the Excel Application only when a search runs.
        /// </summary>
        private Object officeApp;

        public SearchDialog(Object officeApp)
        {
            InitializeComponent();

            this.officeApp = officeApp;
        }

        /// <summary>
        /// components stays null, since nothing in this class assigns it, so the controls are
        /// disposed by base.Dispose through the form's Controls.
        /// </summary>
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 20);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(80, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Find what :";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Myanmar3", 9F);
            this.textBox1.Location = new System.Drawing.Point(98, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(180, 20);
            this.textBox1.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(12, 52);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Replace with :";
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("Myanmar3", 9F);
            this.textBox2.Location = new System.Drawing.Point(98, 52);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(180, 20);
            this.textBox2.TabIndex = 3;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(24, 92);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Find Next";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(111, 92);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 5;
            this.buttonX2.Text = "Replace";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new System.Drawing.Point(198, 92);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(75, 23);
            this.buttonX3.TabIndex = 6;
            this.buttonX3.Text = "Replace All";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // SearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(297, 136);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find and Replace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// An empty find text is refused with a message: nothing would be found, and String.Replace
        /// throws on it.
        /// </summary>
        private bool hasFindText()
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show("Please Enter Text to Find!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cast runs on each click and throws InvalidCastException if officeApp is not an Excel
        /// Application.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (hasFindText())
                SearchInExcel.findNext((Microsoft.Office.Interop.Excel.Application)officeApp, textBox1.Text);
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (hasFindText())
                SearchInExcel.replace((Microsoft.Office.Interop.Excel.Application)officeApp, textBox1.Text, textBox2.Text);
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            if (hasFindText())
                SearchInExcel.replaceAll((Microsoft.Office.Interop.Excel.Application)officeApp, textBox1.Text, textBox2.Text);
        }
    }
}
