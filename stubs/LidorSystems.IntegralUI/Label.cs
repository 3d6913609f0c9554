// Stand-in for the third-party control library LidorSystems.IntegralUI: a label that shows a small markup text.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Controls {
   public class Label : Control, ISupportInitialize {
      private string content = string.Empty;
      private int top;

      public Label() {
         this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
      }

      public event ObjectClickEventHandler ContentObjectClicked;

      #region Public Members

      public ControlColorStyle ColorStyle { get; set; } = new ControlColorStyle();

      public ControlFormatStyle FormatStyle { get; set; } = new ControlFormatStyle();

      /// <summary>
      /// Markup in XML: the text of each element is shown wrapped to the width, each br adds an
      /// empty line, and each a becomes a link whose data is its href.
      /// </summary>
      public string Content {
         get { return this.content; }
         set {
            this.content = value;
            this.Controls.Clear();
            this.top = this.FormatStyle.Padding.Top;
            this.AddBlocks(XElement.Parse(value));
         }
      }

      void ISupportInitialize.BeginInit() { }

      void ISupportInitialize.EndInit() { }

      #endregion

      #region Private Methods

      private void AddBlocks(XElement element) {
         foreach (XNode node in element.Nodes()) {
            XElement child = node as XElement;

            if (child == null)
               this.AddBlock(new System.Windows.Forms.Label(), ((XText)node).Value);
            else if (child.Name == "br")
               this.top += this.Font.Height;
            else if (child.Name == "a") {
               LinkLabel link = new LinkLabel();
               this.AddBlock(link, child.Value);
               link.Links[0].LinkData = (string)child.Attribute("href");
               link.LinkClicked += (sender, e) => this.ContentObjectClicked?.Invoke(this, new ObjectClickEventArgs(link));
            }
            else
               this.AddBlocks(child);
         }
      }

      private void AddBlock(System.Windows.Forms.Label block, string text) {
         int width = this.Width - this.FormatStyle.Padding.Horizontal;

         block.Text = Regex.Replace(text, @"\s+", " ").Trim();
         block.BackColor = Color.Transparent;
         block.SetBounds(this.FormatStyle.Padding.Left, this.top, width, TextRenderer.MeasureText(block.Text, this.Font, new Size(width, 0), TextFormatFlags.WordBreak).Height);
         this.Controls.Add(block);
         this.top = block.Bottom;
      }

      #endregion

      protected override void OnPaintBackground(PaintEventArgs e) {
         base.OnPaintBackground(e);

         using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.ColorStyle.BackColor, this.ColorStyle.BackFadeColor, LinearGradientMode.Vertical))
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
      }
   }
}
