/*
 * Supplies the component description that the host reads through its KomponentInfo interface:
 * object type, name, description, version, an empty licence text and fixed producer contact
 * strings. The constructor sets the values once. The exception is the version, which derived
 * classes can change through the protected setter.
 */
using System;
using InsERT;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class KomponentInfo : InsERT.KomponentInfo
    {
        /// <summary>
        /// Obiekt throws while this is null; the constructor assigns it.
        /// </summary>
        NavireoObiektEnum? obiekt = null;
        string opis = "";
        string nazwa = "";
        Version wersja = new Version(@"1.0.0.0");

        public KomponentInfo(InsERT.NavireoObiektEnum typObiektu, string nazwa, string opis)
        {
            obiekt = typObiektu;
            // An empty name or description becomes a single space, so "" is stored as " ". A null
            // argument throws on Length.
            this.nazwa = nazwa.Length > 0 ? nazwa : @" ";
            this.opis = opis.Length > 0 ? opis : @" ";
        }

        #region KomponentInfo Members

        public InsERT.Licencja Licencja
        {
            get
            {
                // Each read builds a new Licencja with empty text.
                return new Licencja()
                {
                    TekstLicencji = string.Empty
                };
            }
        }

        public string Nazwa
        {
            get
            {
                return nazwa;
            }
        }

        public InsERT.NavireoObiektEnum Obiekt
        {
            get
            {
                if (obiekt.HasValue) return obiekt.Value;
                throw new Exception("Nie wybrano typu obiektu");
            }
        }

        public virtual string Opis
        {
            get
            {
                return opis;
            }
        }

        public string ProducentAdres
        {
            get
            {
                return @"ul. Przykładowa 1, 00-000 Miasto";
            }
        }

        public string ProducentEmail
        {
            get
            {
                return @"biuro@syvazo.example";
            }
        }

        public string ProducentFaks
        {
            get
            {
                return @"(brak)";
            }
        }

        public string ProducentNazwa
        {
            get
            {
                return @"Syvazo S.A.";
            }
        }

        public string ProducentTelefon1
        {
            get
            {
                return @"+48 00 000 00 00";
            }
        }

        public string ProducentTelefon2
        {
            get
            {
                return @"(brak)";
            }
        }

        public string ProducentWWW
        {
            get
            {
                return @"https://www.syvazo.example/";
            }
        }

        public string Wersja
        {
            get
            {
                return wersja.ToString();
            }
            protected set
            {
                // Parsed by System.Version, so the text needs two to four numeric parts, e.g.
                // "2.1" reads back as "2.1"; other input throws.
                wersja = new Version(value);
            }
        }

        #endregion
    }
}
