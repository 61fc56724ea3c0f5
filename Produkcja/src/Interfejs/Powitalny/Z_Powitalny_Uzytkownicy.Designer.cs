namespace Produkcja.Interfejs.Powitalny
{
    partial class Z_Powitalny_Uzytkownicy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl5 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup5 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem5 = new DevExpress.XtraEditors.TileItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Silver;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tileControl5, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1061, 641);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tileControl5
            // 
            this.tileControl5.AllowDrag = false;
            this.tileControl5.BackColor = System.Drawing.Color.White;
            this.tileControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl5.Groups.Add(this.tileGroup5);
            this.tileControl5.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tileControl5.ItemSize = 140;
            this.tileControl5.Location = new System.Drawing.Point(10, 10);
            this.tileControl5.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tileControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl5.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl5.MaxId = 43;
            this.tileControl5.Name = "tileControl5";
            this.tileControl5.Padding = new System.Windows.Forms.Padding(8);
            this.tileControl5.Size = new System.Drawing.Size(1041, 621);
            this.tileControl5.TabIndex = 7;
            this.tileControl5.Text = "tileControl5";
            this.tileControl5.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // tileGroup5
            // 
            this.tileGroup5.Items.Add(this.tileItem5);
            this.tileGroup5.Name = "tileGroup5";
            this.tileGroup5.Text = null;
            // 
            // tileItem5
            // 
            tileItemElement1.Text = "tileItem5";
            this.tileItem5.Elements.Add(tileItemElement1);
            this.tileItem5.Id = 42;
            this.tileItem5.IsLarge = true;
            this.tileItem5.Name = "tileItem5";
            this.tileItem5.Visible = false;
            // 
            // Z_Powitalny_Uzytkownicy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Powitalny_Uzytkownicy";
            this.Size = new System.Drawing.Size(1061, 641);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TileControl tileControl5;
        private DevExpress.XtraEditors.TileGroup tileGroup5;
        private DevExpress.XtraEditors.TileItem tileItem5;
    }
}
