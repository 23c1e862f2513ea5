// Replacement of the maker's CMP.Core framework, which can't be had (see README).
// The sign-in that NeedPassword stands for is not rebuilt: it stays a flag.
using CMP.Core.Windows.Extensions;
using System.Windows.Forms;

namespace CMP.Core.Windows.Forms
{
    public class frmBase : Form
    {
        public bool NeedPassword { get; set; }

        /// <summary>
        /// When true, the user can't close the form.
        /// </summary>
        public bool DisableCloseEvents { get; set; }

        public void TranslateForm()
        {
            Text = Text.T();
            TranslateControls(Controls);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DisableCloseEvents && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;

            base.OnFormClosing(e);
        }

        private static void TranslateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.Text = control.Text.T();
                TranslateControls(control.Controls);
            }
        }
    }
}
