/*
 * Holds the product parameter names read from one `twp_` row: eight field names and ten price
 * names, each a plain string with no lazy lookups. `EncjaZRow` builds the object from a `DataRow`.
 * `Pola` gives numbered access to the field names.
 */
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Runtime.InteropServices;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class TowarParametrGT : EncjaBazowy, ITowarParametrERP
    {
        public override int Id { get; set; }
        /// <summary>
        /// `NazwaPole1` to `NazwaPole8` are the only properties `Pola` can return, so adding a
        /// ninth field name also needs a new branch there.
        /// </summary>
        public string NazwaPole1 { get; set; }
        public string NazwaPole2 { get; set; }
        public string NazwaPole3 { get; set; }
        public string NazwaPole4 { get; set; }
        public string NazwaPole5 { get; set; }
        public string NazwaPole6 { get; set; }
        public string NazwaPole7 { get; set; }
        public string NazwaPole8 { get; set; }
     
        /// <summary>
        /// The ten price names have no numbered accessor like `Pola`; callers read each property by
        /// name.
        /// </summary>
        public string NazwaCeny1 { get; set; }
        public string NazwaCeny2 { get; set; }
        public string NazwaCeny3 { get; set; }
        public string NazwaCeny4 { get; set; }
        public string NazwaCeny5 { get; set; }
        public string NazwaCeny6 { get; set; }
        public string NazwaCeny7 { get; set; }
        public string NazwaCeny8 { get; set; }
        public string NazwaCeny9 { get; set; }
        public string NazwaCeny10 { get; set; }

        /// <summary>
        /// Maps 1 to 8 onto `NazwaPole1` to `NazwaPole8` through a fixed if-chain. For example,
        /// `Pola(3)` returns `NazwaPole3`. Zero, negative numbers and numbers above 8 return an
        /// empty string rather than throwing, so callers cannot tell "no such field" from a field
        /// whose name is empty.
        /// </summary>
        public string Pola(int numer)
        {
            if (numer == 1) return NazwaPole1;
            else if (numer == 2) return NazwaPole2;
            else if (numer == 3) return NazwaPole3;
            else if (numer == 4) return NazwaPole4;
            else if (numer == 5) return NazwaPole5;
            else if (numer == 6) return NazwaPole6;
            else if (numer == 7) return NazwaPole7;
            else if (numer == 8) return NazwaPole8;
            else return "";
        }



        public TowarParametrGT(IBazaERP erp)
            : base(erp)
        {

        }

        /// <summary>
        /// Each property is read from the column with the matching number (`twp_NazwaN`,
        /// `twp_NazwaCenyN`). A column missing from the row's table makes the `DataRow` indexer
        /// throw, so the query must select all nineteen columns.
        /// </summary>
        public static ITowarParametrERP EncjaZRow(System.Data.DataRow r, IBazaERP bazaSubiekta)
        {

            var t = new TowarParametrGT(bazaSubiekta)
            {
                Id = r["twp_Id"].NaInt2(),
                NazwaPole1 = r["twp_Nazwa1"].NaString2(),
                NazwaPole2 = r["twp_Nazwa2"].NaString2(),
                NazwaPole3 = r["twp_Nazwa3"].NaString2(),
                NazwaPole4 = r["twp_Nazwa4"].NaString2(),
                NazwaPole5 = r["twp_Nazwa5"].NaString2(),
                NazwaPole6 = r["twp_Nazwa6"].NaString2(),
                NazwaPole7 = r["twp_Nazwa7"].NaString2(),
                NazwaPole8 = r["twp_Nazwa8"].NaString2(),

                NazwaCeny1 = r["twp_NazwaCeny1"].NaString2(),
                NazwaCeny2 = r["twp_NazwaCeny2"].NaString2(),
                NazwaCeny3 = r["twp_NazwaCeny3"].NaString2(),
                NazwaCeny4 = r["twp_NazwaCeny4"].NaString2(),
                NazwaCeny5 = r["twp_NazwaCeny5"].NaString2(),
                NazwaCeny6 = r["twp_NazwaCeny6"].NaString2(),
                NazwaCeny7 = r["twp_NazwaCeny7"].NaString2(),
                NazwaCeny8 = r["twp_NazwaCeny8"].NaString2(),
                NazwaCeny9 = r["twp_NazwaCeny9"].NaString2(),
                NazwaCeny10 = r["twp_NazwaCeny10"].NaString2()
            };

            return t;
        }
    }
}
