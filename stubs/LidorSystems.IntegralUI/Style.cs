// Stand-in for the third-party control library LidorSystems.IntegralUI: the styles that src/ sets.
using System.Drawing;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI.Style {
   public class ControlColorStyle {
      public Color BackColor { get; set; } = SystemColors.Control;

      public Color BackFadeColor { get; set; } = SystemColors.Control;
   }

   public class ControlFormatStyle {
      public Padding Padding { get; set; }
   }

   public class GroupStyle {
      public Color ButtonColor { get; set; } = SystemColors.ControlDarkDark;
   }
}
