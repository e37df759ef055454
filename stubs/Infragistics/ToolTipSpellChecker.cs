// Stand-in for Infragistics.Win.UltraWinToolTip (UltraToolTipManager, UltraToolTipInfo) and
// Infragistics.Win.UltraWinSpellChecker (UltraSpellChecker, SpellCheckingMode), written from the program's own calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public string ToolTipText { get; set; }
    }

    /// <summary>Shows a control's tooltip text on hover (a System.Windows.Forms.ToolTip).</summary>
    public class UltraToolTipManager : Component
    {
        readonly ToolTip toolTip = new ToolTip();
        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) { container?.Add(this); }
        public ContainerControl ContainingControl { get; set; }
        public void SetUltraToolTip(Control control, UltraToolTipInfo info) { toolTip.SetToolTip(control, info?.ToolTipText); }
        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
    }
}

namespace Infragistics.Win.UltraWinSpellChecker
{
    public enum SpellCheckingMode { Manual, AsYouType }

    /// <summary>Spell checker for editors; the stand-in has no dictionary and checks nothing.</summary>
    public class UltraSpellChecker : Component, ISupportInitialize
    {
        public UltraSpellChecker() { }
        public UltraSpellChecker(IContainer container) { container?.Add(this); }
        public ContainerControl ContainingControl { get; set; }
        public SpellCheckingMode Mode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
