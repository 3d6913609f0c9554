namespace Expandable_Groups {
   partial class Form1 {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         LidorSystems.IntegralUI.Style.ControlColorStyle controlColorStyle1 = new LidorSystems.IntegralUI.Style.ControlColorStyle();
         LidorSystems.IntegralUI.Style.ControlFormatStyle controlFormatStyle1 = new LidorSystems.IntegralUI.Style.ControlFormatStyle();
         this.labelInfo = new LidorSystems.IntegralUI.Controls.Label();
         this.listView1 = new LidorSystems.IntegralUI.Lists.ListView();
         this.btnAddGroups = new System.Windows.Forms.Button();
         this.numGroups = new System.Windows.Forms.NumericUpDown();
         this.checkExpanded = new System.Windows.Forms.CheckBox();
         this.comboGroups = new System.Windows.Forms.ComboBox();
         this.btnApply = new System.Windows.Forms.Button();
         this.label1 = new System.Windows.Forms.Label();
         this.selectGroup = new System.Windows.Forms.GroupBox();
         ((System.ComponentModel.ISupportInitialize)(this.labelInfo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numGroups)).BeginInit();
         this.selectGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // labelInfo
         // 
         this.labelInfo.BackColor = System.Drawing.Color.Transparent;
         controlColorStyle1.BackColor = System.Drawing.Color.LightYellow;
         controlColorStyle1.BackFadeColor = System.Drawing.Color.Ivory;
         this.labelInfo.ColorStyle = controlColorStyle1;
         controlFormatStyle1.Padding = new System.Windows.Forms.Padding(5);
         this.labelInfo.FormatStyle = controlFormatStyle1;
         this.labelInfo.Location = new System.Drawing.Point(12, 368);
         this.labelInfo.Name = "labelInfo";
         this.labelInfo.Size = new System.Drawing.Size(652, 141);
         this.labelInfo.TabIndex = 12;
         this.labelInfo.Text = "label1";
         this.labelInfo.ContentObjectClicked += new LidorSystems.IntegralUI.ObjectClickEventHandler(this.labelInfo_ContentObjectClicked);
         // 
         // listView1
         // 
         // 
         // listView1.ContentPanel
         // 
         this.listView1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
         this.listView1.ContentPanel.Location = new System.Drawing.Point(3, 3);
         this.listView1.ContentPanel.Name = "";
         this.listView1.ContentPanel.Size = new System.Drawing.Size(466, 344);
         this.listView1.ContentPanel.TabIndex = 3;
         this.listView1.ContentPanel.TabStop = false;
         this.listView1.Cursor = System.Windows.Forms.Cursors.Default;
         this.listView1.Location = new System.Drawing.Point(12, 12);
         this.listView1.Name = "listView1";
         this.listView1.Size = new System.Drawing.Size(472, 350);
         this.listView1.TabIndex = 11;
         this.listView1.Text = "listView1";
         this.listView1.Click += new System.EventHandler(this.listView1_Click);
         this.listView1.BeforeGroupCollapse += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.listView1_BeforeGroupCollapse);
         // 
         // btnAddGroups
         // 
         this.btnAddGroups.Location = new System.Drawing.Point(511, 59);
         this.btnAddGroups.Name = "btnAddGroups";
         this.btnAddGroups.Size = new System.Drawing.Size(140, 23);
         this.btnAddGroups.TabIndex = 13;
         this.btnAddGroups.Text = "Add Groups";
         this.btnAddGroups.UseVisualStyleBackColor = true;
         this.btnAddGroups.Click += new System.EventHandler(this.btnAddGroups_Click);
         // 
         // numGroups
         // 
         this.numGroups.Location = new System.Drawing.Point(604, 24);
         this.numGroups.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.numGroups.Name = "numGroups";
         this.numGroups.Size = new System.Drawing.Size(47, 20);
         this.numGroups.TabIndex = 14;
         this.numGroups.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
         // 
         // checkExpanded
         // 
         this.checkExpanded.AutoSize = true;
         this.checkExpanded.Location = new System.Drawing.Point(12, 60);
         this.checkExpanded.Name = "checkExpanded";
         this.checkExpanded.Size = new System.Drawing.Size(110, 17);
         this.checkExpanded.TabIndex = 15;
         this.checkExpanded.Text = "Always Expanded";
         this.checkExpanded.UseVisualStyleBackColor = true;
         // 
         // comboGroups
         // 
         this.comboGroups.FormattingEnabled = true;
         this.comboGroups.Location = new System.Drawing.Point(12, 28);
         this.comboGroups.Name = "comboGroups";
         this.comboGroups.Size = new System.Drawing.Size(140, 21);
         this.comboGroups.TabIndex = 16;
         // 
         // btnApply
         // 
         this.btnApply.Location = new System.Drawing.Point(77, 103);
         this.btnApply.Name = "btnApply";
         this.btnApply.Size = new System.Drawing.Size(75, 23);
         this.btnApply.TabIndex = 17;
         this.btnApply.Text = "Apply";
         this.btnApply.UseVisualStyleBackColor = true;
         this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(505, 26);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(93, 13);
         this.label1.TabIndex = 18;
         this.label1.Text = "Number of Groups";
         // 
         // selectGroup
         // 
         this.selectGroup.Controls.Add(this.btnApply);
         this.selectGroup.Controls.Add(this.checkExpanded);
         this.selectGroup.Controls.Add(this.comboGroups);
         this.selectGroup.Enabled = false;
         this.selectGroup.Location = new System.Drawing.Point(499, 110);
         this.selectGroup.Name = "selectGroup";
         this.selectGroup.Size = new System.Drawing.Size(165, 140);
         this.selectGroup.TabIndex = 19;
         this.selectGroup.TabStop = false;
         this.selectGroup.Text = "Select Group";
         // 
         // Form1
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(678, 521);
         this.Controls.Add(this.selectGroup);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.numGroups);
         this.Controls.Add(this.btnAddGroups);
         this.Controls.Add(this.labelInfo);
         this.Controls.Add(this.listView1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Form1";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "IntegralUI ListView - Expandable Groups";
         ((System.ComponentModel.ISupportInitialize)(this.labelInfo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numGroups)).EndInit();
         this.selectGroup.ResumeLayout(false);
         this.selectGroup.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private LidorSystems.IntegralUI.Controls.Label labelInfo;
      private LidorSystems.IntegralUI.Lists.ListView listView1;
      private System.Windows.Forms.Button btnAddGroups;
      private System.Windows.Forms.NumericUpDown numGroups;
      private System.Windows.Forms.CheckBox checkExpanded;
      private System.Windows.Forms.ComboBox comboGroups;
      private System.Windows.Forms.Button btnApply;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox selectGroup;
   }
}
