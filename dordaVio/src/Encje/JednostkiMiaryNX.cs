/*
 * Represents one row for a product with NazwaJednMiary, a decimal Przelicznik and a DlaNaklejek
 * flag. The product itself is fetched through Baza on the first read of Towar and then cached.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class JednostkiMiaryNX : EncjaBazowy, IJednostkiMiaryERP
    {		
        public override int Id { get; set; }
        public int Towar_Id { get; private set; }

        private ITowarERP towar;
        /// <summary>
        /// Queries Baza.Towary only while nothing is cached and Towar_Id is nonzero. A failure
        /// returns null uncached and is retried on the next read, and setting null resets Towar_Id
        /// to 0.
        /// </summary>
        public ITowarERP Towar
        {
            get
            {
                if ((towar == null) && (Towar_Id != 0))
                {
                    string blad;
                    ITowarERP wynik;
                    if (Baza.Towary.PobierzTowar(out wynik, out blad, Towar_Id))
                    {
                        towar = wynik;
                        return towar;
                    }
                    else
                        return null;
                }
                else
                    return towar;
            }
            set { towar = value; Towar_Id = value == null ? 0 : value.Id; }
        }
		public string NazwaJednMiary { get; set; }
        public decimal Przelicznik { get; set; }
        public bool DlaNaklejek { get; set; }

        public JednostkiMiaryNX(IBazaERP erp, int _Towar_Id)
            : base(erp)
        {
            Towar_Id = _Towar_Id;
        }

        /// <summary>
        /// Returns JednostkiMiaryNX itself rather than the interface. NazwaJednMiary is filled from
        /// the jm_IdJednMiary column, and Przelicznik is read with NaDecimal.
        /// </summary>
        public static JednostkiMiaryNX EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new JednostkiMiaryNX(bazaSubiekta, r["jm_IdTowar"].NaInt())
            {
                Id = r["jm_Id"].NaInt(),
				NazwaJednMiary = r["jm_IdJednMiary"].NaString(),
                Przelicznik = r["jm_Przelicznik"].NaDecimal(),
                DlaNaklejek = r["jm_DlaNaklejek"].NaBoolean(),
            };
        }
		
		public override string ToString()
		{
			return NazwaJednMiary;
		}
    }
}
