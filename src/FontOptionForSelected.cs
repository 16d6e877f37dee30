/*
 * Presents seven source font types in a combo box. When Convert is clicked, it maps the chosen
 * position to a Converter.ConvertOption and runs the convert step on the Excel application passed
 * to the constructor. After the conversion returns, it shows a completion message and closes,
 * which raises FormClosed for any listener. Nothing is converted until an item is chosen.
 */
using System;

using System.Windows.Forms;
using CollationClassLibrary;
using System.Collections.Generic;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    public class FontOptionForSelected : Form
    {
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        /// <summary>
        /// The items enter the combo box in the order 1 to 7, so comboItemN sits at SelectedIndex
        /// N-1, and buttonX1_Click depends on that order.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept as object and cast to the Excel Application only inside buttonX1_Click, so a wrong
        /// type fails there and not in the constructor.
        /// </summary>
        private Object officeApp;

        public FontOptionForSelected(Object officeApp)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontOptionForSelected));
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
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
            this.comboItem2,
            this.comboItem3,
            this.comboItem4,
            this.comboItem5,
            this.comboItem6,
            this.comboItem7});
            this.comboBoxEx1.Location = new System.Drawing.Point(33, 69);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEx1.TabIndex = 2;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "Amyanmar";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "Ava";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "CE";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Myanmar1";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "Myazedi";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "Win-Family";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Zawgyi";
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(160, 66);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "To Unicode";
            // 
            // labelX2
            // 
            this.labelX2.Font = new System.Drawing.Font("Zawgyi-One", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(25, 28);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(224, 23);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "ေျပာင္းခ်င္ေသာ Font အမ်ိဳးအစား ေရြးခ်ယ္ရန္";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(95, 113);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(59, 23);
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "Convert";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // FontOptionForSelected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(269, 164);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.comboBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontOptionForSelected";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convert Option";
            this.Load += new System.EventHandler(this.FontOption_Load);
            this.ResumeLayout(false);
        }

        private void FontOption_Load(object sender, EventArgs e)
        {

        }

       

        private void btnOk_Click(object sender, EventArgs e)
        {
            
        }

      
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and returning here keeps the dialog open
            // for another try.
            if (comboBoxEx1.SelectedIndex < 0)
            {
                MessageBox.Show("Please Select Font Type to be converted!");
                return;
            }

            UniConversion.Converter.ConvertOption convertOption;
            // The mapping goes by position, not by item text: index 4, the fifth item, gives
            // ConvertOption.Myazedi, and default covers index 6, the last item. Reordering or
            // adding items needs matching cases here.
            switch (comboBoxEx1.SelectedIndex)
            {
                case 0: convertOption = UniConversion.Converter.ConvertOption.Amyanmar; break;
                case 1: convertOption = UniConversion.Converter.ConvertOption.Ava; break;
                case 2: convertOption = UniConversion.Converter.ConvertOption.CE; break;
                case 3: convertOption = UniConversion.Converter.ConvertOption.Myanmar1; break;
                case 4: convertOption = UniConversion.Converter.ConvertOption.Myazedi; break;
                case 5: convertOption = UniConversion.Converter.ConvertOption.WinFamily; break;
                default: convertOption = UniConversion.Converter.ConvertOption.Zawgyi; break;
            }
            


                // Runs on the UI thread and blocks until every cell is processed; if it throws, no
                // message is shown and the dialog stays open.
                convert((Microsoft.Office.Interop.Excel.Application)officeApp, convertOption);

                MessageBox.Show("Conversion Process is finished..!");
                this.Close();
            
        }

        /// <summary>
        /// The conversion step of the Convert button; FontOptionForWhole overrides it to convert the
        /// whole sheet.
        /// </summary>
        protected virtual void convert(Microsoft.Office.Interop.Excel.Application excelApp, UniConversion.Converter.ConvertOption option)
        {
            FontConverter.ConvertForSelected(excelApp, option);
        }
    }
}
