/*
 * Maps one kk_ database row into a barcode entity linked to a product. EncjaZRow passes the
 * product key to the constructor and copies the code text. The Towar getter loads the product
 * through the IBazaERP repository on first read and caches it.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja kodu kreskowego towaru - implementacja IKodKreskowyERP
    /// </summary>
    [ComVisible(false)]
    public class KodKreskowyGT : EncjaBazowy, IKodKreskowyERP
    {
        ITowarERP towar;

        public override int Id { get; set; }

        /// <summary>
        /// A value of 0 means no product; only the constructor and the Towar setter change it.
        /// </summary>
        public int Towar_Id { get; private set; }
        public ITowarERP Towar
        {
            get
            {
                // 0 (zero) oznacza, że encja ma wartość NULL

                if (towar == null && Towar_Id != 0)
                {
                    string blad;
                    ITowarERP _towar;

                    // A failed lookup drops the error text and caches nothing, so each later read
                    // queries again.
                    if (Baza.Towary.PobierzTowar(out _towar, out blad, Towar_Id))
                    {
                        towar = _towar;
                        return towar;
                    }
                    else
                        return null;
                }
                else
                    return towar;
            }
            set
            {
                towar = value;
                // Keeps the key matched to the object, and a null product resets the key to 0.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        public string Kod { get; set; }

        public KodKreskowyGT(IBazaERP erp, int _Towar_Id)
            : base(erp)
        {
            Towar_Id = _Towar_Id;
        }


        // Statyczna klasa fabryczna

        public static IKodKreskowyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The product key goes through the constructor because Towar_Id has a private setter
            // and cannot be set in the initializer.
            return new KodKreskowyGT(bazaSubiekta, r["kk_IdTowar"].NaInt2())
            {
                Id = r["kk_Id"].NaInt2(),
                Kod = r["kk_Kod"].NaString2()
            };
        }
    }
}
