// Stand-in for Infragistics.Win.UltraWinEditors (UltraTextEditor, NumericType) and
// Infragistics.Win.UltraWinMaskedEdit (MaskMode), written on System.Windows.Forms from the program's own calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    /// <summary>A single-line text box.</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
}
