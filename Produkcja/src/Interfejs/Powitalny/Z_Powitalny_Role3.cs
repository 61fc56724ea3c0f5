/*
 * Builds a two-page tile menu inside a slider panel, restricts it by the program license, and
 * forwards tile clicks to the host. InitializeComponent creates every tile, nests the pages in
 * layout panels and wires each tile's ItemClick to a handler here. The constructor then runs the
 * license checks, which overwrite Enabled and colours on the already-built tiles. Role and module
 * tiles raise one public event each and leave the reaction to the subscriber. The two small switch
 * tiles only move the slider between its pages. The license comes from the shared
 * Ustawienia.Handler settings object.
 */
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Powitalny
{
	/// <summary>
	/// Welcome control with two sliding pages: page 0 holds the workstation role tiles and page 1
	/// the module tiles. Each of the two pages also has a small tile that switches to the other
	/// page.
	/// </summary>
	public class Z_Powitalny_Role3 : UserControl
	{
		/// <summary>
		/// All nine events are declared as plain EventHandler, yet the handlers below pass the
		/// DevExpress TileItemEventArgs through unchanged, so a subscriber that needs the clicked
		/// item can cast the arguments back to that type.
		/// </summary>
		public event EventHandler WybranoAdministratora;

		public event EventHandler WybranoAnalityka;

		public event EventHandler WybranoKierownictwo;

		public event EventHandler WybranoBrygadziste;

		public event EventHandler WybranoTechnologa;

		public event EventHandler WybranoMagazyniera;

		public event EventHandler WybranoHandlowca;

		public event EventHandler WybranoLogistyka;

		public event EventHandler WybranoSerwisanta;

		private IContainer components = null;

		private TableLayoutPanel tableLayoutPanel1;

		private TileControl tileControl2;

		private TileGroup tileGroup3;

		private TileItem f_administrator;

		private TileItem f_analityka;

		private TileItem f_kierownicze;

		private TileItem f_brygadzista;

		/// <summary>
		/// Holds tabPage1 and tabPage2 in that order, and the switch handlers address them only by
		/// this position through SlideTo.
		/// </summary>
		private adKontrolki.adSliderPanel adSliderPanel1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		/// <summary>
		/// Narrow strip on the role page with the service tile and the tile that slides to the
		/// module page, docked to the bottom of the 120-pixel column.
		/// </summary>
		private TileControl tileControl1;

		private TileGroup tileGroup2;

		private TileItem f_modularze;

		private TileItem f_serwisanci;

		private TableLayoutPanel tableLayoutPanel2;

		private TileControl tileControl3;

		private TileGroup tileGroup1;

		private TileItem f_technolodzy;

		private TileItem f_handlowcy;

		private TileItem f_magazynierzy;

		private TileItem f_logistycy;

		/// <summary>
		/// Counterpart strip on the module page, holding only the tile that slides back to the role
		/// page.
		/// </summary>
		private TileControl tileControl4;

		private TileGroup tileGroup4;

		private TileItem f_uzytkownicy;

		private TableLayoutPanel tableLayoutPanel3;

		private Panel panel1;

		/// <summary>
		/// The license is read only here, once per instance, and nothing in this class re-evaluates
		/// it, so a changed license takes effect only in a newly created control.
		/// </summary>
		public Z_Powitalny_Role3()
		{
			// This call must come first: the tile fields are created inside InitializeComponent
			// and are null before it, so the license code below would throw if moved above this
			// call.
			InitializeComponent();
			// Without a license, every role and module tile is disabled. Only the two
			// page-switching tiles stay usable.
			if (Ustawienia.Handler.LicencjaProgramu != null)
			{
				// A Kierownicza license disables only the analyst tile. The administrator, manager
				// and foreman tiles stay enabled whenever a license exists.
				if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Kierownicza)
				{
					f_analityka.Enabled = false;
					// Both gradient stops are replaced, so the designer colours are overwritten
					// and the tile is greyed for the life of this control.
					f_analityka.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
					f_analityka.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				}
				// Module tiles are gated by the Licencje lookup keyed by license kind,
				// independently of Rodzaj, so one license can disable the analyst tile and module
				// tiles at once.
				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Technolodzy])
				{
					f_technolodzy.Enabled = false;
					f_technolodzy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
					f_technolodzy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				}
				// The Magazynierzy entry gates two tiles, warehouse and logistics. Logistics has
				// no license check of its own.
				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Magazynierzy])
				{
					f_magazynierzy.Enabled = false;
					f_magazynierzy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
					f_magazynierzy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
					f_logistycy.Enabled = false;
					f_logistycy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
					f_logistycy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				}
				if (!Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Handlowcy])
				{
					f_handlowcy.Enabled = false;
					f_handlowcy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
					f_handlowcy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				}
			}
			else
			{
				f_administrator.Enabled = false;
				f_administrator.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_administrator.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_kierownicze.Enabled = false;
				f_kierownicze.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_kierownicze.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_brygadzista.Enabled = false;
				f_brygadzista.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_brygadzista.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_analityka.Enabled = false;
				f_analityka.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_analityka.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_technolodzy.Enabled = false;
				f_technolodzy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_technolodzy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_magazynierzy.Enabled = false;
				f_magazynierzy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_magazynierzy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_handlowcy.Enabled = false;
				f_handlowcy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_handlowcy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				f_logistycy.Enabled = false;
				f_logistycy.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_logistycy.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
				// The service tile is disabled only in this no-license branch. With any license it
				// stays enabled, because the licensed branch never checks it.
				f_serwisanci.Enabled = false;
				f_serwisanci.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				f_serwisanci.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
			}
		}

		/// <summary>
		/// Each tile's ItemClick is wired to its handler. The tile and its
		/// arguments are passed on unchanged to subscribers, and nothing happens when nobody
		/// subscribes.
		/// </summary>
		private void f_administrator_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoAdministratora?.Invoke(sender, e);
		}

		private void f_analityka_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoAnalityka?.Invoke(sender, e);
		}

		private void f_kierownicze_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoKierownictwo?.Invoke(sender, e);
		}

		private void f_brygadzista_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoBrygadziste?.Invoke(sender, e);
		}

		private void f_technolodzy_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoTechnologa?.Invoke(sender, e);
		}

		private void f_magazynierzy_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoMagazyniera?.Invoke(sender, e);
		}

		private void f_handlowcy_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoHandlowca?.Invoke(sender, e);
		}

		private void f_logistycy_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoLogistyka?.Invoke(sender, e);
		}

		private void f_serwisanci_ItemClick(object sender, TileItemEventArgs e)
		{
			this.WybranoSerwisanta?.Invoke(sender, e);
		}

		private void f_modularze_ItemClick(object sender, TileItemEventArgs e)
		{
			// Index 1 is tabPage2 because it is added to the slider second. Changing the
			// Controls.Add order changes which page this shows.
			adSliderPanel1.SlideTo(1);
		}

		private void f_uzytkownicy_ItemClick(object sender, TileItemEventArgs e)
		{
			// Index 0 is tabPage1, the role page, which is also the initial SelectedIndex.
			adSliderPanel1.SlideTo(0);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base class disposes the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places tableLayoutPanel3 with 10-pixel borders, then panel1, the slider, each tab page
		/// and its four-column table. That table centres a fixed 722-pixel cell for the large tiles
		/// and a 120-pixel cell for the switch strip. Example for the 1006 by 388 table: 1006 − 722
		/// − 120 = 164 spare pixels, split 50/50, gives 82 per side, so the large tiles start at x
		/// 82 and the strip at 804. Likewise 388 − 364 = 24 gives y 12. Strips docked to the bottom
		/// of the 364-pixel row end at 376, so the 230-tall strip starts at y 146 and the 120-tall
		/// one at 256.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.TileItemElement tileItemElement = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Z_Powitalny_Role3));
			DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
			DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tileControl2 = new DevExpress.XtraEditors.TileControl();
			tileGroup3 = new DevExpress.XtraEditors.TileGroup();
			f_administrator = new DevExpress.XtraEditors.TileItem();
			f_analityka = new DevExpress.XtraEditors.TileItem();
			f_kierownicze = new DevExpress.XtraEditors.TileItem();
			f_brygadzista = new DevExpress.XtraEditors.TileItem();
			tileControl1 = new DevExpress.XtraEditors.TileControl();
			tileGroup2 = new DevExpress.XtraEditors.TileGroup();
			f_modularze = new DevExpress.XtraEditors.TileItem();
			f_serwisanci = new DevExpress.XtraEditors.TileItem();
			adSliderPanel1 = new adKontrolki.adSliderPanel();
			tabPage1 = new System.Windows.Forms.TabPage();
			tabPage2 = new System.Windows.Forms.TabPage();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			tileControl3 = new DevExpress.XtraEditors.TileControl();
			tileGroup1 = new DevExpress.XtraEditors.TileGroup();
			f_technolodzy = new DevExpress.XtraEditors.TileItem();
			f_magazynierzy = new DevExpress.XtraEditors.TileItem();
			f_handlowcy = new DevExpress.XtraEditors.TileItem();
			f_logistycy = new DevExpress.XtraEditors.TileItem();
			tileControl4 = new DevExpress.XtraEditors.TileControl();
			tileGroup4 = new DevExpress.XtraEditors.TileGroup();
			f_uzytkownicy = new DevExpress.XtraEditors.TileItem();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			panel1 = new System.Windows.Forms.Panel();
			tableLayoutPanel1.SuspendLayout();
			adSliderPanel1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel1.BackColor = System.Drawing.Color.LightGray;
			tableLayoutPanel1.ColumnCount = 4;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 722f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Controls.Add(tileControl2, 1, 1);
			tableLayoutPanel1.Controls.Add(tileControl1, 2, 1);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 364f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Size = new System.Drawing.Size(1006, 388);
			tableLayoutPanel1.TabIndex = 0;
			tileControl2.AllowDrag = false;
			tileControl2.BackColor = System.Drawing.Color.White;
			tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			tileControl2.Groups.Add(tileGroup3);
			tileControl2.ItemSize = 170;
			tileControl2.Location = new System.Drawing.Point(82, 12);
			tileControl2.LookAndFeel.SkinName = "Office 2010 Blue";
			tileControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			tileControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			tileControl2.Margin = new System.Windows.Forms.Padding(0);
			tileControl2.MaxId = 30;
			tileControl2.Name = "tileControl2";
			tileControl2.Padding = new System.Windows.Forms.Padding(8);
			tileControl2.Size = new System.Drawing.Size(722, 364);
			tileControl2.TabIndex = 9;
			tileControl2.Text = "tileControl2";
			tileGroup3.Items.Add(f_administrator);
			tileGroup3.Items.Add(f_analityka);
			tileGroup3.Items.Add(f_kierownicze);
			tileGroup3.Items.Add(f_brygadzista);
			tileGroup3.Name = "tileGroup3";
			tileGroup3.Text = null;
			f_administrator.AppearanceItem.Normal.BackColor = System.Drawing.Color.Teal;
			f_administrator.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 192);
			f_administrator.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_administrator.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement.Image = Resources.businessman;
			tileItemElement.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement.Text = "<size=20>Stanowisko<br>administratora</size>";
			tileItemElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_administrator.Elements.Add(tileItemElement);
			f_administrator.Id = 16;
			f_administrator.IsLarge = true;
			f_administrator.Name = "f_administrator";
			f_administrator.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_administrator_ItemClick);
			f_analityka.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
			f_analityka.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
			f_analityka.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_analityka.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement2.Image = Resources.manager;
			tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement2.Text = "<size=20>Stanowisko<br>analityka</size>";
			tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_analityka.Elements.Add(tileItemElement2);
			f_analityka.Id = 8;
			f_analityka.IsLarge = true;
			f_analityka.Name = "f_analityka";
			f_analityka.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_analityka_ItemClick);
			f_kierownicze.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
			f_kierownicze.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
			f_kierownicze.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_kierownicze.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement3.Image = Resources.administrator2;
			tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement3.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement3.Text = "<size=20>Stanowisko<br>kierownika</size>";
			tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_kierownicze.Elements.Add(tileItemElement3);
			f_kierownicze.Id = 12;
			f_kierownicze.IsLarge = true;
			f_kierownicze.Name = "f_kierownicze";
			f_kierownicze.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_kierownicze_ItemClick);
			f_brygadzista.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			f_brygadzista.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
			f_brygadzista.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_brygadzista.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement4.Image = Resources.guest;
			tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement4.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement4.Text = "<size=20>Stanowisko<br>brygadzisty</size>";
			tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_brygadzista.Elements.Add(tileItemElement4);
			f_brygadzista.Id = 0;
			f_brygadzista.IsLarge = true;
			f_brygadzista.Name = "f_brygadzista";
			f_brygadzista.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_brygadzista_ItemClick);
			tileControl1.AllowDrag = false;
			tileControl1.BackColor = System.Drawing.Color.White;
			tileControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			tileControl1.Groups.Add(tileGroup2);
			tileControl1.IndentBetweenGroups = 60;
			tileControl1.IndentBetweenItems = 6;
			tileControl1.ItemPadding = new System.Windows.Forms.Padding(0);
			tileControl1.ItemSize = 104;
			tileControl1.Location = new System.Drawing.Point(804, 146);
			tileControl1.Margin = new System.Windows.Forms.Padding(0);
			tileControl1.MaxId = 2;
			tileControl1.Name = "tileControl1";
			tileControl1.Padding = new System.Windows.Forms.Padding(0);
			tileControl1.Size = new System.Drawing.Size(120, 230);
			tileControl1.TabIndex = 10;
			tileControl1.Text = "tileControl1";
			tileGroup2.Items.Add(f_serwisanci);
			tileGroup2.Items.Add(f_modularze);
			tileGroup2.Name = "tileGroup2";
			tileGroup2.Text = null;
			f_modularze.AppearanceItem.Normal.BackColor = System.Drawing.Color.DodgerBlue;
			f_modularze.AppearanceItem.Normal.BackColor2 = System.Drawing.SystemColors.MenuHighlight;
			f_modularze.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_modularze.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement5.Image = Resources.collaborator;
			tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileItemElement5.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement5.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Top;
			tileItemElement5.Text = "<size=12>Moduły</size>";
			f_modularze.Elements.Add(tileItemElement5);
			f_modularze.Id = 0;
			f_modularze.Name = "f_modularze";
			f_modularze.Padding = new System.Windows.Forms.Padding(4, 17, 4, 14);
			f_modularze.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_modularze_ItemClick);
			f_serwisanci.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Serwisant));
			f_serwisanci.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Serwisant));
			f_serwisanci.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_serwisanci.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement11.Image = Resources.serwisant4;
			tileItemElement11.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileItemElement11.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement11.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Top;
			tileItemElement11.Text = "<size=12>Serwis</size>";
			f_serwisanci.Elements.Add(tileItemElement11);
			f_serwisanci.Id = 1;
			f_serwisanci.Name = "f_serwisanci";
			f_serwisanci.Padding = new System.Windows.Forms.Padding(4, 17, 4, 14);
			f_serwisanci.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_serwisanci_ItemClick);
			adSliderPanel1.Controls.Add(tabPage1);
			adSliderPanel1.Controls.Add(tabPage2);
			adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			adSliderPanel1.Location = new System.Drawing.Point(0, 0);
			adSliderPanel1.Name = "adSliderPanel1";
			adSliderPanel1.SelectedIndex = 0;
			adSliderPanel1.Size = new System.Drawing.Size(1020, 420);
			adSliderPanel1.TabIndex = 1;
			tabPage1.Controls.Add(tableLayoutPanel1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(1012, 394);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "tabPage1";
			tabPage1.UseVisualStyleBackColor = true;
			tabPage2.Controls.Add(tableLayoutPanel2);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(1012, 394);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "tabPage2";
			tabPage2.UseVisualStyleBackColor = true;
			tableLayoutPanel2.BackColor = System.Drawing.Color.LightGray;
			tableLayoutPanel2.ColumnCount = 4;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 722f));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120f));
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.Controls.Add(tileControl3, 1, 1);
			tableLayoutPanel2.Controls.Add(tileControl4, 2, 1);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 364f));
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel2.Size = new System.Drawing.Size(1006, 388);
			tableLayoutPanel2.TabIndex = 1;
			tileControl3.AllowDrag = false;
			tileControl3.BackColor = System.Drawing.Color.White;
			tileControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			tileControl3.Groups.Add(tileGroup1);
			tileControl3.ItemSize = 170;
			tileControl3.Location = new System.Drawing.Point(82, 12);
			tileControl3.LookAndFeel.SkinName = "Office 2010 Blue";
			tileControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			tileControl3.LookAndFeel.UseDefaultLookAndFeel = false;
			tileControl3.Margin = new System.Windows.Forms.Padding(0);
			tileControl3.MaxId = 30;
			tileControl3.Name = "tileControl3";
			tileControl3.Padding = new System.Windows.Forms.Padding(8);
			tileControl3.Size = new System.Drawing.Size(722, 364);
			tileControl3.TabIndex = 9;
			tileControl3.Text = "tileControl3";
			tileGroup1.Items.Add(f_technolodzy);
			tileGroup1.Items.Add(f_magazynierzy);
			tileGroup1.Items.Add(f_handlowcy);
			tileGroup1.Items.Add(f_logistycy);
			tileGroup1.Name = "tileGroup1";
			tileGroup1.Text = null;
			f_technolodzy.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			f_technolodzy.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(128, 128, 255);
			f_technolodzy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_technolodzy.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement6.Image = (System.Drawing.Image)componentResourceManager.GetObject("tileItemElement6.Image");
			tileItemElement6.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement6.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement6.Text = "<size=20>Moduł<br>technologa</size>";
			tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_technolodzy.Elements.Add(tileItemElement6);
			f_technolodzy.Id = 16;
			f_technolodzy.IsLarge = true;
			f_technolodzy.Name = "f_technolodzy";
			f_technolodzy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_technolodzy_ItemClick);
			f_magazynierzy.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			f_magazynierzy.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 128);
			f_magazynierzy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_magazynierzy.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement7.Image = (System.Drawing.Image)componentResourceManager.GetObject("tileItemElement7.Image");
			tileItemElement7.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement7.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement7.Text = "<size=20>Moduł<br>magazyniera</size>";
			tileItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_magazynierzy.Elements.Add(tileItemElement7);
			f_magazynierzy.Id = 12;
			f_magazynierzy.IsLarge = true;
			f_magazynierzy.Name = "f_magazynierzy";
			f_magazynierzy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_magazynierzy_ItemClick);
			f_handlowcy.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			f_handlowcy.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 128);
			f_handlowcy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_handlowcy.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement8.Image = (System.Drawing.Image)componentResourceManager.GetObject("tileItemElement8.Image");
			tileItemElement8.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement8.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement8.Text = "<size=20>Moduł<br>handlowca</size>";
			tileItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_handlowcy.Elements.Add(tileItemElement8);
			f_handlowcy.Id = 8;
			f_handlowcy.IsLarge = true;
			f_handlowcy.Name = "f_handlowcy";
			f_handlowcy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_handlowcy_ItemClick);
			f_logistycy.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
			f_logistycy.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(128, 255, 128);
			f_logistycy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_logistycy.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement9.Image = (System.Drawing.Image)componentResourceManager.GetObject("tileItemElement9.Image");
			tileItemElement9.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
			tileItemElement9.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement9.Text = "<size=20>Moduł<br>logistyka</size>";
			tileItemElement9.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
			f_logistycy.Elements.Add(tileItemElement9);
			f_logistycy.Id = 0;
			f_logistycy.IsLarge = true;
			f_logistycy.Name = "f_logistycy";
			f_logistycy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_logistycy_ItemClick);
			tileControl4.AllowDrag = false;
			tileControl4.BackColor = System.Drawing.Color.White;
			tileControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
			tileControl4.Groups.Add(tileGroup4);
			tileControl4.ItemPadding = new System.Windows.Forms.Padding(0);
			tileControl4.ItemSize = 104;
			tileControl4.Location = new System.Drawing.Point(804, 256);
			tileControl4.Margin = new System.Windows.Forms.Padding(0);
			tileControl4.MaxId = 1;
			tileControl4.Name = "tileControl4";
			tileControl4.Padding = new System.Windows.Forms.Padding(0);
			tileControl4.Size = new System.Drawing.Size(120, 120);
			tileControl4.TabIndex = 10;
			tileControl4.Text = "tileControl4";
			tileGroup4.Items.Add(f_uzytkownicy);
			tileGroup4.Name = "tileGroup4";
			tileGroup4.Text = null;
			f_uzytkownicy.AppearanceItem.Normal.BackColor = System.Drawing.Color.DodgerBlue;
			f_uzytkownicy.AppearanceItem.Normal.BackColor2 = System.Drawing.SystemColors.Highlight;
			f_uzytkownicy.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			f_uzytkownicy.AppearanceItem.Normal.Options.UseBackColor = true;
			tileItemElement10.Image = Resources.administrator21;
			tileItemElement10.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileItemElement10.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
			tileItemElement10.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Top;
			tileItemElement10.Text = "<size=12>Stanowiska</size>";
			tileItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
			f_uzytkownicy.Elements.Add(tileItemElement10);
			f_uzytkownicy.Id = 0;
			f_uzytkownicy.Name = "f_uzytkownicy";
			f_uzytkownicy.Padding = new System.Windows.Forms.Padding(4, 17, 4, 14);
			f_uzytkownicy.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(f_uzytkownicy_ItemClick);
			tableLayoutPanel3.ColumnCount = 3;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanel3.Controls.Add(panel1, 1, 1);
			tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 3;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanel3.Size = new System.Drawing.Size(1040, 440);
			tableLayoutPanel3.TabIndex = 2;
			panel1.BackColor = System.Drawing.Color.LightGray;
			panel1.Controls.Add(adSliderPanel1);
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(10, 10);
			panel1.Margin = new System.Windows.Forms.Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1020, 420);
			panel1.TabIndex = 2;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.Silver;
			base.Controls.Add(tableLayoutPanel3);
			base.Name = "Z_Powitalny_Role3";
			base.Size = new System.Drawing.Size(1040, 440);
			tableLayoutPanel1.ResumeLayout(false);
			adSliderPanel1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
