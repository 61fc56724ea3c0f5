/*
 * Holds an entry tied to one ITowarERP, with a name read from jm_IdJednMiary, a decimal
 * Przelicznik and a DlaNaklejek flag. The ITowarERP is loaded through Baza by Towar_Id on first
 * read. Unlike the other factories here, EncjaZRow uses the NaInt, NaString, NaDecimal and
 * NaBoolean conversions and returns the concrete class.
 */
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using InsERT;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class JednostkiMiaryGT : EncjaBazowy, IJednostkiMiaryERP
    {
        #region IJednostkiMiaryERP Members

        private ITowarERP towar;

        public override int Id{ get; set; }

        public int Towar_Id { get; private set; }

        public ITowarERP Towar
        {
            get
            {
                // With Towar_Id 0 nothing is queried and null is returned. A failed PobierzTowar
                // also returns null but leaves the cache empty, so the next read retries.
                if (towar == null && Towar_Id != 0)
                {
                    string bd; ITowarERP towar2;
                    if (Baza.Towary.PobierzTowar(out towar2, out bd, Towar_Id))
                    {
                        towar = towar2;
                        return towar;
                    }
                    return null;
                }
                return towar;
            }
            set
            {
                towar = value;
                Towar_Id = (value == null ? 0 : value.Id);
            }
        }

        public string NazwaJednMiary { get; set; }

        public decimal Przelicznik { get; set; }

        public bool DlaNaklejek { get; set; }

        public JednostkiMiaryGT(IBazaERP erp, int _Towar_Id)
            : base(erp)
        {
            Towar_Id = _Towar_Id;
        }

        public static JednostkiMiaryGT EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The ITowarERP id goes through the constructor because Towar_Id has a private setter.
            return new JednostkiMiaryGT(bazaSubiekta, r["jm_IdTowar"].NaInt())
            {
                Id = r["jm_Id"].NaInt()
                ,
                NazwaJednMiary = r["jm_IdJednMiary"].NaString()
                ,
                Przelicznik = r["jm_Przelicznik"].NaDecimal()
                ,
                DlaNaklejek = r["jm_DlaNaklejek"].NaBoolean()
            };
        }
        
        /// <summary>
        /// Shows the name read from the jm_IdJednMiary column.
        /// </summary>
        public override string ToString()
        {
            return NazwaJednMiary;
        }

        #endregion
    }
}
