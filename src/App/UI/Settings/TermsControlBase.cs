using System.Drawing;
using System.Windows.Forms;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Base of the terms pages: the list of the company's terms beside the editor of the terms activated in it.
    /// </summary>
    public class TermsControlBase<TList, TEditor> : ScaledControlBase
        where TList : ControlBase, new()
        where TEditor : ControlBase, new()
    {
        protected readonly TList list = new TList();
        protected readonly TEditor editor = new TEditor();

        protected TermsControlBase(string name, string listName, string editorName)
        {
            list.Dock = DockStyle.Left;
            list.Name = listName;
            list.Size = new Size(220, 200);
            editor.Dock = DockStyle.Fill;
            editor.Name = editorName;
            Controls.Add(editor);
            Controls.Add(list);
            EndLayout(name, 500, 200);
        }
    }
}
