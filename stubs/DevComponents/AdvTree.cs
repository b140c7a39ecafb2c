// Stand-in for the DevComponents UI control suite (namespace DevComponents.AdvTree), written for
// this project on Windows Forms: a tree with columns. Each node has cells (cell 0 is the node's
// own text) shown under the column headers; expand/collapse, single and multi selection,
// in-place cell editing with a text box, node drag start and a node context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eExpandButtonType { Rectangle, Triangle }

    public enum eNodeExpandVisibility { Auto, Visible, Hidden }

    public enum eTreeAction { Mouse, Keyboard }

    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText)
        {
            this.Cell = cell;
            this.Action = action;
            this.NewText = newText;
        }

        public Cell Cell { get; }
        public eTreeAction Action { get; }
        public string NewText { get; set; }
        public bool Cancel { get; set; }
    }

    public class TreeNodeMouseEventArgs : EventArgs
    {
        public TreeNodeMouseEventArgs(Node node)
        {
            this.Node = node;
        }

        public Node Node { get; }
        public bool Cancel { get; set; }
    }

    public class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(Node node)
        {
            this.Node = node;
        }

        public Node Node { get; }
    }

    public class Cell
    {
        private string text = string.Empty;

        public Cell()
        {
        }

        public Cell(string text)
        {
            this.text = text ?? string.Empty;
        }

        public Node Parent { get; internal set; }
        public object Tag { get; set; }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value ?? string.Empty;
                this.Parent?.Changed();
            }
        }
    }

    public class CellCollection : CollectionBase
    {
        private readonly Node owner;

        internal CellCollection(Node owner)
        {
            this.owner = owner;
        }

        public Cell this[int index] => (Cell)this.List[index];

        public void Add(Cell c)
        {
            this.List.Add(c);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Cell)value).Parent = this.owner;
            this.owner.Changed();
        }
    }

    public class ColumnWidth
    {
        public int Absolute { get; set; } = 100;
    }

    public class ColumnHeader : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public int DisplayIndex { get; set; }
        public bool Editable { get; set; } = true;
        public ColumnWidth Width { get; } = new ColumnWidth();
        public IComparer SortComparer { get; set; }
        public IComparer SortComparerReverse { get; set; }
    }

    public class ColumnHeaderCollection : CollectionBase
    {
        internal ColumnHeader this[int index] => (ColumnHeader)this.List[index];

        public ColumnHeader this[string name]
        {
            get
            {
                foreach (ColumnHeader c in this.List)
                {
                    if (c.Name == name)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public void Add(ColumnHeader c)
        {
            this.List.Add(c);
        }
    }

    public class NodeConnector : Component
    {
        /// <summary>
        /// The stub never draws connector lines between nodes, so this color has no effect.
        /// DevComponents draws such lines between parent and child nodes.
        /// </summary>
        public Color LineColor { get; set; }
    }

    /// <summary>A node; cell 0 holds its text and tag, further cells show under further columns.</summary>
    public class Node : Component
    {
        private bool expanded;
        private Image image;
        private Image imageExpanded;
        internal AdvTree RootTree;

        public Node()
        {
            this.Cells = new CellCollection(this);
            this.Cells.Add(new Cell());
            this.Nodes = new NodeCollection(this, null, true);
        }

        public CellCollection Cells { get; }
        public NodeCollection Nodes { get; }
        public Node Parent { get; internal set; }
        public object ContextMenu { get; set; }
        public bool Editable { get; set; } = true;
        public eNodeExpandVisibility ExpandVisibility { get; set; }
        public Cell SelectedCell { get; set; }
        internal bool Expanded => this.expanded;

        public string Text
        {
            get { return this.Cells[0].Text; }
            set { this.Cells[0].Text = value; }
        }

        /// <summary>The node's tag is kept by its main cell, so an edited cell carries it too.</summary>
        public object Tag
        {
            get { return this.Cells[0].Tag; }
            set { this.Cells[0].Tag = value; }
        }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.Changed(); }
        }

        public Image ImageExpanded
        {
            get { return this.imageExpanded; }
            set { this.imageExpanded = value; this.Changed(); }
        }

        public string FullPathName
        {
            get
            {
                AdvTree tree = this.TreeControl;
                string separator = tree != null && !string.IsNullOrEmpty(tree.PathSeparator) ? tree.PathSeparator : "/";
                return this.Parent == null ? this.Text : this.Parent.FullPathName + separator + this.Text;
            }
        }

        internal AdvTree TreeControl => this.Parent != null ? this.Parent.TreeControl : this.RootTree;

        internal int Level => this.Parent == null ? 0 : this.Parent.Level + 1;

        public void Expand()
        {
            this.expanded = true;
            this.Changed();
        }

        internal void Collapse()
        {
            this.expanded = false;
            this.Changed();
        }

        internal void Changed()
        {
            this.TreeControl?.Changed();
        }
    }

    /// <summary>Child nodes of a node or tree; the tree's SelectedNodes is one too (then it does not own them).</summary>
    public class NodeCollection : CollectionBase
    {
        private readonly Node ownerNode;
        private readonly AdvTree ownerTree;
        private readonly bool owns;

        internal NodeCollection(Node ownerNode, AdvTree ownerTree, bool owns)
        {
            this.ownerNode = ownerNode;
            this.ownerTree = ownerTree;
            this.owns = owns;
        }

        public Node this[int index] => (Node)this.List[index];

        public void Add(Node n)
        {
            this.List.Add(n);
        }

        public void Insert(int i, Node n)
        {
            this.List.Insert(i, n);
        }

        internal bool Has(Node n) => this.InnerList.Contains(n);

        internal ArrayList Inner => this.InnerList;

        private AdvTree Tree => this.ownerTree ?? this.ownerNode?.TreeControl;

        protected override void OnInsertComplete(int index, object value)
        {
            if (this.owns)
            {
                Node n = (Node)value;
                n.Parent = this.ownerNode;
                n.RootTree = this.ownerNode == null ? this.ownerTree : null;
            }
            this.Tree?.Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            AdvTree tree = this.Tree;
            if (this.owns)
            {
                Node n = (Node)value;
                n.Parent = null;
                n.RootTree = null;
            }
            tree?.Changed();
        }

        protected override void OnClear()
        {
            if (this.owns)
            {
                AdvTree tree = this.Tree;
                foreach (Node n in this.InnerList)
                {
                    n.Parent = null;
                    n.RootTree = null;
                }
                tree?.Changed();
            }
        }

        protected override void OnClearComplete()
        {
            this.Tree?.Changed();
        }
    }

    public class ElementStyleCollection : CollectionBase
    {
        public void Add(ElementStyle s)
        {
            this.List.Add(s);
        }
    }

    /// <summary>The tree control: drawn by itself, with scroll bars and a text box for editing.</summary>
    public class AdvTree : Control, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; nothing waits for them.
        public void BeginInit() { }

        public void EndInit() { }

        private const int Indent = 16;
        private readonly VScrollBar vbar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly HScrollBar hbar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
        private readonly List<Node> rows = new List<Node>();
        private bool rowsDirty = true;
        private int updateCount;
        private Node focusNode;
        private Node anchorNode;
        private Node downNode;
        private Point downPoint;
        private bool dragStarted;
        private bool selectOnUp;
        private int sortColumn = -1;
        private bool sortAscending;
        private TextBox editBox;
        private Cell editCell;
        private eTreeAction editAction;

        public AdvTree()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            this.BackColor = SystemColors.Window;
            this.Nodes = new NodeCollection(null, this, true);
            this.SelectedNodes = new NodeCollection(null, this, false);
            this.vbar.Scroll += (s, e) => this.Invalidate();
            this.hbar.Scroll += (s, e) => this.Invalidate();
            this.Controls.Add(this.vbar);
            this.Controls.Add(this.hbar);
        }

        public event CellEditEventHandler BeforeCellEdit;
        public event CellEditEventHandler AfterCellEdit;
        public event CellEditEventHandler AfterCellEditComplete;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event EventHandler NodeDragStart;

        public NodeCollection Nodes { get; }
        public NodeCollection SelectedNodes { get; }
        public ColumnHeaderCollection Columns { get; } = new ColumnHeaderCollection();
        /// <summary>
        /// The stub paints with the control's Font, ForeColor and system colors only, so Styles,
        /// BackgroundStyle and NodeStyle have no effect on drawing. DevComponents applies these
        /// element styles to the background and nodes.
        /// </summary>
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public bool CellEdit { get; set; }
        public bool MultiSelect { get; set; }
        /// <summary>
        /// In this stub a drag only raises NodeDragStart once it passes the system drag size, and
        /// no node is moved. DevComponents itself moves the dragged nodes to the drop place in the
        /// tree when drag and drop is enabled.
        /// </summary>
        public bool DragDropEnabled { get; set; } = true;
        public bool DragDropNodeCopyEnabled { get; set; }
        /// <summary>
        /// The stub keeps this value but always draws triangle expanders. DevComponents draws a box
        /// with a plus or minus sign when it is Rectangle.
        /// </summary>
        public eExpandButtonType ExpandButtonType { get; set; }
        /// <summary>
        /// The stub stores this and draws no lines between columns. DevComponents draws grid lines
        /// between the columns when it is true.
        /// </summary>
        public bool GridColumnLines { get; set; }
        /// <summary>
        /// Only stored here: the stub never highlights the node under the mouse. DevComponents does
        /// that when hot tracking is on.
        /// </summary>
        public bool HotTracking { get; set; }
        public string LicenseKey { get; set; }
        public int NodeSpacing { get; set; }
        public string PathSeparator { get; set; } = "\\";

        public Node SelectedNode
        {
            get
            {
                if (this.SelectedNodes.Count == 0)
                {
                    return null;
                }
                return this.focusNode != null && this.SelectedNodes.Has(this.focusNode) ? this.focusNode : this.SelectedNodes[0];
            }
            set
            {
                this.SelectedNodes.Clear();
                this.focusNode = this.anchorNode = value;
                if (value != null)
                {
                    this.SelectedNodes.Add(value);
                    this.EnsureVisible(value);
                }
            }
        }

        /// <summary>Index of the selected node among the rows shown (-1 when none).</summary>
        public int SelectedIndex
        {
            get { return this.SelectedNode == null ? -1 : this.Rows.IndexOf(this.SelectedNode); }
            set { this.SelectedNode = value >= 0 && value < this.Rows.Count ? this.Rows[value] : null; }
        }

        private int RowHeight => Math.Max(18, this.Font.Height + 4) + this.NodeSpacing;

        private int HeaderHeight => this.Columns.Count > 0 ? this.Font.Height + 8 : 0;

        private List<Node> Rows
        {
            get
            {
                if (this.rowsDirty)
                {
                    this.rows.Clear();
                    this.AddRows(this.Nodes);
                    this.rowsDirty = false;
                }
                return this.rows;
            }
        }

        public void BeginUpdate()
        {
            this.updateCount++;
        }

        public void EndUpdate()
        {
            if (this.updateCount > 0 && --this.updateCount == 0)
            {
                this.Changed();
            }
        }

        public Node GetNodeAt(Point p)
        {
            if (p.Y < this.HeaderHeight)
            {
                return null;
            }
            int index = this.TopRow + (p.Y - this.HeaderHeight) / this.RowHeight;
            return index >= 0 && index < this.Rows.Count ? this.Rows[index] : null;
        }

        internal void Changed()
        {
            this.rowsDirty = true;
            for (int i = this.SelectedNodes.Count - 1; i >= 0; i--)
            {
                if (this.SelectedNodes[i].TreeControl != this)
                {
                    this.SelectedNodes.Inner.RemoveAt(i);
                }
            }
            if (this.updateCount == 0 && this.IsHandleCreated)
            {
                this.Invalidate();
            }
        }

        private void AddRows(NodeCollection nodes)
        {
            foreach (Node n in nodes)
            {
                this.rows.Add(n);
                if (n.Expanded)
                {
                    this.AddRows(n.Nodes);
                }
            }
        }

        private int TopRow => this.vbar.Visible ? this.vbar.Value : 0;

        private int VisibleRowCount => Math.Max(1, (this.ClientSize.Height - this.HeaderHeight - (this.hbar.Visible ? this.hbar.Height : 0)) / this.RowHeight);

        private void EnsureVisible(Node node)
        {
            for (Node p = node.Parent; p != null; p = p.Parent)
            {
                if (!p.Expanded)
                {
                    p.Expand();
                }
            }
            int index = this.Rows.IndexOf(node);
            if (index >= 0 && this.vbar.Visible)
            {
                if (index < this.vbar.Value)
                {
                    this.vbar.Value = index;
                }
                else if (index >= this.vbar.Value + this.VisibleRowCount)
                {
                    this.vbar.Value = Math.Min(this.vbar.Maximum, index - this.VisibleRowCount + 1);
                }
            }
            this.Changed();
        }

        private int[] ColumnWidths()
        {
            if (this.Columns.Count == 0)
            {
                int w = this.ClientSize.Width - (this.vbar.Visible ? this.vbar.Width : 0);
                using (Graphics g = this.CreateGraphics())
                {
                    foreach (Node n in this.Rows)
                    {
                        w = Math.Max(w, this.TextLeft(n) + TextRenderer.MeasureText(g, n.Text, this.Font).Width + 4);
                    }
                }
                return new[] { w };
            }
            int[] widths = new int[this.Columns.Count];
            for (int i = 0; i < widths.Length; i++)
            {
                widths[i] = this.Columns[i].Width.Absolute;
            }
            return widths;
        }

        private int TextLeft(Node n) => 2 + n.Level * Indent + Indent + (n.Image != null ? 18 : 0);

        private bool HasExpander(Node n) => n.Nodes.Count > 0 || n.ExpandVisibility == eNodeExpandVisibility.Visible;

        private void UpdateScrollBars(int totalWidth)
        {
            int rowsShown = (this.ClientSize.Height - this.HeaderHeight) / this.RowHeight;
            bool needV = this.Rows.Count > rowsShown;
            int width = this.ClientSize.Width - (needV ? this.vbar.Width : 0);
            bool needH = totalWidth > width;
            if (needH && !needV && this.Rows.Count > (this.ClientSize.Height - this.HeaderHeight - this.hbar.Height) / this.RowHeight)
            {
                needV = true;
            }
            if (this.vbar.Visible != needV)
            {
                this.vbar.Visible = needV;
            }
            if (this.hbar.Visible != needH)
            {
                this.hbar.Visible = needH;
            }
            if (needV)
            {
                this.vbar.Maximum = Math.Max(0, this.Rows.Count - 1);
                this.vbar.LargeChange = this.VisibleRowCount;
                this.vbar.Value = Math.Max(0, Math.Min(this.vbar.Value, this.Rows.Count - this.VisibleRowCount));
            }
            if (needH)
            {
                this.hbar.Maximum = totalWidth;
                this.hbar.LargeChange = Math.Max(1, this.ClientSize.Width - (needV ? this.vbar.Width : 0));
                this.hbar.Value = Math.Min(this.hbar.Value, Math.Max(0, totalWidth - this.hbar.LargeChange));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int[] widths = this.ColumnWidths();
            int total = 0;
            foreach (int w in widths)
            {
                total += w;
            }
            this.UpdateScrollBars(total);
            int left = this.hbar.Visible ? -this.hbar.Value : 0;
            int rowH = this.RowHeight;
            int header = this.HeaderHeight;
            int fullWidth = Math.Max(total, this.ClientSize.Width);

            int y = header;
            List<Node> list = this.Rows;
            for (int i = this.TopRow; i < list.Count && y < this.ClientSize.Height; i++, y += rowH)
            {
                Node n = list[i];
                bool selected = this.SelectedNodes.Has(n);
                Color fore = this.ForeColor;
                if (selected)
                {
                    using (Brush b = new SolidBrush(this.Focused || this.editBox != null ? SystemColors.Highlight : SystemColors.ControlLight))
                    {
                        g.FillRectangle(b, left, y, fullWidth, rowH);
                    }
                    fore = this.Focused ? SystemColors.HighlightText : this.ForeColor;
                }
                int x = left + 2 + n.Level * Indent;
                if (this.HasExpander(n))
                {
                    Point[] tri = n.Expanded
                        ? new[] { new Point(x + 3, y + rowH / 2 - 2), new Point(x + 11, y + rowH / 2 - 2), new Point(x + 7, y + rowH / 2 + 3) }
                        : new[] { new Point(x + 5, y + rowH / 2 - 4), new Point(x + 10, y + rowH / 2), new Point(x + 5, y + rowH / 2 + 4) };
                    using (Brush b = new SolidBrush(Color.DimGray))
                    {
                        g.FillPolygon(b, tri);
                    }
                }
                x += Indent;
                Image img = n.Expanded && n.ImageExpanded != null ? n.ImageExpanded : n.Image;
                if (img != null)
                {
                    g.DrawImage(img, new Rectangle(x, y + (rowH - 16) / 2, 16, 16));
                    x += 18;
                }
                int colLeft = left;
                for (int c = 0; c < widths.Length; c++)
                {
                    int textX = c == 0 ? x : colLeft + 4;
                    if (c < n.Cells.Count && (this.editBox == null || this.editCell != n.Cells[c]))
                    {
                        Rectangle r = new Rectangle(textX, y, Math.Max(0, colLeft + widths[c] - textX - 2), rowH);
                        TextRenderer.DrawText(g, n.Cells[c].Text, this.Font, r, fore,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
                    }
                    colLeft += widths[c];
                }
            }

            if (header > 0)
            {
                int colLeft = left;
                for (int c = 0; c < widths.Length; c++)
                {
                    Rectangle r = new Rectangle(colLeft, 0, widths[c], header);
                    ControlPaint.DrawButton(g, r, ButtonState.Flat);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    string text = this.Columns[c].Text + (c == this.sortColumn ? (this.sortAscending ? " \u25B2" : " \u25BC") : string.Empty);
                    TextRenderer.DrawText(g, text, this.Font, Rectangle.Inflate(r, -4, 0), SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                    colLeft += widths[c];
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.vbar.Visible)
            {
                int v = this.vbar.Value - Math.Sign(e.Delta) * 3;
                this.vbar.Value = Math.Max(0, Math.Min(v, this.vbar.Maximum - this.vbar.LargeChange + 1));
                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.EndEdit(true);
            this.Focus();
            base.OnMouseDown(e);
            this.downNode = null;
            this.dragStarted = false;
            this.selectOnUp = false;
            if (e.Y < this.HeaderHeight)
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.SortByColumnAt(e.X);
                }
                return;
            }
            Node node = this.GetNodeAt(e.Location);
            if (node == null)
            {
                return;
            }
            int expanderX = (this.hbar.Visible ? -this.hbar.Value : 0) + 2 + node.Level * Indent;
            if (e.Button == MouseButtons.Left && this.HasExpander(node) && e.X >= expanderX && e.X < expanderX + Indent)
            {
                if (node.Expanded)
                {
                    node.Collapse();
                }
                else
                {
                    node.Expand();
                }
                return;
            }
            bool ctrl = (Control.ModifierKeys & Keys.Control) != 0;
            bool shift = (Control.ModifierKeys & Keys.Shift) != 0;
            if (e.Button == MouseButtons.Left && this.MultiSelect && ctrl)
            {
                if (this.SelectedNodes.Has(node))
                {
                    this.SelectedNodes.Inner.Remove(node);
                }
                else
                {
                    this.SelectedNodes.Add(node);
                }
                this.focusNode = this.anchorNode = node;
            }
            else if (e.Button == MouseButtons.Left && this.MultiSelect && shift && this.anchorNode != null && this.Rows.Contains(this.anchorNode))
            {
                int a = this.Rows.IndexOf(this.anchorNode);
                int b = this.Rows.IndexOf(node);
                this.SelectedNodes.Clear();
                for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++)
                {
                    this.SelectedNodes.Add(this.Rows[i]);
                }
                this.focusNode = node;
            }
            else if (this.SelectedNodes.Has(node) && this.SelectedNodes.Count > 1)
            {
                // A press on a node of a multi selection keeps it, so the whole selection can be
                // dragged or get the context menu; a plain click selects the node alone on release.
                this.focusNode = node;
                this.selectOnUp = e.Button == MouseButtons.Left;
            }
            else
            {
                this.SelectedNode = node;
            }
            this.downNode = node;
            this.downPoint = e.Location;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.downNode != null && !this.dragStarted && e.Button == MouseButtons.Left && this.DragDropEnabled)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - this.downPoint.X) > drag.Width || Math.Abs(e.Y - this.downPoint.Y) > drag.Height)
                {
                    this.dragStarted = true;
                    this.selectOnUp = false;
                    this.NodeDragStart?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Node node = this.downNode;
            this.downNode = null;
            if (node != null && !this.dragStarted && node == this.GetNodeAt(e.Location))
            {
                if (this.selectOnUp)
                {
                    this.SelectedNode = node;
                }
                this.NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(node));
                if (e.Button == MouseButtons.Right && node.ContextMenu is ContextMenuStrip menu)
                {
                    menu.Show(this, e.Location);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Node node = this.GetNodeAt(e.Location);
            if (node != null && e.Button == MouseButtons.Left)
            {
                int expanderX = (this.hbar.Visible ? -this.hbar.Value : 0) + 2 + node.Level * Indent;
                if (e.X >= expanderX + Indent && this.HasExpander(node))
                {
                    if (node.Expanded)
                    {
                        node.Collapse();
                    }
                    else
                    {
                        node.Expand();
                    }
                }
                this.NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(node));
            }
        }

        private void SortByColumnAt(int x)
        {
            int colLeft = this.hbar.Visible ? -this.hbar.Value : 0;
            int[] widths = this.ColumnWidths();
            for (int c = 0; c < widths.Length; c++)
            {
                if (x >= colLeft && x < colLeft + widths[c])
                {
                    this.sortAscending = this.sortColumn != c || !this.sortAscending;
                    this.sortColumn = c;
                    ColumnHeader col = this.Columns[c];
                    IComparer comparer = this.sortAscending ? col.SortComparer : col.SortComparerReverse;
                    if (comparer == null)
                    {
                        comparer = new CellTextComparer(c, this.sortAscending);
                    }
                    this.Sort(this.Nodes, comparer);
                    this.Changed();
                    return;
                }
                colLeft += widths[c];
            }
        }

        private void Sort(NodeCollection nodes, IComparer comparer)
        {
            nodes.Inner.Sort(comparer);
            foreach (Node n in nodes)
            {
                this.Sort(n.Nodes, comparer);
            }
        }

        private sealed class CellTextComparer : IComparer
        {
            private readonly int column;
            private readonly bool ascending;

            public CellTextComparer(int column, bool ascending)
            {
                this.column = column;
                this.ascending = ascending;
            }

            public int Compare(object x, object y)
            {
                Node a = (Node)x;
                Node b = (Node)y;
                string ta = this.column < a.Cells.Count ? a.Cells[this.column].Text : string.Empty;
                string tb = this.column < b.Cells.Count ? b.Cells[this.column].Text : string.Empty;
                int r = string.Compare(ta, tb, StringComparison.CurrentCultureIgnoreCase);
                return this.ascending ? r : -r;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            Node node = this.SelectedNode;
            int index = node == null ? -1 : this.Rows.IndexOf(node);
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (index > 0)
                    {
                        this.SelectedNode = this.Rows[index - 1];
                    }
                    break;
                case Keys.Down:
                    if (index < this.Rows.Count - 1)
                    {
                        this.SelectedNode = this.Rows[index + 1];
                    }
                    break;
                case Keys.Home:
                    this.SelectedIndex = 0;
                    break;
                case Keys.End:
                    this.SelectedIndex = this.Rows.Count - 1;
                    break;
                case Keys.Left:
                    if (node != null && node.Expanded)
                    {
                        node.Collapse();
                    }
                    else if (node?.Parent != null)
                    {
                        this.SelectedNode = node.Parent;
                    }
                    break;
                case Keys.Right:
                    if (node != null && this.HasExpander(node))
                    {
                        node.Expand();
                    }
                    break;
                case Keys.F2:
                    this.BeginEdit(node, eTreeAction.Keyboard);
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        private void BeginEdit(Node node, eTreeAction action)
        {
            // The stub edits only cell 0 and checks only column 0's Editable flag. DevComponents
            // can also edit the cells under further columns.
            if (!this.CellEdit || node == null || !node.Editable || (this.Columns.Count > 0 && !this.Columns[0].Editable))
            {
                return;
            }
            Cell cell = node.Cells[0];
            CellEditEventArgs before = new CellEditEventArgs(cell, action, cell.Text);
            this.BeforeCellEdit?.Invoke(this, before);
            if (before.Cancel)
            {
                return;
            }
            this.EnsureVisible(node);
            int row = this.Rows.IndexOf(node) - this.TopRow;
            int x = (this.hbar.Visible ? -this.hbar.Value : 0) + this.TextLeft(node);
            int width = (this.Columns.Count > 0 ? this.Columns[0].Width.Absolute + (this.hbar.Visible ? -this.hbar.Value : 0) : this.ClientSize.Width) - x;
            this.editCell = cell;
            this.editAction = action;
            this.editBox = new TextBox
            {
                BorderStyle = BorderStyle.FixedSingle,
                Font = this.Font,
                Text = cell.Text,
                Bounds = new Rectangle(x, this.HeaderHeight + row * this.RowHeight, Math.Max(60, width), this.RowHeight),
            };
            this.editBox.KeyDown += (s, a) =>
            {
                if (a.KeyCode == Keys.Enter || a.KeyCode == Keys.Escape)
                {
                    a.Handled = a.SuppressKeyPress = true;
                    this.EndEdit(a.KeyCode == Keys.Enter);
                }
            };
            this.editBox.LostFocus += (s, a) => this.BeginInvoke((MethodInvoker)(() => this.EndEdit(true)));
            this.Controls.Add(this.editBox);
            this.editBox.Focus();
            this.editBox.SelectAll();
            this.Invalidate();
        }

        private void EndEdit(bool commit)
        {
            TextBox box = this.editBox;
            if (box == null)
            {
                return;
            }
            this.editBox = null;
            Cell cell = this.editCell;
            this.editCell = null;
            string text = box.Text;
            this.Controls.Remove(box);
            box.Dispose();
            this.Focus();
            CellEditEventArgs e = new CellEditEventArgs(cell, this.editAction, text) { Cancel = !commit };
            if (commit)
            {
                this.AfterCellEdit?.Invoke(this, e);
            }
            if (!e.Cancel)
            {
                cell.Text = e.NewText;
            }
            this.AfterCellEditComplete?.Invoke(this, e);
            this.Invalidate();
        }
    }
}
