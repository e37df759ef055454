// Stand-in for Infragistics.Win.Misc (UltraButton, UltraLabel, UltraExpandableGroupBox(+Panel), UltraPanel,
// UltraPopupControlContainer), written on System.Windows.Forms from the program's own calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button (usable as a form's AcceptButton).</summary>
    public class UltraButton : Button
    {
        /// <summary>
        /// ImageSize is only stored here and never applied to the button's image, whereas
        /// Infragistics draws the button's image at this size.
        /// </summary>
        public Size ImageSize { get; set; }
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }
    }

    /// <summary>A plain text label.</summary>
    public class UltraLabel : Label
    {
        Appearance appearance;
        public UltraLabel() { UseMnemonic = false; }
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public Appearance Appearance
        {
            // An Appearance got here and then changed (its ForeColor set, say) does not reach the
            // label in this stub, since only the setter applies an Appearance, and only once.
            // Infragistics updates the control when a property of its Appearance changes.
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; if (value != null) value.ApplyTo(this); }
        }
        /// <summary>
        /// StyleSetName is only stored here and picks no style, unlike Infragistics, where it
        /// selects a style set from the loaded application styling library.
        /// </summary>
        public string StyleSetName { get; set; }
    }

    /// <summary>The content host of an UltraExpandableGroupBox; the group box places and shows it.</summary>
    public class UltraExpandableGroupBoxPanel : Panel { }

    /// <summary>
    /// A panel with a clickable header. Collapsed it shows only the header; expanded it takes
    /// ExpandedSize.Height and shows its UltraExpandableGroupBoxPanel below the header.
    /// </summary>
    public class UltraExpandableGroupBox : Panel, ISupportInitialize
    {
        const int HeaderHeight = 21;
        bool expanded = true, initializing;
        Size expandedSize;

        public event CancelEventHandler ExpandedStateChanging;
        public event EventHandler ExpandedStateChanged;

        public UltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded) return;
                if (!initializing)
                {
                    var e = new CancelEventArgs();
                    ExpandedStateChanging?.Invoke(this, e);
                    if (e.Cancel) return;
                }
                expanded = value;
                ApplyState();
                if (!initializing) ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Size ExpandedSize
        {
            get { return expandedSize; }
            set { expandedSize = value; ApplyState(); }
        }

        [Browsable(false)]
        public new string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        /// <summary>Scales ExpandedSize with the control, as the form's auto-scaling scales its bounds.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            expandedSize = new Size((int)Math.Round(expandedSize.Width * factor.Width), (int)Math.Round(expandedSize.Height * factor.Height));
            base.ScaleControl(factor, specified);
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ApplyState(); }

        UltraExpandableGroupBoxPanel ContentPanel
        {
            get
            {
                foreach (Control c in Controls)
                    if (c is UltraExpandableGroupBoxPanel p) return p;
                return null;
            }
        }

        void ApplyState()
        {
            if (initializing) return;
            if (expanded && expandedSize.Height > 0) Height = expandedSize.Height;
            else if (!expanded) Height = HeaderHeight;
            var panel = ContentPanel;
            if (panel != null) { PlacePanel(panel); panel.Visible = expanded; }
            Invalidate();
        }

        void PlacePanel(Control panel)
        {
            panel.Dock = DockStyle.None;
            panel.SetBounds(3, HeaderHeight, Math.Max(0, Width - 6), Math.Max(0, Height - HeaderHeight - 3));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraExpandableGroupBoxPanel) ApplyState();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var panel = ContentPanel;
            if (panel != null && !initializing) PlacePanel(panel);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight) Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                if (expanded) g.DrawRectangle(pen, 0, HeaderHeight / 2, Width - 1, Height - HeaderHeight / 2 - 1);
                var glyph = new Rectangle(4, (HeaderHeight - 11) / 2, 10, 10);
                g.FillRectangle(SystemBrushes.Window, glyph);
                g.DrawRectangle(pen, glyph);
                int cy = glyph.Top + 5;
                g.DrawLine(SystemPens.ControlText, glyph.Left + 2, cy, glyph.Right - 2, cy);
                if (!expanded) g.DrawLine(SystemPens.ControlText, glyph.Left + 5, glyph.Top + 2, glyph.Left + 5, glyph.Bottom - 2);
            }
            var textSize = TextRenderer.MeasureText(g, Text, Font);
            var textRect = new Rectangle(18, 0, Math.Min(textSize.Width + 4, Math.Max(0, Width - 20)), HeaderHeight);
            g.FillRectangle(new SolidBrush(BackColor), textRect);
            TextRenderer.DrawText(g, Text, Font, textRect, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A panel whose children go into its ClientArea.</summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }
        public Panel ClientArea { get; }
        /// <summary>
        /// Stored only, as on UltraLabel; no style is applied.
        /// </summary>
        public string StyleSetName { get; set; }

        /// <summary>What the ClientArea's children need, so that AutoSize grows the panel to them.</summary>
        public override Size GetPreferredSize(Size proposedSize) { return ClientArea.GetPreferredSize(proposedSize); }
    }

    /// <summary>Shows a control as a drop-down that closes when the user clicks outside it.</summary>
    public class UltraPopupControlContainer : Component
    {
        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { container?.Add(this); }

        public Control PopupControl { get; set; }

        /// <summary>Shows the popup control in a borderless window at the screen point, the window sized to the control as laid out there
        /// (an AutoSize control grows); it closes when another window is activated.</summary>
        public void Show(Control owner, Point screenLocation)
        {
            var control = PopupControl;
            if (control == null) return;
            var oldParent = control.Parent;
            bool oldVisible = control.Visible;
            var popup = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, Location = screenLocation };
            control.Location = Point.Empty;
            control.Visible = true;
            popup.Controls.Add(control);
            popup.ClientSize = control.Size;
            var outsideClick = new OutsideClickFilter(popup);
            Application.AddMessageFilter(outsideClick);
            popup.Deactivate += (s, e) => popup.Close();
            popup.FormClosed += (s, e) =>
            {
                Application.RemoveMessageFilter(outsideClick);
                if (oldParent != null && !oldParent.IsDisposed) { oldParent.Controls.Add(control); control.Visible = oldVisible; }
                popup.BeginInvoke(new Action(popup.Dispose));
            };
            popup.Show(owner.FindForm());
        }

        /// <summary>Closes the popup on a mouse press in any other window (where no window manager deactivates it).</summary>
        class OutsideClickFilter : IMessageFilter
        {
            readonly Form popup;
            public OutsideClickFilter(Form popup) { this.popup = popup; }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x201 && m.Msg != 0x204) return false;
                var target = Control.FromHandle(m.HWnd);
                if (target == null || target.FindForm() != popup) popup.BeginInvoke(new Action(popup.Close));
                return false;
            }
        }
    }
}
