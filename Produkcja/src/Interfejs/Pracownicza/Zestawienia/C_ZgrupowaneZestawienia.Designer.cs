// The designer part of C_ZgrupowaneZestawienia, with the controls and events its
// code uses, laid out plainly: the period filter (managers' report only), the grouping switches and the
// print link above, the grouped list with its footer totals, and the scroll and print tiles on the right.
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.Zestawienia
{
  public partial class C_ZgrupowaneZestawienia
  {
    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanel1;
    private adKontrolki.GridScheme.adFiltr adFiltr1;
    private DevExpress.XtraEditors.CheckButton f_dt;
    private DevExpress.XtraEditors.CheckButton f_td;
    private adKontrolki.GridScheme.adLinkLabel adLinkLabel1;
    private DevExpress.XtraTreeList.TreeList f_wyniki;
    private DevExpress.XtraEditors.TileControl tileControl1;
    private DevExpress.XtraEditors.TileGroup tileGroup1;
    private DevExpress.XtraEditors.TileItem f_VV;
    private DevExpress.XtraEditors.TileItem f_V;
    private DevExpress.XtraEditors.TileItem f_X;
    private DevExpress.XtraEditors.TileItem f_XX;
    private DevExpress.XtraEditors.TileItem f_druk;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.flowLayoutPanel1 = new FlowLayoutPanel();
      this.adFiltr1 = new adKontrolki.GridScheme.adFiltr();
      this.f_dt = new DevExpress.XtraEditors.CheckButton();
      this.f_td = new DevExpress.XtraEditors.CheckButton();
      this.adLinkLabel1 = new adKontrolki.GridScheme.adLinkLabel();
      this.f_wyniki = new DevExpress.XtraTreeList.TreeList();
      this.tileControl1 = new DevExpress.XtraEditors.TileControl();
      this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
      this.f_VV = new DevExpress.XtraEditors.TileItem();
      this.f_V = new DevExpress.XtraEditors.TileItem();
      this.f_X = new DevExpress.XtraEditors.TileItem();
      this.f_XX = new DevExpress.XtraEditors.TileItem();
      this.f_druk = new DevExpress.XtraEditors.TileItem();
      this.SuspendLayout();

      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.f_wyniki, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.tileControl1, 1, 1);

      this.flowLayoutPanel1.Dock = DockStyle.Fill;
      this.flowLayoutPanel1.Controls.Add(this.adFiltr1);
      this.flowLayoutPanel1.Controls.Add(this.f_dt);
      this.flowLayoutPanel1.Controls.Add(this.f_td);
      this.flowLayoutPanel1.Controls.Add(this.adLinkLabel1);
      this.adFiltr1.Visible = false;
      this.adFiltr1.Size = new Size(300, 40);
      this.f_dt.Text = "dzień / towar";
      this.f_dt.Size = new Size(160, 40);
      this.f_dt.GroupIndex = 1;
      this.f_td.Text = "towar / dzień";
      this.f_td.Size = new Size(160, 40);
      this.f_td.GroupIndex = 1;
      this.adLinkLabel1.Text = "drukuj";
      this.adLinkLabel1.AutoSize = true;

      string[] kolumny = { "Nazwa", "Ilość wykonana", "Czasy norm", "Czasy pracy", "Wydajność pracy", "Ilość w kg", "Premia w kg", "Wymiar godz. pracy", "% czasu normy do wymiaru" };
      for (int i = 0; i < kolumny.Length; i++)
      {
        DevExpress.XtraTreeList.Columns.TreeListColumn k = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        k.FieldName = kolumny[i];
        k.Caption = kolumny[i];
        k.VisibleIndex = i;
        k.Width = i == 0 ? 260 : 110;
        if (i > 0) k.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Custom;
        this.f_wyniki.Columns.Add(k);
      }
      this.f_wyniki.OptionsView.ShowSummaryFooter = true;
      this.f_wyniki.Appearance.Row.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.f_wyniki.Dock = DockStyle.Fill;

      this.f_VV.Text = "▼▼";
      this.f_V.Text = "▼";
      this.f_X.Text = "▲";
      this.f_XX.Text = "▲▲";
      this.f_druk.Text = "drukuj";
      this.tileGroup1.Items.Add(this.f_XX);
      this.tileGroup1.Items.Add(this.f_X);
      this.tileGroup1.Items.Add(this.f_V);
      this.tileGroup1.Items.Add(this.f_VV);
      this.tileGroup1.Items.Add(this.f_druk);
      this.tileControl1.Groups.Add(this.tileGroup1);
      this.tileControl1.Dock = DockStyle.Fill;
      this.tileControl1.ItemSize = 70;

      this.Load += new System.EventHandler(this.C_ZgrupowaneZestawienia_Load);
      this.adFiltr1.Wybrano += new System.EventHandler(this.adFiltr1_Wybrano);
      this.f_dt.CheckedChanged += new System.EventHandler(this.f_dt_CheckedChanged);
      this.f_td.CheckedChanged += new System.EventHandler(this.f_td_CheckedChanged);
      this.adLinkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.adLinkLabel1_LinkClicked);
      this.f_wyniki.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_wyniki_NodeCellStyle);
      this.f_wyniki.GetCustomSummaryValue += new DevExpress.XtraTreeList.GetCustomSummaryValueEventHandler(this.f_wyniki_GetCustomSummaryValue);
      this.f_wyniki.Click += new System.EventHandler(this.f_wyniki_Click);
      this.f_VV.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_VV_ItemClick);
      this.f_VV.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_VV_ItemPress);
      this.f_V.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_V_ItemClick);
      this.f_V.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_V_ItemPress);
      this.f_X.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_X_ItemClick);
      this.f_X.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_X_ItemPress);
      this.f_XX.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_XX_ItemClick);
      this.f_XX.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_XX_ItemPress);
      this.f_druk.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_druk_ItemClick);
      this.f_druk.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_druk_ItemPress);

      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "C_ZgrupowaneZestawienia";
      this.Size = new Size(1000, 600);
      this.ResumeLayout(false);
    }
  }
}
