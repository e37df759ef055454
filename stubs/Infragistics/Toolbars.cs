// Stand-in for Infragistics.Win.UltraWinToolbars (UltraToolbarsManager, dock areas, toolbars and tools), written on
// System.Windows.Forms (ToolStrip) from the program's own calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum RuntimeCustomizationOptions { Default, None, All }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, ImageAndText }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        /// <summary>The clicked tool instance (its Key is the root tool's key).</summary>
        public ToolBase Tool { get; }
    }

    public class AppearancesSmall
    {
        Appearance appearance;
        internal Action Changed;
        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; Changed?.Invoke(); }
        }
    }

    /// <summary>Properties shared by a root tool and all its instances.</summary>
    public class SharedProps
    {
        string caption; bool enabled = true, visible = true;
        internal ToolBase Tool;
        internal SharedProps(ToolBase tool) { Tool = tool; AppearancesSmall.Changed = Changed; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        void Changed() { Tool.Manager?.ToolsChanged(); }
    }

    /// <summary>Properties of one instance of a tool (on one toolbar or menu).</summary>
    public class InstanceProps
    {
        bool isFirstInGroup;
        internal ToolBase Tool;
        public bool IsFirstInGroup { get { return isFirstInGroup; } set { isFirstInGroup = value; Tool.Manager?.ToolsChanged(); } }
    }

    /// <summary>
    /// A tool. Root tools live in UltraToolbarsManager.Tools; adding a root tool to a toolbar's or menu's Tools
    /// makes an instance that shares the root's SharedProps (and, for menus, its Tools).
    /// </summary>
    public abstract class ToolBase
    {
        readonly SharedProps ownShared;
        internal ToolBase Root;
        internal ToolsCollectionBase Owner;

        protected ToolBase(string key)
        {
            Key = key;
            ownShared = new SharedProps(this);
            InstanceProps = new InstanceProps { Tool = this };
        }

        public string Key { get; }
        public InstanceProps InstanceProps { get; }
        public SharedProps SharedProps { get { var r = RootTool; return r == this ? ownShared : r.SharedProps; } }
        public SharedProps SharedPropsInternal { get { return SharedProps; } }

        /// <summary>The root tool of this instance: the one it was made from, or the manager's tool with the same key.</summary>
        internal ToolBase RootTool
        {
            get
            {
                if (Root != null) return Root;
                var root = Manager?.Tools.Find(Key);
                return root != null && root.GetType() == GetType() ? root : this;
            }
        }

        internal UltraToolbarsManager Manager { get { return Owner?.Manager ?? (Root != this ? Root?.Manager : null); } }

        internal abstract ToolBase CreateInstance();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
        internal override ToolBase CreateInstance() { return new ButtonTool(Key) { Root = this }; }
    }

    /// <summary>A drop-down menu of tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        readonly ToolsCollection ownTools;
        public PopupMenuTool(string key) : base(key) { ownTools = new ToolsCollection(this); }
        /// <summary>The menu's tools; shared by the root tool and its instances.</summary>
        public ToolsCollection Tools { get { return RootTool is PopupMenuTool root && root != this ? root.Tools : ownTools; } }
        internal override ToolBase CreateInstance() { return new PopupMenuTool(Key) { Root = this }; }
    }

    public abstract class ToolsCollectionBase : IEnumerable<ToolBase>
    {
        protected readonly List<ToolBase> Items = new List<ToolBase>();

        internal abstract UltraToolbarsManager Manager { get; }

        public int Count { get { return Items.Count; } }
        public ToolBase this[int index] { get { return Items[index]; } }

        /// <summary>The tool with the key; ArgumentException when there is none.</summary>
        public ToolBase this[string key] { get { return Find(key) ?? throw new ArgumentException("No tool with key '" + key + "'.", nameof(key)); } }

        public bool Exists(string key) { return Find(key) != null; }
        internal ToolBase Find(string key) { return Items.Find(t => t.Key == key); }

        /// <summary>Adds the tool; returns the index of the tool as stored in this collection.</summary>
        public abstract int Add(ToolBase tool);

        public void AddRange(ToolBase[] tools) { foreach (var t in tools) Add(t); }

        /// <summary>Removes the tool, or else the tool with its key; nothing when absent.</summary>
        public void Remove(ToolBase tool)
        {
            int i = Items.IndexOf(tool);
            if (i < 0) i = Items.FindIndex(t => t.Key == tool.Key);
            if (i < 0) return;
            Items.RemoveAt(i);
            Manager?.ToolsChanged();
        }

        protected int Store(ToolBase tool)
        {
            tool.Owner = this;
            Items.Add(tool);
            Manager?.ToolsChanged();
            return Items.Count - 1;
        }

        public IEnumerator<ToolBase> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>The manager's root tools. Adding a tool whose key exists replaces the old one.</summary>
    public class RootToolsCollection : ToolsCollectionBase
    {
        readonly UltraToolbarsManager manager;
        internal RootToolsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        internal override UltraToolbarsManager Manager { get { return manager; } }
        public override int Add(ToolBase tool)
        {
            Items.RemoveAll(t => t.Key == tool.Key);
            return Store(tool);
        }
    }

    /// <summary>The tools on a toolbar or in a menu. Adding a root tool stores a new instance of it.</summary>
    public class ToolsCollection : ToolsCollectionBase
    {
        readonly object owner;
        internal ToolsCollection(object owner) { this.owner = owner; }
        internal override UltraToolbarsManager Manager
        {
            get { return owner is UltraToolbar bar ? bar.Manager : ((ToolBase)owner).RootTool.Manager; }
        }
        public override int Add(ToolBase tool)
        {
            return Store(tool.Owner is RootToolsCollection ? tool.CreateInstance() : tool);
        }
    }

    public class UltraToolbar : IDisposable
    {
        internal UltraToolbarsManager Manager;
        public UltraToolbar(string key) { Key = key; Tools = new ToolsCollection(this); }
        public string Key { get; }
        public string Text { get; set; }
        /// <summary>
        /// DockedColumn and DockedRow are stored but Rebuild never reads them, so each toolbar
        /// takes a row of its own in collection order. In Infragistics, toolbars with the same
        /// DockedRow share a row and are ordered by DockedColumn.
        /// </summary>
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools { get { return Tools; } }
        public void Dispose() { Manager?.Toolbars.Remove(this); }
    }

    public class ToolbarsCollection : IEnumerable<UltraToolbar>
    {
        readonly UltraToolbarsManager manager;
        readonly List<UltraToolbar> items = new List<UltraToolbar>();
        internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        public int Count { get { return items.Count; } }
        public UltraToolbar this[int index] { get { return items[index]; } }
        public UltraToolbar this[string key] { get { return items.Find(t => t.Key == key) ?? throw new ArgumentException("No toolbar with key '" + key + "'."); } }
        public void Add(UltraToolbar toolbar) { toolbar.Manager = manager; items.Add(toolbar); manager.ToolsChanged(); }
        public void AddRange(UltraToolbar[] toolbars) { foreach (var t in toolbars) Add(t); }
        public void Remove(UltraToolbar toolbar) { if (items.Remove(toolbar)) { toolbar.Manager = null; manager.ToolsChanged(); } }
        public IEnumerator<UltraToolbar> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>
    /// AllowCustomize, AllowHiding and FillEntireRow are stored but nothing reads them here; only
    /// ToolDisplayStyle and ToolSpacing shape the strips.
    /// </summary>
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public int ToolSpacing { get; set; }
    }

    public class MenuSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>A host for the toolbars docked at one side; its height follows the toolbars.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        UltraToolbarsManager manager;
        DockedPosition position;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                // Floating maps to no dock style, and Rebuild places a toolbar only in a dock area
                // of the same position, so a Floating toolbar shows only if such an area exists.
                // Infragistics shows floating toolbars in a window of their own.
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
                    : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.None;
                manager?.ToolsChanged();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager?.DockAreas.Remove(this); manager = value; manager?.DockAreas.Add(this); manager?.ToolsChanged(); }
        }
    }

    /// <summary>
    /// Shows its toolbars as ToolStrips in its dock areas and raises ToolClick with the clicked tool instance.
    /// The strips are rebuilt after every change (deferred to the message loop once a dock area is shown).
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        bool initializing, rebuildPending, enabled = true, disposed;
        Size imageSizeSmall = new Size(16, 16);
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
        readonly List<ToolStrip> strips = new List<ToolStrip>();

        public UltraToolbarsManager() { Tools = new RootToolsCollection(this); Toolbars = new ToolbarsCollection(this); }
        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }

        public RootToolsCollection Tools { get; }
        public ToolbarsCollection Toolbars { get; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public MenuSettings MenuSettings { get; } = new MenuSettings();
        public Control DockWithinContainer { get; set; }
        public int DesignerFlags { get; set; }
        public bool LockToolbars { get; set; }
        /// <summary>
        /// RuntimeCustomizationOptions and ShowFullMenusDelay are stored and ignored. There is no
        /// customizing at run time here, and menus show every visible tool at once.
        /// </summary>
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public Size ImageSizeSmall { get { return imageSizeSmall; } set { imageSizeSmall = value; ToolsChanged(); } }

        /// <summary>False disables every tool; no ToolClick is raised then.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; foreach (var s in strips) s.Enabled = value; }
        }

        public event ToolClickEventHandler ToolClick;
        protected virtual void OnToolClick(ToolClickEventArgs e) { ToolClick?.Invoke(this, e); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ToolsChanged(); }

        internal void ToolsChanged()
        {
            if (initializing || disposed) return;
            var shown = DockAreas.FirstOrDefault(a => a.IsHandleCreated && !a.IsDisposed);
            if (shown == null) { Rebuild(); return; }
            if (rebuildPending) return;
            rebuildPending = true;
            shown.BeginInvoke(new Action(Rebuild));
        }

        void Rebuild()
        {
            rebuildPending = false;
            if (disposed) return;
            foreach (var s in strips) s.Parent?.Controls.Remove(s);
            strips.Clear();
            foreach (var area in DockAreas)
            {
                area.SuspendLayout();
                var side = area.DockedPosition;
                bool vertical = side == DockedPosition.Left || side == DockedPosition.Right;
                foreach (var toolbar in Toolbars.Where(t => t.DockedPosition == side).Reverse())
                {
                    // With LockToolbars false the strip shows a grip, but a ToolStrip in a plain
                    // Panel cannot be dragged by it. Infragistics lets unlocked toolbars be moved.
                    var strip = new ToolStrip
                    {
                        GripStyle = LockToolbars ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible,
                        ImageScalingSize = imageSizeSmall, Enabled = enabled, Text = toolbar.Text,
                        Dock = vertical ? DockStyle.Left : DockStyle.Top,
                        LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow,
                    };
                    AddItems(strip.Items, toolbar.Tools, false);
                    strips.Add(strip);
                    area.Controls.Add(strip);
                }
                int extent = area.Controls.OfType<ToolStrip>().Sum(s => vertical ? s.PreferredSize.Width : s.PreferredSize.Height);
                if (vertical) area.Width = extent; else area.Height = extent;
                area.ResumeLayout(true);
            }
        }

        void AddItems(ToolStripItemCollection items, ToolsCollectionBase tools, bool inMenu)
        {
            foreach (var tool in tools.ToList())
            {
                var shared = tool.SharedProps;
                if (!shared.Visible) continue;
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                ToolStripItem item;
                if (tool is PopupMenuTool menu)
                {
                    var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    AddItems(dropDown.DropDownItems, menu.Tools, true);
                    item = dropDown;
                }
                else
                {
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    var clicked = tool;
                    item.Click += (s, e) => { if (enabled && clicked.SharedProps.Enabled) OnToolClick(new ToolClickEventArgs(clicked)); };
                }
                item.Text = shared.Caption ?? tool.Key;
                // Only the small appearance's Image reaches the item; its colours, alignment and
                // other settings are dropped, whereas Infragistics applies them to the tool.
                item.Image = shared.AppearancesSmall.Appearance.Image as Image;
                item.Enabled = shared.Enabled;
                item.Tag = tool;
                item.DisplayStyle = ToolbarSettings.ToolDisplayStyle == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text
                    : ToolbarSettings.ToolDisplayStyle == ToolDisplayStyle.ImageOnlyOnToolbars && !inMenu ? ToolStripItemDisplayStyle.Image
                    : ToolStripItemDisplayStyle.ImageAndText;
                if (!inMenu && ToolbarSettings.ToolSpacing > 0) item.Margin = new System.Windows.Forms.Padding(ToolbarSettings.ToolSpacing / 2, 1, ToolbarSettings.ToolSpacing / 2, 2);
                items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            disposed = true;
            base.Dispose(disposing);
        }
    }
}
