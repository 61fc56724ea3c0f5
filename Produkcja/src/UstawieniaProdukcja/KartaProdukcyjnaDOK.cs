/*
 * Plain data holders for a printed production card: print date and author, customer lines,
 * product, and positions. The positions come either as one flat list or grouped into sections,
 * each with its own list. Every value, quantities included, is a string, so all formatting must
 * happen before the fields are filled. The types have no logic, and their lists stay null until
 * assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using adWspolne;
using adBazaProdukcja.Encje;

namespace Produkcja.UstawieniaProdukcja
{
    public class KartaProdukcyjnaDOK
    {
        public KartaProdukcyjnaDOK()
        {
        }
        public string DataWydruku { get; set; }
        public string PracownikWydruku { get; set; }
        public string Wspolrzedne { get; set; }
        public string Termin { get; set; }
        public string NumerZKcaly { get; set; }

        #region Klient
        public string Klient1 { get; set; }
        public string Klient2 { get; set; }
        public string Klient3 { get; set; }
        public string Klient4 { get; set; }
        #endregion

        #region Produkt
        public string ProduktSymbol { get; set; }
        public string ProduktNazwa { get; set; }
        public string ProduktIlość { get; set; }
        #endregion

        #region Pozycje
        /// <summary>
        /// Flat list of positions, separate from the section lists in Sekcje. Either one may be
        /// filled.
        /// </summary>
        public List<PozycjaKartaProdukcyjnaDOK> Pozycje { get; set; }
        #endregion

        public List<SekcjaKartyProdukcyjnejDOK> Sekcje { get; set; }
    }
    public class SekcjaKartyProdukcyjnejDOK
    {
        /// <summary>
        /// A public field, not a property. It is nullable, so a section may carry no CechaId.
        /// </summary>
        public int? CechaId;
        public string Naglowek { get; set; }
        public string Opis { get; set; }
        public List<PozycjaKartaProdukcyjnaDOK> Pozycje { get; set; }
    }

	public class PozycjaKartaProdukcyjnaDOK
	{
        public PozycjaKartaProdukcyjnaDOK()
        {
        }

        public string LP { get; set; }
        public string LP2 { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Uwagi { get; set; }

        /// <summary>
        /// Quantity is stored as text, so nothing here parses or rounds it.
        /// </summary>
        public string Ilosc { get; set; }

        public string Jm { get; set; }

        public string Lokalizacja { get; set; }

        public string SymbolUdostawcy { get; set; }


    }


}
