/*
 * Displays one measurement record: read-only header fields for reporter, date, workstation and
 * station, an editable notes box, and a panel of measurement fields built from the measurement
 * card's field definitions. UzupelnijDane fills everything after construction. When edycja is
 * false, notes become read-only and all three group captions switch to green.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class Z_Pomiar : UserControl
    {
        public adBazaProdukcja.Encje.Pomiar pomiar;
        private adBazaProdukcja.Encje.NormaProdukcji norma;
        /// <summary>
        /// Reads the text box directly, so it returns any edits typed after UzupelnijDane rather
        /// than the stored _pomiar.Uwagi.
        /// </summary>
        public String Uwagi => f_uwagi.Text;

        public Z_Pomiar()
        {
            InitializeComponent();
        }

        public void UzupelnijDane(adBazaProdukcja.Encje.Pomiar _pomiar,
            adBazaProdukcja.Encje.NormaProdukcji _norma, Boolean edycja)
        {
            this.pomiar = _pomiar;
            this.norma = _norma;

            f_pracownik.Value = _pomiar.Raportujacy.ToString();
            f_data.Value = _pomiar.DataUtworzenia;
            f_stacja.Value = _pomiar.StacjaRobocza.ToString();
            f_stanowisko.Value = _pomiar.Stanowisko.ToString();
            f_uwagi.Text = _pomiar.Uwagi;
            adGrupa2.Text = "Pola pomiaru: " + _pomiar.KartaPomiarowa.Nazwa;
            
            // Layout is suspended and the control hidden while the fields load, so they appear
            // together once ResumeLayout runs.
            c_PolaWlasne1.SuspendLayout();
            c_PolaWlasne1.Visible = false;
            // Passes !edycja, the same flag that below makes the notes read-only.
            c_PolaWlasne1.ZaladujPolaWalsne(_pomiar.KartaPomiarowa.DefinicjaPol, _pomiar, _pomiar.PolaWlasne, norma, !edycja);
            c_PolaWlasne1.Visible = true;
            c_PolaWlasne1.ResumeLayout();
            
            if (!edycja)
            {
                f_uwagi.ReadOnly = true;
                adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
                adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
                adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            }
        }
    }
}
