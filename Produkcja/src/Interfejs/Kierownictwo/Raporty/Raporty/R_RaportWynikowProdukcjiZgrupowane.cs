/*
 * Hosts a grouped-summary control that fills the whole area and switches it to manager mode on
 * construction; static fields hold this report's image, header, description and help key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Produkcja.Interfejs.Pracownicza.Zestawienia;
using Produkcja.Properties;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWynikowProdukcjiZgrupowane : UserControl
    {
        public static Image Obrazek = Resources.wyroby;
        public static string Naglowek = "Raport zgrupowanych wyników produkcji";
        public static string Opis = "Zestawienie danych na temat ilości wyprodukowanych produktów w danym okresie z punktu widzenia wyrobów i dni";
        public static string HasloPomocy = "Raport_zgrupowanych_wyników_produkcji";
        
        public R_RaportWynikowProdukcjiZgrupowane()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates this field; before that call it is
            // still null.
            c_ZgrupowaneZestawienia1.UstawTrybKierowniczy();
            
        }

        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {

        }
    }
}
