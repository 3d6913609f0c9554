/*
 * Builds a three-column list of 100 items and lets the user spread those items round-robin across
 * a chosen number of groups, then mark any group so it cannot collapse. The constructor fills the
 * help label and the list once. Add Groups rebuilds the groups and the combo box of headers in the
 * same order, so a combo index equals a group index, which Apply relies on. Apply stores a marker
 * string in the group's Tag, and the BeforeGroupCollapse handler reads that marker to cancel
 * collapsing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Expandable_Groups {
   public partial class Form1 : Form {
      public Form1() {
         InitializeComponent();

         this.CreateLabelContent();
         this.InitList();
      }

      #region Private Methods

      private void CreateLabelContent() {
         string content = "<div style=\"font:Verdana,9,r\">";
         content += "<p>";
         content += "   In this sample we will show you how to add expandable groups in ListView control.";
         content += "</p>";
         content += "<br></br>";
         content += "<p>";
         content += "   Choose how many groups you want to add, and click on 'Add Groups' button. For this example only 100 groups are allowed. " +
                    "By default each group is expanded showing items that it contains. By clicking on its header or pressing the SPACE key, " +
                    "a group can expand/collapse.";
         content += "</p>";
         content += "<br></br>";
         content += "<p>";
         content += "   To make some group always expanded, handle the BeforeGroupCollapse event and prevent the group from collapsing. " +
                    "Check out the source code to see how this is done.";
         content += "</p>";
         content += "<br></br>";
         content += "<p>";
         content += "<table width=\"100%\" cellpadding=\"5\">";
         content += "<tr>";
         content += "<td width=\"100%\" style=\"align:middleright;textcolor:DarkRed;hovertextcolor:Red\"><a href=\"www.lidorsystems.com/support/articles/winforms/listview/\">More Info ...</a></td>";
         content += "</tr>";
         content += "</table>";
         content += "</p>";
         content += "</div>";

         this.labelInfo.Content = content;
      }

      /// <summary>
      /// Only clicks on a LinkLabel inside the content are acted on, and the first link's data is
      /// passed to Process.Start.
      /// </summary>
      private void labelInfo_ContentObjectClicked(object sender, LidorSystems.IntegralUI.ObjectClickEventArgs e) {
         if (e.Object is LinkLabel)
            System.Diagnostics.Process.Start((e.Object as LinkLabel).Links[0].LinkData.ToString());
      }

      private void InitList() {
         // Suspending updates batches the column and item additions into a single refresh at
         // ResumeUpdate.
         this.listView1.SuspendUpdate();

         LidorSystems.IntegralUI.Lists.ListViewColumn col = null;

         for (int x = 0; x < 3; x++) {
            col = new LidorSystems.IntegralUI.Lists.ListViewColumn("Column " + x.ToString(), "Footer " + x.ToString());
            col.Width = 120;

            this.listView1.Columns.Add(col);
         }

         LidorSystems.IntegralUI.Lists.ListViewItem item = null;
         LidorSystems.IntegralUI.Lists.ListViewSubItem subItem = null;

         for (int y = 0; y < 100; y++) {
            item = new LidorSystems.IntegralUI.Lists.ListViewItem("Item " + y.ToString());

            for (int x = 0; x < this.listView1.Columns.Count; x++) {
               subItem = new LidorSystems.IntegralUI.Lists.ListViewSubItem("Item " + y.ToString() + x.ToString());

               item.SubItems.Add(subItem);
            }

            this.listView1.Items.Add(item);
         }

         this.listView1.ResumeUpdate();
      }

      #endregion

      #region Event Handlers

      private void btnAddGroups_Click(object sender, EventArgs e) {
         this.listView1.SuspendUpdate();

         // Groups and combo entries are cleared together and refilled in the same loop, keeping
         // index i in the combo tied to Groups[i].
         listView1.Groups.Clear();
         comboGroups.Items.Clear();

         LidorSystems.IntegralUI.Lists.ListViewGroup group = null;

         // numGroups has a minimum of 1, and its default maximum of 100 matches the limit in the
         // help text, so at least one group always exists for the modulo below.
         for (int x = 1; x <= numGroups.Value; x++) {
            group = new LidorSystems.IntegralUI.Lists.ListViewGroup("Group " + x.ToString());

            this.listView1.Groups.Add(group);
            this.comboGroups.Items.Add(group.HeaderText);
         }

         int groupNumber = 0;
         for (int x = 0; x < this.listView1.Items.Count; x++) {
            // Items are dealt round-robin: with 10 groups, item 23 gives 23 % 10 = 3 and goes to
            // Groups[3], headed "Group 4". With 100 groups, each group gets exactly one item.
            groupNumber = x % (int)numGroups.Value;
            this.listView1.Groups[groupNumber].Items.Add(this.listView1.Items[x]);
         }

         this.listView1.ShowGroups = true;
         this.listView1.ResumeUpdate();

         this.selectGroup.Enabled = true;
         this.comboGroups.SelectedText = string.Empty;
      }

      private void listView1_Click(object sender, EventArgs e) {
         // Control.MousePosition is in screen coordinates, so it is converted to the content
         // panel's client space before hit-testing and before the comparison with the group's
         // Bounds.
         Point point = this.listView1.ContentPanel.PointToClient(Control.MousePosition);
         LidorSystems.IntegralUI.Lists.ListViewGroup lvg = this.listView1.GetGroupAt(point.X, point.Y);

         if (lvg != null) {
            Rectangle rect = lvg.Bounds;
            // Trimming 20 pixels from the width means clicks in the rightmost 20 pixels of a group
            // do not toggle it here.
            rect.Width -= 20;

            if (rect.Contains(point)) {
               if (lvg.IsExpanded)
                  lvg.Collapse();
               else
                  lvg.Expand();
            }
         }
      }

      private void listView1_BeforeGroupCollapse(object sender, LidorSystems.IntegralUI.ObjectCancelEventArgs e) {
         if (e.Object is LidorSystems.IntegralUI.Lists.ListViewGroup) {
            LidorSystems.IntegralUI.Lists.ListViewGroup group = (LidorSystems.IntegralUI.Lists.ListViewGroup)e.Object;
            
            // The null check keeps ToString from being called on a group that has no marker, and
            // any other Tag value lets the collapse proceed.
            if (group.Tag != null && group.Tag.ToString() == "ALWAYS_EXPANDED")
               e.Cancel = true;
         }
      }

      private void btnApply_Click(object sender, EventArgs e) {
         int groupIndex = this.comboGroups.SelectedIndex;

         // SelectedIndex is -1 when nothing is chosen, and the upper bound guards against the
         // combo and the group list getting out of step.
         if (groupIndex >= 0 && groupIndex < this.listView1.Groups.Count) {
            LidorSystems.IntegralUI.Lists.ListViewGroup group = this.listView1.Groups[groupIndex];

            if (this.checkExpanded.Checked) {
               group.Tag = "ALWAYS_EXPANDED";

               if (!group.IsExpanded)
                  group.Expand();

               // With its own style, the group's expand button is painted transparent in both
               // normal and hover states.
               group.StyleFromParent = false;
               group.HoverStyle.ButtonColor = Color.Transparent;
               group.NormalStyle.ButtonColor = Color.Transparent;
            }
            else {
               group.Tag = null;
               // Clearing the Tag lets the group collapse again, and restoring the parent style
               // drops the transparent button colors.
               group.StyleFromParent = true;
            }

            // Repaint so the style change shows at once.
            this.listView1.Invalidate();
         }
      }
      #endregion
   }
}
