/*
 * Hosts the add-in's modal dialogs. Each show method builds a new dialog around the given Office
 * application object, subscribes childDialog_FormClosed to that dialog's FormClosed event, and
 * then blocks in ShowDialog until the user closes it. When that dialog closes, the handler
 * disposes and closes this form, so the form's life ends with the dialog it opened. The form has
 * no controls of its own, only a component container.
 */
using System.Windows.Forms;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    public class ControlForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        public ControlForm()
        {
          InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ControlForm";
        }

        /// <summary>
        /// Each field holds the dialog most recently opened by its show method, and a new call
        /// replaces the reference.
        /// </summary>
        SearchDialog sd;
        FontOptionForSelected fs;
        FontOptionForWhole fw;
        SortOption so;

        public void showConverterForSelectedDialog(object officeapp)
        {
            fs = new FontOptionForSelected(officeapp);
            fs.FormClosed += new FormClosedEventHandler(childDialog_FormClosed);
            if (DialogResult.Cancel == fs.ShowDialog())
            {
            }
        }

       
        public void showConverterForWholeDialog(object officeapp)
        {
            fw = new FontOptionForWhole(officeapp);
            fw.FormClosed += new FormClosedEventHandler(childDialog_FormClosed);
            if (DialogResult.Cancel == fw.ShowDialog())
            {
            }
        }

        public void showSearchDialog(object officeapp)
        {
            sd = new SearchDialog(officeapp);
            sd.FormClosed += new FormClosedEventHandler(childDialog_FormClosed);
            if (DialogResult.Cancel == sd.ShowDialog())
            {
            }
        }

        public void showSortDialog(object officeapp)
        {
            so = new SortOption(officeapp);
            so.FormClosed += new FormClosedEventHandler(childDialog_FormClosed);
            if (DialogResult.Cancel == so.ShowDialog())
            {
            }
        }
        
        /// <summary>
        /// All four dialogs share this handler, so closing any of them disposes this form and then
        /// closes it.
        /// </summary>
        private void childDialog_FormClosed(object sender,FormClosedEventArgs e)
        {
            base.Dispose();
            this.Close();
        }

    }
}
