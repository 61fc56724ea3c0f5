// Installer page 3 of Z_Instalator: the support partner named by the licence.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_03Opiekun : Z_StronaKreatora
    {
        private Label f_dane;
        private adBazaProdukcja.Encje.Opiekun wybranyOpiekun;

        public Z_Instalator_03Opiekun() : base("Opiekun programu", false)
        {
            DodajOpis("Opiekunem programu, wskazanym w licencji, jest:");
            f_dane = DodajOpis("", 160);
        }

        public adBazaProdukcja.Encje.Opiekun WybranyOpiekun
        {
            get { return wybranyOpiekun; }
            // Assigning an opiekun refreshes the label immediately, so the page shows current data
            // without waiting for a separate Reset.
            set { wybranyOpiekun = value; Reset(); }
        }

        public override void Reset()
        {
            // With no opiekun a placeholder is shown. Otherwise each item gets its own line in
            // this order: name, street, postcode with town, NIP, both phones, e-mail and website.
            // Because string.Join treats null parts as empty, missing data leaves a blank line
            // instead of failing.
            f_dane.Text = wybranyOpiekun == null ? "(brak danych opiekuna)" : string.Join(Environment.NewLine, new string[] {
                wybranyOpiekun.Nazwa, wybranyOpiekun.Ulica, wybranyOpiekun.Kod + " " + wybranyOpiekun.Miasto, "NIP: " + wybranyOpiekun.NIP,
                "tel. " + wybranyOpiekun.Telefon1 + " " + wybranyOpiekun.Telefon2, wybranyOpiekun.EMail, wybranyOpiekun.WWW });
        }
    }
}
