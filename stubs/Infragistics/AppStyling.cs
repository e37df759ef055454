// Stand-in for Infragistics.Win.AppStyling (StyleManager) and Infragistics.Win.AppStyling.Runtime
// (InboxControlStyler, InboxControlStyleSettings), written from the program's own calls.
// The style file is a plain XML placeholder format defined here:
//   <styleLibrary name="...">
//     <style role="RoleName" backColor="#F0F0F0" foreColor="Black" ... />
//   </styleLibrary>
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Infragistics.Win.AppStyling
{
    /// <summary>Loads the application style library; it keeps the settings it read, per role.</summary>
    public static class StyleManager
    {
        static Dictionary<string, Dictionary<string, string>> styles = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>The name attribute of the last loaded library.</summary>
        public static string LibraryName { get; private set; }

        /// <summary>The settings read for each role (attribute name to value, role excluded).</summary>
        public static IReadOnlyDictionary<string, Dictionary<string, string>> Styles { get { return styles; } }

        /// <summary>Reads a style library; throws XmlException on malformed XML or an unexpected document.</summary>
        public static void Load(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            var root = doc.DocumentElement;
            if (root.Name != "styleLibrary") throw new XmlException("Expected <styleLibrary>, found <" + root.Name + ">.");
            var read = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element) continue;
                if (node.Name != "style") throw new XmlException("Unexpected element <" + node.Name + "> in <styleLibrary>.");
                var role = ((XmlElement)node).GetAttribute("role");
                if (role.Length == 0) throw new XmlException("<style> without a role attribute.");
                if (!read.TryGetValue(role, out var settings)) read[role] = settings = new Dictionary<string, string>();
                foreach (XmlAttribute a in node.Attributes)
                    if (a.Name != "role") settings[a.Name] = a.Value;
            }
            LibraryName = root.GetAttribute("name");
            styles = read;
        }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>Settings for styling a standard WinForms control.</summary>
    public class InboxControlStyleSettings
    {
        public InboxControlStyleSettings(DefaultableBoolean enabled) { Enabled = enabled; }
        public DefaultableBoolean Enabled { get; }
    }

    /// <summary>Styles standard WinForms controls; the stand-in only records the settings per control.</summary>
    public class InboxControlStyler : Component, ISupportInitialize
    {
        readonly Dictionary<Control, InboxControlStyleSettings> settings = new Dictionary<Control, InboxControlStyleSettings>();
        public InboxControlStyler() { }
        public InboxControlStyler(IContainer container) { container?.Add(this); }
        public void SetStyleSettings(Control control, InboxControlStyleSettings settings) { this.settings[control] = settings; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
