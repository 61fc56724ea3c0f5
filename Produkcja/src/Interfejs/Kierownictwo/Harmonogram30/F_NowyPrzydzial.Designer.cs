using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    // The form's designer part and its opening. The fields,
    // the two ShowDialog forms its callers use (Z_Harmonogram30: edit an assignment, add one for an
    // order item) and the controls its code reads, laid out plainly.
    partial class F_NowyPrzydzial
    {
        private System.ComponentModel.IContainer components = null;

        PozycjaZlecenia pozycja;
        Przydział przydzial;
        Stanowisko[] stanowiska;
        ParaStanowisk[] pary;
        FlagaWlasna[] flagi;
        GeneratorBloczkow generatorBloczkow;

        /// <summary>The assignment saved by the form (the edited one, or the new one).</summary>
        public Przydział ValuePrzydzial1 { get; set; }
        /// <summary>The paired assignment when the chosen position is a pair of stations.</summary>
        public Przydział ValuePrzydzial2 { get; set; }

        public F_NowyPrzydzial()
        {
            InitializeComponent();
        }

        /// <summary>Edits an existing assignment; Abort when it cannot be locked.</summary>
        public DialogResult ShowDialog(Przydział _przydzial, GeneratorBloczkow _generatorBloczkow)
        {
            if (!Zablokuj(TypObiektu.Przydzial, _przydzial.Id, "Przydziale"))
                return DialogResult.Abort;
            przydzial = _przydzial;
            Przygotuj(_przydzial.PozycjaZlecenia, _generatorBloczkow);
            f_ilosc.Value = przydzial.Ilosc;
            f_akordowy.Value = przydzial.Akordowy;
            f_uwolniony.Value = przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
            f_dodatkoweUwagi.Value = przydzial.DodatkoweInfo ?? "";
            f_uwagaFlagi.Value = przydzial.FlagaWlasnaUwaga.NaString();
            if (przydzial.FlagaWlasna != null)
                for (int i = 1; i < f_flaga.ValueControl.Items.Count; i++)
                    if (((FlagaWlasna)f_flaga.ValueControl.Items[i]).Id == przydzial.FlagaWlasna.Id)
                        f_flaga.ValueControl.SelectedIndex = i;
            f_gdzie.Visible = false;
            WstawPracownikow();
            UstalPrzewidywaneCzasy(false);
            return ShowDialog();
        }

        /// <summary>Adds an assignment for an order item; Abort when the item cannot be locked.</summary>
        public DialogResult ShowDialog(PozycjaZlecenia _pozycja, GeneratorBloczkow _generatorBloczkow)
        {
            if (!Zablokuj(TypObiektu.Harmonogram_NowyPrzydzial, _pozycja.Id, "Pozycji zlecenia"))
                return DialogResult.Abort;
            pozycja = _pozycja;
            Przygotuj(_pozycja, _generatorBloczkow);
            pozycja.Przydziały = null;
            f_ilosc.Value = Math.Max(0, pozycja.Ilosc_Zlecenia - pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(p => p.Ilosc));
            f_akordowy.Value = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe
                || (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoKolejkowe && pozycja.DomyslnieAkord);
            f_gdzie.Visible = true;
            f_gdzie.Items.Clear();
            f_gdzie.Items.Add("Wstaw na koniec kolejki");
            f_gdzie.Items.Add("Wstaw na 3. miejsce kolejki");
            f_gdzie.Items.Add("Wstaw według terminu");
            f_gdzie.Items.Add("Wstaw według stanu maszyny i wyrobu");
            f_gdzie.SelectedIndex = 0;
            WstawPracownikow();
            UstalPrzewidywaneCzasy(false);
            return ShowDialog();
        }

        bool Zablokuj(TypObiektu typ, int id, string napis)
        {
            if (!Blokada.ZalozBlokade(out bool b, out Blokada bb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, typ, id, Ustawienia.Handler.WybranyUżytkownik, 60))
            {
                MessageBox.Show("Błąd zakładania blokady na " + napis, "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!b)
            {
                MessageBox.Show("Nie można edytować tej " + napis + " ponieważ inny Użytkownik właśnie ją modyfikuje: " + bb.Użytkownik + " od: " + bb.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>Stations of the item's team and the active flags, as F_NowePrzydzialy loads them.</summary>
        void Przygotuj(PozycjaZlecenia poz, GeneratorBloczkow _generatorBloczkow)
        {
            generatorBloczkow = _generatorBloczkow;
            Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, generatorBloczkow.buffor);
            stanowiska = stanowiska.Where(s => (s.Pracownik != null && s.Ojciec != null && s.Ojciec_Id == poz.Stanowisko_Id) || (s.Rola == Rola.Brygadzista && s.Koszykowa && s.Id == poz.Stanowisko_Id)).ToArray();
            ParaStanowisk.Wczytaj_WgIdBrygady(out pary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, poz.Stanowisko_Id, generatorBloczkow.buffor);
            pary = pary.Where(p => p.AktywneStanowiska).ToArray();
            f_uwagiZlecenia.Value = poz.Zlecenie.Info ?? "";
            f_uwaga.Value = poz.Info ?? "";
            f_flaga.ValueControl.Items.Clear();
            f_flaga.ValueControl.Items.Add("(brak)");
            f_flaga.ValueControl.SelectedIndex = 0;
            if (FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.PrzydzialProdukcji))
                foreach (var flaga in flagi.Where(f => f.Aktywna).OrderBy(f => f.Opis))
                    f_flaga.ValueControl.Items.Add(flaga);
            f_flaga.Visible = f_flaga.ValueControl.Items.Count > 1;
            f_uwagaFlagi.Visible = f_flaga.Visible;
        }

        private adKontrolki.adGrupa adGrupa1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_nazwaZlecenia;
        private adKontrolki.Layout.adPoleText2 f_uwagiZlecenia;
        private adKontrolki.Layout.adPoleText2 f_uwaga;
        private adKontrolki.Layout.adPoleText2 f_hala;
        private adKontrolki.Layout.adPoleText2 f_magazynierzy;
        private adKontrolki.Layout.adPoleGridLookUp f_pracownik2;
        private adKontrolki.GridScheme.adLinkLabel f_podpowiedzPracownika;
        private adKontrolki.GridScheme.adLinkLabel f_podpowiedzWolnego;
        private adKontrolki.Layout.adPoleNumeric f_ilosc;
        private adKontrolki.Layout.adPoleCheckBox f_akordowy;
        private adKontrolki.Layout.adPoleCheckBox f_uwolniony;
        private adKontrolki.Layout.adPoleText2 f_start;
        private adKontrolki.Layout.adPoleText2 f_stop;
        private adKontrolki.Layout.adPoleText2 f_praca;
        private adKontrolki.Layout.adPoleList f_flaga;
        private adKontrolki.Layout.adPoleText2 f_uwagaFlagi;
        private adKontrolki.Layout.adPoleText2 f_dodatkoweUwagi;
        public ComboBox f_gdzie;
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private Timer timer_1s;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.f_nazwaZlecenia = new adKontrolki.Layout.adPoleText2();
            this.f_uwagiZlecenia = new adKontrolki.Layout.adPoleText2();
            this.f_uwaga = new adKontrolki.Layout.adPoleText2();
            this.f_hala = new adKontrolki.Layout.adPoleText2();
            this.f_magazynierzy = new adKontrolki.Layout.adPoleText2();
            this.f_pracownik2 = new adKontrolki.Layout.adPoleGridLookUp();
            this.f_podpowiedzPracownika = new adKontrolki.GridScheme.adLinkLabel();
            this.f_podpowiedzWolnego = new adKontrolki.GridScheme.adLinkLabel();
            this.f_ilosc = new adKontrolki.Layout.adPoleNumeric();
            this.f_akordowy = new adKontrolki.Layout.adPoleCheckBox();
            this.f_uwolniony = new adKontrolki.Layout.adPoleCheckBox();
            this.f_start = new adKontrolki.Layout.adPoleText2();
            this.f_stop = new adKontrolki.Layout.adPoleText2();
            this.f_praca = new adKontrolki.Layout.adPoleText2();
            this.f_flaga = new adKontrolki.Layout.adPoleList();
            this.f_uwagaFlagi = new adKontrolki.Layout.adPoleText2();
            this.f_dodatkoweUwagi = new adKontrolki.Layout.adPoleText2();
            this.f_gdzie = new ComboBox();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.timer_1s = new Timer(this.components);
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Dock = DockStyle.Fill;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Text = "Przydział";
            // 
            // tableLayoutPanel1: two columns of fields
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            Control[] pola = { this.f_nazwaZlecenia, this.f_hala, this.f_uwagiZlecenia, this.f_magazynierzy, this.f_uwaga, this.f_ilosc,
                this.f_pracownik2, this.f_akordowy, this.f_podpowiedzPracownika, this.f_podpowiedzWolnego, this.f_start, this.f_uwolniony,
                this.f_stop, this.f_praca, this.f_flaga, this.f_uwagaFlagi, this.f_dodatkoweUwagi };
            this.tableLayoutPanel1.RowCount = (pola.Length + 1) / 2 + 1;
            for (int i = 0; i < this.tableLayoutPanel1.RowCount - 1; i++)
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            for (int i = 0; i < pola.Length; i++)
            {
                pola[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(pola[i], i % 2, i / 2);
            }
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.f_nazwaZlecenia.Caption = "Zlecenie:";
            this.f_nazwaZlecenia.ReadOnly = true;
            this.f_hala.Caption = "Hala:";
            this.f_hala.ReadOnly = true;
            this.f_uwagiZlecenia.Caption = "Uwagi zlecenia:";
            this.f_uwagiZlecenia.ReadOnly = true;
            this.f_magazynierzy.Caption = "Magazynierzy:";
            this.f_magazynierzy.ReadOnly = true;
            this.f_uwaga.Caption = "Uwaga pozycji:";
            this.f_uwaga.ReadOnly = true;
            this.f_ilosc.Caption = "Ilość:";
            this.f_ilosc.ValueControl.DecimalPlaces = 3;
            this.f_ilosc.ValueControl.Maximum = 1000000000M;
            this.f_ilosc.ValueControl.ValueChanged += new EventHandler(this.seIlość_EditValueChanged);
            this.f_pracownik2.Caption = "Stanowisko:";
            this.f_pracownik2.ValueControl.EditValueChanged += new EventHandler(this.cbPracownik_EditValueChanged);
            this.f_pracownik2.ValueControl.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.f_pracownik2_ValueControl_QueryPopUp);
            this.f_pracownik2.ValueControl.Click += new EventHandler(this.f_pracownik2_ValueControl_Properties_Click);
            this.f_akordowy.Caption = "Akordowy:";
            this.f_akordowy.ValueControl.CheckedChanged += new EventHandler(this.chkAkordowy_CheckedChanged);
            this.f_podpowiedzPracownika.Text = "Podpowiedz pracownika";
            this.f_podpowiedzPracownika.LinkClicked += new LinkLabelLinkClickedEventHandler(this.f_podpowiedzPracownika_LinkClicked);
            this.f_podpowiedzWolnego.Text = "Podpowiedz najszybciej wolnego";
            this.f_podpowiedzWolnego.LinkClicked += new LinkLabelLinkClickedEventHandler(this.f_podpowiedzWolnego_LinkClicked);
            this.f_start.Caption = "Start:";
            this.f_start.ReadOnly = true;
            this.f_uwolniony.Caption = "Uwolniony:";
            this.f_stop.Caption = "Koniec:";
            this.f_stop.ReadOnly = true;
            this.f_praca.Caption = "Czas pracy:";
            this.f_praca.ReadOnly = true;
            this.f_flaga.Caption = "Flaga:";
            this.f_flaga.ValueControl.SelectedIndexChanged += new EventHandler(this.adPoleList1_ValueControl_SelectedIndexChanged);
            this.f_uwagaFlagi.Caption = "Uwaga flagi:";
            this.f_dodatkoweUwagi.Caption = "Uwagi:";
            // 
            // tableLayoutPanel2: where to queue, save, cancel
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel2.Controls.Add(this.f_gdzie, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAnuluj, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnZapisz, 3, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Height = 40;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.f_gdzie.Dock = DockStyle.Fill;
            this.f_gdzie.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_gdzie.Name = "f_gdzie";
            this.btnAnuluj.Dock = DockStyle.Fill;
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            this.btnZapisz.Dock = DockStyle.Fill;
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
            // 
            // timer_1s
            // 
            this.timer_1s.Enabled = true;
            this.timer_1s.Interval = 1000;
            this.timer_1s.Tick += new EventHandler(this.timer_1s_Tick);
            // 
            // F_NowyPrzydzial
            // 
            this.ClientSize = new System.Drawing.Size(900, 380);
            this.Controls.Add(this.adGrupa1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "F_NowyPrzydzial";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Przydział";
            this.FormClosed += new FormClosedEventHandler(this.F_NowyPrzydzial_FormClosed);
            this.Shown += new EventHandler(this.F_NowyPrzydzial_Shown);
            this.ResumeLayout(false);
        }
    }
}
