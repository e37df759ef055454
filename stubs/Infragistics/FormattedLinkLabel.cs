// Stand-in for Infragistics.Win.FormattedLinkLabel (UltraFormattedLinkLabel, UltraFormattedTextEditorBase,
// FormattedLinkEditor and its key mappings), written on System.Windows.Forms from the program's own calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>The simple formatted-text markup: tags a, b, i, u, s, br, p, span, font, strong, em, div and HTML entities.</summary>
    internal static class FormattedText
    {
        static readonly Regex Tag = new Regex(@"<(/?)(a|b|i|u|s|br|p|span|font|strong|em|div)\b([^<>]*?)/?>", RegexOptions.IgnoreCase);
        static readonly Regex Href = new Regex(@"href\s*=\s*(""([^""]*)""|'([^']*)'|(\S+))", RegexOptions.IgnoreCase);

        /// <summary>The plain text of the markup; links are (start, length, href) in that text.</summary>
        public static string ToPlainText(string markup, List<Tuple<int, int, string>> links = null)
        {
            var text = new StringBuilder();
            int pos = 0, linkStart = -1;
            string href = null;
            foreach (Match m in Tag.Matches(markup))
            {
                text.Append(WebUtility.HtmlDecode(markup.Substring(pos, m.Index - pos)));
                pos = m.Index + m.Length;
                string name = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                if (name == "br" || (name == "p" && closing && pos < markup.Length)) text.Append('\n');
                else if (name == "a" && !closing)
                {
                    var h = Href.Match(m.Groups[3].Value);
                    href = h.Success ? WebUtility.HtmlDecode(h.Groups[2].Success ? h.Groups[2].Value : h.Groups[3].Success ? h.Groups[3].Value : h.Groups[4].Value) : "";
                    linkStart = text.Length;
                }
                else if (name == "a" && linkStart >= 0)
                {
                    if (text.Length > linkStart) links?.Add(Tuple.Create(linkStart, text.Length - linkStart, href));
                    linkStart = -1;
                }
            }
            text.Append(WebUtility.HtmlDecode(markup.Substring(pos)));
            return text.ToString();
        }

        /// <summary>Markup that shows the given plain text.</summary>
        public static string FromPlainText(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r\n", "\n").Replace("\n", "<br/>");
        }
    }

    /// <summary>
    /// Base of the formatted-text controls: a LinkLabel that shows formatted-text markup as plain text with
    /// clickable links.
    /// </summary>
    public abstract class UltraFormattedTextEditorBase : LinkLabel
    {
        object value;

        protected UltraFormattedTextEditorBase() { UseMnemonic = false; }

        /// <summary>Returns the text unchanged; Value understands it.</summary>
        public static object ParseFormattedTextRuntime(string text) { return text; }

        /// <summary>Always top-left: Mono's LinkLabel misplaces its text for any other alignment, cutting it off.</summary>
        public override ContentAlignment TextAlign { get { return ContentAlignment.TopLeft; } set { } }

        /// <summary>Setting Text is the same as setting Value.</summary>
        public override string Text { get { return base.Text; } set { Value = value; } }

        /// <summary>The formatted text (markup) shown by the control.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                var links = new List<Tuple<int, int, string>>();
                base.Text = FormattedText.ToPlainText(value == null ? "" : value.ToString(), links);
                Links.Clear();
                foreach (var l in links) Links.Add(l.Item1, l.Item2, l.Item3);
            }
        }

        /// <summary>Opens the clicked link's address (an href of "#" or empty does nothing).</summary>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            var href = e.Link.LinkData as string;
            if (string.IsNullOrEmpty(href) || href.StartsWith("#")) return;
            try { Process.Start(href); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }

    /// <summary>A label showing formatted text with clickable links; wraps at MaximumSize.Width when AutoSize.</summary>
    public class UltraFormattedLinkLabel : UltraFormattedTextEditorBase
    {
        Appearance appearance;

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; if (value != null) value.ApplyTo(this); }
        }

        public string StyleSetName { get; set; }

        /// <summary>Stored only: Mono's LinkLabel clips its text at the padding twice over, cutting its start off.</summary>
        public new Size Padding { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int max = MaximumSize.Width;
            if (max <= 0) return base.GetPreferredSize(proposedSize);
            var inner = new Size(Math.Max(1, max - base.Padding.Horizontal), int.MaxValue);
            var s = TextRenderer.MeasureText(Text.Length == 0 ? " " : Text, Font, inner, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            return new Size(Math.Min(max, s.Width + base.Padding.Horizontal), s.Height + base.Padding.Vertical);
        }
    }

    public enum FormattedLinkEditorAction { ToggleBold, ToggleItalic, ToggleUnderline }

    /// <summary>A key that triggers a formatting action in the formatted-text cell editor.</summary>
    public class KeyActionMapping
    {
        public KeyActionMapping(Keys keyCode, FormattedLinkEditorAction actionCode) { KeyCode = keyCode; ActionCode = actionCode; }
        public Keys KeyCode { get; set; }
        public FormattedLinkEditorAction ActionCode { get; }
    }

    /// <summary>The cell editor of a ColumnStyle.FormattedText grid column; holds its key mappings (Ctrl+key).</summary>
    public class FormattedLinkEditor
    {
        public List<KeyActionMapping> KeyActionMappings { get; } = new List<KeyActionMapping>
        {
            new KeyActionMapping(Keys.B, FormattedLinkEditorAction.ToggleBold),
            new KeyActionMapping(Keys.I, FormattedLinkEditorAction.ToggleItalic),
            new KeyActionMapping(Keys.U, FormattedLinkEditorAction.ToggleUnderline),
        };
    }
}
