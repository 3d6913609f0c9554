/*
 * Drives Form1 through its private controls, which it reads by reflection, and checks the list
 * view that the form fills: the starting columns and rows, how Add Groups splits the hundred rows
 * among groups, and how header clicks, the button strip, the SPACE key and Apply expand a group or
 * keep it expanded. Most tests call Open, which shows the form so it is laid out before any
 * clicks; the first and last tests only construct it. Input is raised by invoking the protected
 * On... methods of the ContentPanel or the link, so the same handlers run as for real input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ListView = LidorSystems.IntegralUI.Lists.ListView;
using ListViewGroup = LidorSystems.IntegralUI.Lists.ListViewGroup;
using Xunit;

// Windows Forms under Mono wants one UI thread: tests that make forms run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Expandable_Groups.Tests {
   public class FormTests {
      #region Helpers

      /// <summary>
      /// Reads a private instance field of Form1 by name. A misspelt name makes GetField return
      /// null and so fails with a NullReferenceException, and a wrong T fails with an
      /// InvalidCastException.
      /// </summary>
      private static T Field<T>(Form1 form, string name) {
         return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      }

      /// <summary>
      /// Invokes a non-public event method such as OnMouseDown by reflection, so the control raises
      /// its event and the form's handlers run.
      /// </summary>
      private static void Raise(Control control, string method, EventArgs e) {
         try {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
         }
         catch (TargetInvocationException ex) {
            // Rethrows the handler's own exception in place of the reflection wrapper, so a test
            // such as the Win32Exception check sees the real type.
            throw ex.InnerException;
         }
      }

      private static Form1 Open() {
         Form1 form = new Form1();
         form.Show();
         return form;
      }

      private static void AddGroups(Form1 form, int count) {
         Field<NumericUpDown>(form, "numGroups").Value = count;
         Field<Button>(form, "btnAddGroups").PerformClick();
      }

      /// <summary>
      /// An index of -1 leaves the combo box with no group chosen.
      /// </summary>
      private static void Apply(Form1 form, int groupIndex, bool alwaysExpanded) {
         Field<ComboBox>(form, "comboGroups").SelectedIndex = groupIndex;
         Field<CheckBox>(form, "checkExpanded").Checked = alwaysExpanded;
         Field<Button>(form, "btnApply").PerformClick();
      }

      /// <summary>
      /// A mouse click on the ContentPanel, x pixels from the left of the group's header line.
      /// </summary>
      private static void ClickHeader(Form1 form, ListViewGroup group, int x) {
         Panel panel = Field<ListView>(form, "listView1").ContentPanel;
         // The point is placed at the vertical middle of the header line as currently scrolled, so
         // it still hits the group after the wheel has moved it.
         Point point = new Point(x, group.Bounds.Y + group.Bounds.Height / 2);

         // The cursor is moved to the same screen point, so any handler that reads Cursor.Position
         // agrees with the event's coordinates.
         Cursor.Position = panel.PointToScreen(point);
         // MouseDown is raised before Click, as with a real press. In the stub, MouseDown toggles
         // only inside the button strip, and the panel's Click is forwarded to the list view's
         // OnClick.
         Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
         Raise(panel, "OnClick", EventArgs.Empty);
      }

      #endregion

      [Fact]
      public void StartShowsThreeColumnsAndHundredRows() {
         using (Form1 form = new Form1()) {
            ListView list = Field<ListView>(form, "listView1");

            Assert.Equal(new[] { "Column 0", "Column 1", "Column 2" }, list.Columns.Select(column => column.HeaderText));
            Assert.All(list.Columns, column => Assert.Equal(120, column.Width));
            Assert.Equal(100, list.Items.Count);
            // Row 12 holds "Item 120", "Item 121" and "Item 122", one sub-item per column.
            Assert.Equal(new[] { "Item 120", "Item 121", "Item 122" }, list.Items[12].SubItems.Select(subItem => subItem.Text));
         }
      }

      [Fact]
      public void AddGroupsDealsRowsRoundRobinAndReplacesEarlierGroups() {
         using (Form1 form = Open()) {
            ListView list = Field<ListView>(form, "listView1");
            ComboBox combo = Field<ComboBox>(form, "comboGroups");

            AddGroups(form, 3);
            // The 100 rows are dealt round robin into 3 groups. Rows 0, 3, ..., 99 go to group 0,
            // which gets 34; the other two groups get 33 each. Group 1 takes rows 1, 4, ..., so
            // row 4 is its second row.
            Assert.Equal(new[] { 34, 33, 33 }, list.Groups.Select(group => group.Items.Count));
            Assert.Same(list.Items[4], list.Groups[1].Items[1]);
            Assert.Equal(new[] { "Group 1", "Group 2", "Group 3" }, combo.Items.Cast<string>());
            Assert.True(Field<GroupBox>(form, "selectGroup").Enabled);

            // A second Add Groups replaces the earlier groups rather than adding to them: there
            // are 5 groups of 20 rows, 5 combo entries, and still 100 rows in all.
            AddGroups(form, 5);
            Assert.Equal(new[] { 20, 20, 20, 20, 20 }, list.Groups.Select(group => group.Items.Count));
            Assert.Equal(5, combo.Items.Count);
            Assert.Equal(100, list.Items.Count);
         }
      }

      [Fact]
      public void HeaderClickTogglesTheGroupUnderThePointerAsScrolled() {
         using (Form1 form = Open()) {
            ListView list = Field<ListView>(form, "listView1");
            AddGroups(form, 10);
            // A wheel delta of -120 makes the stub scroll down by MouseWheelScrollLines lines.
            // That moves group 0's header above the panel, so the later clicks test coordinates as
            // scrolled.
            Raise(list.ContentPanel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.True(list.Groups[0].Bounds.Y < 0);

            ListViewGroup group = list.Groups[1];
            // At x = 10, well left of the button strip, the stub only records lastGroup, so this
            // toggle comes from the form's own handling.
            ClickHeader(form, group, 10);
            Assert.False(group.IsExpanded);
            ClickHeader(form, group, 10);
            Assert.True(group.IsExpanded);

            // In the button strip only the control's own button toggles; the form leaves it alone.
            ClickHeader(form, group, group.Bounds.Right - 10);
            // Exactly one toggle happens here. If the form also toggled on this click, the two
            // toggles would cancel out and leave the group expanded.
            Assert.False(group.IsExpanded);
         }
      }

      [Fact]
      public void AlwaysExpandedGroupRefusesEveryWayOfCollapsingUntilUnchecked() {
         using (Form1 form = Open()) {
            ListView list = Field<ListView>(form, "listView1");
            AddGroups(form, 2);
            ListViewGroup group = list.Groups[0];
            // This click collapses group 0 and makes it the stub's lastGroup. Apply must then
            // expand it again, and SPACE later has a group to target.
            ClickHeader(form, group, 10);

            Apply(form, 0, true);
            Assert.True(group.IsExpanded);
            // Transparent has alpha 0, so the stub's DrawGroup draws no button for this group.
            Assert.Equal(Color.Transparent, group.NormalStyle.ButtonColor);

            ClickHeader(form, group, 10);
            // The button click and SPACE both go through the stub's Toggle and so through
            // Collapse, which raises BeforeGroupCollapse before changing the group.
            ClickHeader(form, group, group.Bounds.Right - 10);
            Raise(list.ContentPanel, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Assert.True(group.IsExpanded);

            Apply(form, 0, false);
            // SPACE still targets group 0, the last header pressed. Once the box is unchecked, the
            // collapse goes through.
            Raise(list.ContentPanel, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Assert.False(group.IsExpanded);
         }
      }

      [Fact]
      public void ApplyWithNoGroupChosenChangesNothing() {
         using (Form1 form = Open()) {
            ListView list = Field<ListView>(form, "listView1");
            AddGroups(form, 2);

            Apply(form, -1, true);
            // With no group chosen, Apply must leave every group's Tag null.
            Assert.All(list.Groups, group => Assert.Null(group.Tag));
         }
      }

      [Fact]
      public void MoreInfoLinkHandsItsAddressToProcessStart() {
         using (Form1 form = new Form1()) {
            // The label's Content markup turns each a element into a LinkLabel child. Single fails
            // if there is none or more than one.
            LinkLabel link = Field<Control>(form, "labelInfo").Controls.OfType<LinkLabel>().Single();

            Assert.Equal("More Info ...", link.Text);
            // The link data is the href of the a element.
            Assert.Equal("www.lidorsystems.com/support/articles/winforms/listview/", link.Links[0].LinkData);
            // Mono's shell hand-off finds no browser here and throws from Process.Start.
            Exception error = Record.Exception(() => Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0])));
            Assert.IsType<Win32Exception>(error);
         }
      }
   }
}
