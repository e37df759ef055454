// Stand-in for PerpetuumSoft.Framework.Localization (the report engine's UI-text localization):
// LocalizationFile reads a plain XML format defined here, Language looks texts up by key.
//   <Localization culture="sv-SE">
//     <Item key="SomeKey" value="Någon text"/>
//   </Localization>
using System;
using System.Collections.Generic;
using System.Xml;

namespace PerpetuumSoft.Framework.Localization
{
    /// <summary>One localization file: a culture name and texts by key.</summary>
    public class LocalizationFile
    {
        readonly Dictionary<string, string> items = new Dictionary<string, string>();

        public string Culture { get; private set; }
        public IReadOnlyDictionary<string, string> Items { get { return items; } }

        /// <summary>Reads a &lt;Localization&gt; document; throws XmlException when the document is not one.</summary>
        public void Read(XmlReader reader)
        {
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element || reader.LocalName != "Localization")
                throw new XmlException("Expected a <Localization> element, found <" + reader.LocalName + ">.");
            Culture = reader.GetAttribute("culture");
            if (reader.IsEmptyElement) { reader.Read(); return; }
            reader.Read();
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                if (reader.LocalName != "Item") throw new XmlException("Unexpected element <" + reader.LocalName + "> in <Localization>.");
                var key = reader.GetAttribute("key");
                if (string.IsNullOrEmpty(key)) throw new XmlException("<Item> without a key attribute.");
                items[key] = reader.GetAttribute("value") ?? "";
                reader.Skip();
            }
            reader.ReadEndElement();
        }
    }

    /// <summary>A UI language made of localization files; the current one serves the report engine's texts.</summary>
    public class Language
    {
        readonly List<LocalizationFile> files = new List<LocalizationFile>();

        public static Language CurrentLanguage { get; set; }

        public IList<LocalizationFile> Files { get { return files.AsReadOnly(); } }

        public void AddLocalizationFile(LocalizationFile file)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            files.Add(file);
        }

        /// <summary>The text for a key from the most recently added file that has it, or null.</summary>
        public string GetText(string key)
        {
            for (int i = files.Count - 1; i >= 0; i--)
                if (files[i].Items.TryGetValue(key, out var text)) return text;
            return null;
        }
    }
}
