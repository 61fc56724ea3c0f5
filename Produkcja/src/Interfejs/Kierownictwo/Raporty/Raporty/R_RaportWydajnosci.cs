/*
 * A Windows Forms user control for a performance report. It holds layout panels, adGrupa groups,
 * three DataGridView tables and a DevExpress grid view. On construction it builds the control
 * tree, creates a _Buffor over the three database objects held by Program, and sets adGrupa4 to
 * start with Zwiniety set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci : UserControl
    {
        /// <summary>
        /// Stays null until the constructor assigns a _Buffor over Program's databases.
        /// </summary>
        _Buffor buffor = null;
        /// <summary>
        /// Starts null, and nothing in the constructor fills it.
        /// </summary>
        Pracownik[] pracownicy = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa2;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.DataGridView f_pw;
        private System.Windows.Forms.DataGridView f_pj;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private adKontrolki.adGrupa adGrupa5;
        private adKontrolki.adGrupa adGrupa4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adGridControl f_kwartaly;
        private DevExpress.XtraGrid.Views.Grid.GridView f_kwartalyView;
        private adKontrolki.adGrupa adGrupa6;
        private System.Windows.Forms.DataGridView f_pkw;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.ComponentModel.IContainer components = null;

        public R_RaportWydajnosci()
        {
            // Must run before adGrupa4 is used below, because the control fields have no
            // initializers and stay null until something assigns them.
            InitializeComponent();

            // The three Program database objects are passed in this fixed order, so the
            // constructor's parameter order must match.
            this.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // The group starts with Zwiniety set to true when the control is first shown.
            adGrupa4.Zwiniety   = true;
        }
    }
}
