// Stand-in for the Infragistics WinForms controls that the host client ships with. Plain WinForms
// subclasses that carry the members the designers and ProcedureForm set, written from those callers:
// the toolbars manager builds a menu strip and tool strips from its tools, the status bar shows its
// panels, and a dock area that groups several panes as tabs lets the user switch them by caption.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { None, Append }
    public enum UIElementBorderStyle { Default, None, Rounded1 }

    public class Appearance
    {
        public object Image { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat }
}

namespace Infragistics.Win.UltraWinDock
{
    using Infragistics.Win.UltraWinTabs;

    public enum DockedLocation { DockedTop, DockedBottom }
    public enum ChildPaneStyle { TabGroup }
    public enum Location { Top, Bottom }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
        public Location TabLocation { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public abstract class DockablePaneBase
    {
        public PaneSettings Settings { get; } = new PaneSettings();
        public Size Size { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public PaneSettings Settings { get; } = new PaneSettings();
        public Size Size { get; set; }
        public Size UnfilledSize { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        TabControl tabs;

        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container.Add(this); }

        public PaneSettings DefaultGroupSettings { get; } = new PaneSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool UseDefaultContextMenus { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// A tab group of several panes becomes a tab control in the docking area that holds their
        /// windows, one page a pane, named by the pane's caption.
        /// </summary>
        public void EndInit()
        {
            foreach (var area in DockAreas.Where(a => a.ChildPaneStyle == ChildPaneStyle.TabGroup && a.Panes.Count > 1))
            {
                var panes = area.Panes.OfType<DockableControlPane>().ToList();
                Control dockingArea = panes[0].Control.Parent.Parent;
                tabs = new TabControl { Dock = DockStyle.Fill, Alignment = DefaultGroupSettings.TabLocation == Location.Bottom ? TabAlignment.Bottom : TabAlignment.Top };
                foreach (var pane in panes)
                {
                    var page = new TabPage(pane.Text ?? pane.Key) { Name = pane.Key };
                    dockingArea.Controls.Remove(pane.Control.Parent);
                    page.Controls.Add(pane.Control);
                    tabs.TabPages.Add(page);
                }
                dockingArea.Controls.Add(tabs);
            }
        }

        internal void Activate(string key)
        {
            if (tabs != null && tabs.TabPages.ContainsKey(key))
                tabs.SelectedTab = tabs.TabPages[key];
        }
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Panel
    {
        public AutoHideControl() { Size = Size.Empty; }
        public UltraDockManager Owner { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction { Default, SortMulti }
    public enum ViewStyle { SingleBand }
    public enum ViewStyleBand { Horizontal }
    public enum UpdateMode { OnUpdate }
    public enum UltraComboStyle { DropDownList }

    public class BeforeRowInsertEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);

    public class BeforeRowsDeletedEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
    }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; }
        public string Key { get; }
        public ColumnHeader Header { get; } = new ColumnHeader();
        public bool Hidden { get; set; }
        public int Width { get; set; }
    }

    public class ColumnsCollection : List<UltraGridColumn>
    {
        public void AddRange(object[] columns) { AddRange(columns.Cast<UltraGridColumn>()); }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex) { Key = key; }
        public string Key { get; }
        public bool ColHeadersVisible { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle { get; set; }
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Adjustable, Spring }
    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };

        public string Key { get; set; }
        public string Text { get { return Label.Text; } set { Label.Text = value; } }
        public PanelSizingMode SizingMode { get; set; }

        PanelStyle style;
        public PanelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Label.Text = value == PanelStyle.Date ? DateTime.Now.ToShortDateString() : DateTime.Now.ToShortTimeString();
            }
        }
    }

    public class StatusPanelsCollection : List<UltraStatusPanel>
    {
        readonly StatusStrip strip;
        internal StatusPanelsCollection(StatusStrip strip) { this.strip = strip; }

        public new void AddRange(IEnumerable<UltraStatusPanel> panels)
        {
            foreach (var panel in panels)
            {
                Add(panel);
                panel.Label.Spring = panel.SizingMode == PanelSizingMode.Spring && panel.Style == PanelStyle.Text;
                strip.Items.Add(panel.Label);
            }
        }

        public UltraStatusPanel this[string key] { get { return Find(p => p.Key == key); } }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new StatusPanelsCollection(this); }
        public StatusPanelsCollection Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle { Standard, Segmented }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars }
    public enum DockedPosition { Left, Right, Top, Bottom }

    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>
    /// The properties every placement of a tool shares; changing one updates the menu and
    /// toolbar items that show the tool.
    /// </summary>
    public class SharedProps
    {
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        string caption;
        bool visible = true, enabled = true;

        public string Caption { get { return caption; } set { caption = value; Items.ForEach(i => i.Text = value); } }
        public bool Visible { get { return visible; } set { visible = value; Items.ForEach(i => i.Visible = value); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Items.ForEach(i => i.Enabled = value); } }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public SharedProps SharedProps { get { return SharedPropsInternal; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ToolsCollection : List<ToolBase>
    {
        public ToolBase this[string key]
        {
            get { return Find(t => t.Key == key) ?? throw new KeyNotFoundException(key); }
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public bool Visible { get; set; } = true;
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        internal UltraToolbarsDockArea TopArea;

        public UltraToolbarsManager(IContainer container) { container.Add(this); }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public ToolsCollection Tools { get; } = new ToolsCollection();

        public event EventHandler<ToolClickEventArgs> ToolClick;

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }

        /// <summary>
        /// Lays the visible toolbars out in the top dock area: a toolbar of menus as a menu strip,
        /// any other as a tool strip. Every placement shows the manager's tool of its key.
        /// </summary>
        internal void Rebuild()
        {
            if (TopArea == null)
                return;
            Tools.ForEach(t => t.SharedProps.Items.Clear());
            TopArea.Controls.Clear();
            foreach (var toolbar in Toolbars.Where(t => t.Visible).Reverse())
            {
                bool menuBar = toolbar.NonInheritedTools.All(t => t is PopupMenuTool);
                ToolStrip strip = menuBar ? new MenuStrip() : new ToolStrip();
                strip.Text = toolbar.Text;
                strip.Dock = DockStyle.Top;
                foreach (var tool in toolbar.NonInheritedTools)
                    strip.Items.Add(Item(tool, menuBar));
                TopArea.Controls.Add(strip);
            }
        }

        ToolStripItem Item(ToolBase placement, bool inMenu)
        {
            ToolBase tool = Tools.Find(t => t.Key == placement.Key) ?? placement;
            ToolStripItem item;
            if (tool is PopupMenuTool menu)
            {
                var dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (var child in menu.Tools)
                    dropDown.DropDownItems.Add(Item(child, true));
                item = dropDown;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
            }
            item.Name = tool.Key;
            item.Text = tool.SharedProps.Caption ?? tool.Key;
            item.Visible = tool.SharedProps.Visible;
            item.Enabled = tool.SharedProps.Enabled;
            tool.SharedProps.Items.Add(item);
            return item;
        }
    }

    public class UltraToolbarsDockArea : Panel
    {
        DockedPosition position;
        UltraToolbarsManager manager;

        public DockedPosition DockedPosition
        {
            get { return position; }
            set
            {
                position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager = value;
                if (position == DockedPosition.Top)
                    manager.TopArea = this;
            }
        }
    }
}
