// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Windows.Forms;

namespace CMP.Core.Windows.Forms
{
    public static class dlgMessageBox
    {
        public static DialogResult ShowMessage(string title, string text, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, title, buttons);
        }
    }
}
