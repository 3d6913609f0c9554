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

      private static T Field<T>(Form1 form, string name) {
         return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      }

      private static void Raise(Control control, string method, EventArgs e) {
         try {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
         }
         catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      #endregion

      [Fact]
      public void StartShowsThreeColumnsAndHundredRows() {
         using (Form1 form = new Form1()) {
            ListView list = Field<ListView>(form, "listView1");

            Assert.Equal(new[] { "Column 0", "Column 1", "Column 2" }, list.Columns.Select(column => column.HeaderText));
            Assert.All(list.Columns, column => Assert.Equal(120, column.Width));
            Assert.Equal(100, list.Items.Count);
            Assert.Equal(new[] { "Item 120", "Item 121", "Item 122" }, list.Items[12].SubItems.Select(subItem => subItem.Text));
         }
      }
   }
}
