/*
 * A form with one order list and a Sort button. A click with no order picked shows a message and
 * leaves the form open. Otherwise the click calls SortingMynmarWord's ascending or descending sort
 * with the Excel Application, reports that it finished and closes the form. The order of the
 * combo's items decides which sort runs.
 */
using System;

using System.Windows.Forms;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// Dialog that picks the order, ascending or descending, in which the selected cells are sorted.
    /// </summary>
    public class SortOption : Form
    {
        /// <summary>
        /// DisplayMember "Text" makes the combo show each item by its Text property.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept untyped and cast to the Excel Application only when the sort runs.
        /// </summary>
        private Object officeApp;

        public SortOption(Object officeApp)
        {
            InitializeComponent();

            this.officeApp = officeApp;
        }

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
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 14;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.comboBoxEx1.Location = new System.Drawing.Point(74, 69);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEx1.TabIndex = 2;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Ascending";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Descending";
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(74, 28);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(121, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Sorting Order";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(105, 113);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(59, 23);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "Sort";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // SortOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(269, 164);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.comboBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortOption";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sort Option";
            this.ResumeLayout(false);
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 until the user picks an item, because InitializeComponent
            // selects none.
            if (comboBoxEx1.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select Sorting Order!");
                return;
            }

            // Indexes follow the item order in InitializeComponent (Ascending, Descending).
            if (comboBoxEx1.SelectedIndex == 0)
                SortingMynmarWord.SortingAscending((Microsoft.Office.Interop.Excel.Application)officeApp);
            else
                SortingMynmarWord.SortingDescending((Microsoft.Office.Interop.Excel.Application)officeApp);

            // MessageBox.Show blocks until the message is dismissed, so the form closes only after
            // the user has closed the message.
            MessageBox.Show("Sorting Process is finished..!");
            this.Close();
        }
    }
}
