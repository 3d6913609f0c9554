// Stand-in for the third-party control library LidorSystems.IntegralUI: a list view with columns and expandable groups.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Lists {
   /// <summary>
   /// Draws inside its ContentPanel a column header and beneath it one line a row, or, with
   /// ShowGroups, one header line a group followed by the rows of each expanded group.
   /// </summary>
   public class ListView : Control, ISupportInitialize {
      private const int ButtonWidth = 20;
      private readonly ContentArea contentPanel = new ContentArea();
      private readonly VScrollBar scrollBar = new VScrollBar();
      private readonly List<object> lines = new List<object>();
      private ListViewGroup hoverGroup = null;
      private ListViewGroup lastGroup = null;
      private bool showGroups = false;
      private int updateCount = 0;

      public ListView() {
         this.BackColor = SystemColors.Window;
         this.Groups = new ListViewGroupCollection(this);

         this.scrollBar.Dock = DockStyle.Right;
         this.scrollBar.ValueChanged += (sender, e) => this.contentPanel.Invalidate();
         this.contentPanel.Controls.Add(this.scrollBar);

         this.contentPanel.Paint += this.contentPanel_Paint;
         this.contentPanel.Click += (sender, e) => this.OnClick(e);
         this.contentPanel.MouseDown += this.contentPanel_MouseDown;
         this.contentPanel.MouseMove += this.contentPanel_MouseMove;
         this.contentPanel.MouseLeave += (sender, e) => this.contentPanel_MouseMove(sender, new MouseEventArgs(MouseButtons.None, 0, -1, -1, 0));
         this.contentPanel.MouseWheel += (sender, e) => this.ScrollTo(this.scrollBar.Value - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines);
         this.contentPanel.KeyDown += this.contentPanel_KeyDown;
         this.contentPanel.Resize += (sender, e) => this.UpdateLayout();
         this.Controls.Add(this.contentPanel);
      }

      public event ObjectCancelEventHandler BeforeGroupCollapse;

      #region Public Members

      public Panel ContentPanel {
         get { return this.contentPanel; }
      }

      public List<ListViewColumn> Columns { get; } = new List<ListViewColumn>();

      public List<ListViewItem> Items { get; } = new List<ListViewItem>();

      public ListViewGroupCollection Groups { get; private set; }

      public bool ShowGroups {
         get { return this.showGroups; }
         set {
            this.showGroups = value;
            this.UpdateLayout();
         }
      }

      public void SuspendUpdate() {
         this.updateCount++;
      }

      public void ResumeUpdate() {
         if (this.updateCount > 0)
            this.updateCount--;

         this.UpdateLayout();
      }

      /// <summary>
      /// Takes ContentPanel coordinates; returns the group whose header line holds the point, else null.
      /// </summary>
      public ListViewGroup GetGroupAt(int x, int y) {
         int index = y / this.RowHeight - 1 + this.scrollBar.Value;

         if (x < 0 || x >= this.ContentWidth || y < this.RowHeight || index >= this.lines.Count)
            return null;

         return this.lines[index] as ListViewGroup;
      }

      void ISupportInitialize.BeginInit() {
         this.SuspendUpdate();
      }

      void ISupportInitialize.EndInit() {
         this.ResumeUpdate();
      }

      #endregion

      #region Internal Members

      internal void OnBeforeGroupCollapse(ObjectCancelEventArgs e) {
         this.BeforeGroupCollapse?.Invoke(this, e);
      }

      /// <summary>
      /// A line's bounds in ContentPanel coordinates as currently scrolled; empty when it is not laid out.
      /// </summary>
      internal Rectangle GetBounds(object line) {
         int index = this.lines.IndexOf(line);

         return index < 0 ? Rectangle.Empty : this.GetLineBounds(index);
      }

      internal void UpdateLayout() {
         if (this.updateCount > 0)
            return;

         this.lines.Clear();
         if (this.showGroups) {
            foreach (ListViewGroup group in this.Groups) {
               this.lines.Add(group);
               if (group.IsExpanded)
                  this.lines.AddRange(group.Items);
            }
         }
         else
            this.lines.AddRange(this.Items);

         this.scrollBar.Maximum = Math.Max(0, this.lines.Count - 1);
         this.scrollBar.LargeChange = Math.Max(1, this.VisibleRows);
         this.scrollBar.Visible = this.lines.Count > this.VisibleRows;
         this.ScrollTo(this.scrollBar.Value);
         this.contentPanel.Invalidate();
      }

      #endregion

      #region Private Methods

      private int RowHeight {
         get { return this.Font.Height + 6; }
      }

      private int VisibleRows {
         get { return (this.contentPanel.ClientSize.Height - this.RowHeight) / this.RowHeight; }
      }

      private int ContentWidth {
         get { return this.contentPanel.ClientSize.Width - (this.lines.Count > this.VisibleRows ? this.scrollBar.Width : 0); }
      }

      private Rectangle GetLineBounds(int index) {
         return new Rectangle(0, this.RowHeight * (index - this.scrollBar.Value + 1), this.ContentWidth, this.RowHeight);
      }

      private void ScrollTo(int line) {
         this.scrollBar.Value = Math.Max(0, Math.Min(line, this.lines.Count - this.VisibleRows));
      }

      private void Toggle(ListViewGroup group) {
         if (group.IsExpanded)
            group.Collapse();
         else
            group.Expand();
      }

      private void DrawGroup(Graphics graphics, ListViewGroup group, Rectangle bounds) {
         graphics.FillRectangle(SystemBrushes.ControlLight, bounds);
         TextRenderer.DrawText(graphics, group.HeaderText, this.Font, bounds, this.ForeColor, TextFormatFlags.VerticalCenter);

         // The button sits in the rightmost strip of the header line, in the colour of the
         // group's own style, or the list view's default while the group takes its parent's style.
         bool hover = group == this.hoverGroup;
         Color color = group.StyleFromParent ? (hover ? SystemColors.ControlText : SystemColors.ControlDarkDark) : (hover ? group.HoverStyle : group.NormalStyle).ButtonColor;
         if (color.A == 0)
            return;

         Rectangle box = new Rectangle(bounds.Right - ButtonWidth + 4, bounds.Y + bounds.Height / 2 - 5, 10, 10);
         using (Pen pen = new Pen(color)) {
            graphics.DrawRectangle(pen, box);
            graphics.DrawLine(pen, box.Left + 2, box.Top + 5, box.Right - 2, box.Top + 5);
            if (!group.IsExpanded)
               graphics.DrawLine(pen, box.Left + 5, box.Top + 2, box.Left + 5, box.Bottom - 2);
         }
      }

      #endregion

      #region Event Handlers

      protected override void OnGotFocus(EventArgs e) {
         base.OnGotFocus(e);
         this.contentPanel.Focus();
      }

      protected override void OnInvalidated(InvalidateEventArgs e) {
         base.OnInvalidated(e);
         this.contentPanel.Invalidate();
      }

      protected override void OnPaint(PaintEventArgs e) {
         base.OnPaint(e);
         ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
      }

      private void contentPanel_Paint(object sender, PaintEventArgs e) {
         if (this.updateCount > 0)
            return;

         Rectangle cell = new Rectangle(0, 0, 0, this.RowHeight);
         foreach (ListViewColumn column in this.Columns) {
            cell.Width = column.Width;
            ControlPaint.DrawButton(e.Graphics, cell, ButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, column.HeaderText, this.Font, cell, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            cell.X += column.Width;
         }

         e.Graphics.SetClip(new Rectangle(0, this.RowHeight, this.ContentWidth, this.contentPanel.ClientSize.Height));
         for (int i = this.scrollBar.Value; i < this.lines.Count && i <= this.scrollBar.Value + this.VisibleRows; i++) {
            Rectangle bounds = this.GetLineBounds(i);
            ListViewItem item = this.lines[i] as ListViewItem;

            if (item == null) {
               this.DrawGroup(e.Graphics, (ListViewGroup)this.lines[i], bounds);
               continue;
            }

            // Sub-item x is shown in column x.
            cell = new Rectangle(0, bounds.Y, 0, bounds.Height);
            for (int x = 0; x < this.Columns.Count && x < item.SubItems.Count; x++) {
               cell.Width = this.Columns[x].Width;
               TextRenderer.DrawText(e.Graphics, item.SubItems[x].Text, this.Font, cell, this.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
               cell.X += cell.Width;
            }
         }
      }

      /// <summary>
      /// A press on a group's header makes it the group that SPACE toggles; a press on its
      /// button toggles it.
      /// </summary>
      private void contentPanel_MouseDown(object sender, MouseEventArgs e) {
         this.contentPanel.Focus();

         ListViewGroup group = this.GetGroupAt(e.X, e.Y);
         if (group != null) {
            this.lastGroup = group;
            if (e.X >= group.Bounds.Right - ButtonWidth)
               this.Toggle(group);
         }
      }

      private void contentPanel_MouseMove(object sender, MouseEventArgs e) {
         ListViewGroup group = this.GetGroupAt(e.X, e.Y);

         if (group != this.hoverGroup) {
            this.hoverGroup = group;
            this.contentPanel.Invalidate();
         }
      }

      private void contentPanel_KeyDown(object sender, KeyEventArgs e) {
         if (e.KeyCode == Keys.Space && this.lastGroup != null)
            this.Toggle(this.lastGroup);
      }

      #endregion

      private class ContentArea : Panel {
         public ContentArea() {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.Selectable, true);
         }
      }
   }

   public class ListViewColumn {
      public ListViewColumn(string headerText, string footerText) {
         this.HeaderText = headerText;
         this.FooterText = footerText;
      }

      public int Width { get; set; } = 100;

      internal string HeaderText { get; private set; }

      internal string FooterText { get; private set; }
   }

   public class ListViewItem {
      public ListViewItem(string text) {
         this.Text = text;
      }

      public List<ListViewSubItem> SubItems { get; } = new List<ListViewSubItem>();

      internal string Text { get; private set; }
   }

   public class ListViewSubItem {
      public ListViewSubItem(string text) {
         this.Text = text;
      }

      internal string Text { get; private set; }
   }

   /// <summary>
   /// Joins each group added to it to the list view, which lays the group out and hears of its collapse.
   /// </summary>
   public class ListViewGroupCollection : Collection<ListViewGroup> {
      private readonly ListView owner;

      internal ListViewGroupCollection(ListView owner) {
         this.owner = owner;
      }

      protected override void InsertItem(int index, ListViewGroup item) {
         item.ListView = this.owner;
         base.InsertItem(index, item);
      }
   }

   public class ListViewGroup {
      public ListViewGroup(string headerText) {
         this.HeaderText = headerText;
      }

      #region Public Members

      public string HeaderText { get; private set; }

      public List<ListViewItem> Items { get; } = new List<ListViewItem>();

      /// <summary>
      /// The group's header line in ContentPanel coordinates as currently scrolled.
      /// </summary>
      public Rectangle Bounds {
         get { return this.ListView == null ? Rectangle.Empty : this.ListView.GetBounds(this); }
      }

      public bool IsExpanded { get; private set; } = true;

      public object Tag { get; set; }

      public bool StyleFromParent { get; set; } = true;

      public GroupStyle NormalStyle { get; } = new GroupStyle();

      public GroupStyle HoverStyle { get; } = new GroupStyle();

      public void Expand() {
         this.IsExpanded = true;
         this.ListView?.UpdateLayout();
      }

      /// <summary>
      /// Raises BeforeGroupCollapse first; a handler that sets Cancel keeps the group expanded.
      /// </summary>
      public void Collapse() {
         ObjectCancelEventArgs e = new ObjectCancelEventArgs(this);
         this.ListView?.OnBeforeGroupCollapse(e);
         if (e.Cancel)
            return;

         this.IsExpanded = false;
         this.ListView?.UpdateLayout();
      }

      #endregion

      internal ListView ListView { get; set; }
   }
}
