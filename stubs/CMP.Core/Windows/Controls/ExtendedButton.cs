// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using System.Windows.Forms;

namespace CMP.Core.Windows.Controls
{
    public class ExtendedButton : Button
    {
    }
}
