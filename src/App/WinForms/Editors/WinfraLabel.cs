using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Alrato.WinForms.Editors
{
    /// <summary>
    /// A label that can take the focus (it is not a tab stop), so that Focus() on it ends the edit in another
    /// editor before a command runs.
    /// </summary>
    public class WinfraLabel : UltraLabel
    {
        public WinfraLabel()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = false;
        }

        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
