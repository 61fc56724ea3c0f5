/*
 * A report user control whose constructor builds the designer layout, then creates a _Buffor over
 * the Program.BazaProdukcji, Program.BazaMagazyn and Program.BazaKadry handles and collapses the
 * adGrupa4 group.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using System.ComponentModel;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci2023 : UserControl
    {
        /// <summary>
        /// Created once per control instance in the constructor, after the layout is built.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;
        adBazaProdukcja.Encje.Pracownik[] pracownicy;
        private TableLayoutPanel tableLayoutPanel1;
        private adGrupa adGrupa1;
        private adGrupa adGrupa2;
        private adGrupa adGrupa3;
        private DataGridView f_pw;
        private DataGridView f_pj;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private adGrupa adGrupa5;
        private adGrupa adGrupa4;
        private TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adGridControl f_kwartaly;
        private DevExpress.XtraGrid.Views.Grid.GridView f_kwartalyView;
        private adGrupa adGrupa6;
        private DataGridView f_pkw;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private IContainer components = null;

        public R_RaportWydajnosci2023()
        {
            // Must run first: it creates adGrupa4 and the other designer controls, so setting
            // Zwiniety before this call would dereference a null field.
            InitializeComponent();
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // Only this group starts collapsed; the other groups keep the state the designer gave
            // them.
            adGrupa4.Zwiniety = true;
        }
    }
}
