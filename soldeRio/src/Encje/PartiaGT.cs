/*
 * Maps one database row into a PartiaGT linked to a document line. EncjaZRow passes the line key
 * to the constructor and copies Termin, Ilosc, Numer and Komentarz. The PozycjaDokumentu getter
 * fetches the line through the IBazaERP repository on first read and caches it.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja partii - implementacja IPartiaERP
    /// </summary>
    [ComVisible(false)]
    public class PartiaGT : EncjaBazowy, IPartiaERP
    {
        IPozycjaDokumentuERP pozycjaDokumentu;

        public override int Id { get; set; }

        /// <summary>
        /// A value of 0 means no document line; only the constructor and the PozycjaDokumentu
        /// setter change it.
        /// </summary>
        public int PozycjaDokumentu_Id { get; private set; }
        public IPozycjaDokumentuERP PozycjaDokumentu 
        {
            get
            {
                // 0 (zero) oznacza, że encja ma wartość NULL

                if (pozycjaDokumentu == null && PozycjaDokumentu_Id != 0)
                {
                    string blad;
                    IPozycjaDokumentuERP _pozycjaDokumentu;

                    // A failed fetch discards the error text and caches nothing, so every later
                    // read tries again.
                    if (Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out _pozycjaDokumentu, out blad, PozycjaDokumentu_Id))
                    {
                        pozycjaDokumentu = _pozycjaDokumentu;
                        return pozycjaDokumentu;
                    }
                    else
                        return null;
                }
                else
                    return pozycjaDokumentu;
            }
            set
            {
                pozycjaDokumentu = value;
                // A null line resets the key to 0, which stops the getter from querying.
                PozycjaDokumentu_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Nullable, and the factory fills it through NaDateN2, so a row may leave Termin empty.
        /// </summary>
        public DateTime? Termin { get; set; }
        public decimal Ilosc { get; set; }
        public string Numer { get; set; }
        public string Komentarz { get; set; }

        public PartiaGT(IBazaERP erp, int _PozycjaDokumentu_Id)
            : base(erp)
        {
            PozycjaDokumentu_Id = _PozycjaDokumentu_Id;
        }


        // Statyczna klasa fabryczna

        public static IPartiaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Here the column names carry no table prefix (Id, PozycjaDokumentu_Id, Termin), so
            // the row must come from a result set with exactly these names.
            return new PartiaGT(bazaSubiekta, r["PozycjaDokumentu_Id"].NaInt2())
            {
                Id = r["Id"].NaInt2(),
                Termin = r["Termin"].NaDateN2(),
                Ilosc = r["Ilosc"].NaDecimal2(),
                Numer = r["Numer"].NaString2(),
                Komentarz = r["Komentarz"].NaString2()
            };
        }
    }
}
