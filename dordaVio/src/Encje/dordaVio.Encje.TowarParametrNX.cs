/*
 * Holds the names given to the eight free product fields and the ten price levels, read from one
 * row with twp_-prefixed columns. EncjaZRow fills every name from the row, and Pola looks a field
 * name up by its one-based number.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;

namespace dordaVio.Encje
{
    /// <summary>
    /// Plain holder with no lazy loading or database queries of its own; every value comes from
    /// EncjaZRow or from the setters.
    /// </summary>
    [ComVisible(false)]
    public class TowarParametrNX : EncjaBazowy, ITowarParametrERP
    {
        public override int Id { get; set; }
        /// <summary>
        /// NazwaPole1 to NazwaPole8 can also be reached by number through Pola.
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
        /// The ten price names have no numbered accessor, so they are read only through their
        /// properties.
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
        /// Returns name 1 to 8 by one-based number, and an empty string for any other number, 0
        /// included.
        /// </summary>
        public string Pola(int numer)
        {
            if (numer == 1)
                return NazwaPole1;
            else if (numer == 2)
                return NazwaPole2;
            else if (numer == 3)
                return NazwaPole3;
            else if (numer == 4)
                return NazwaPole4;
            else if (numer == 5)
                return NazwaPole5;
            else if (numer == 6)
                return NazwaPole6;
            else if (numer == 7)
                return NazwaPole7;
            else if (numer == 8)
                return NazwaPole8;
            else
                return "";
        }

        /// <summary>
        /// Only passes the database to the base class; every name stays null until it is set.
        /// </summary>
        public TowarParametrNX(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Maps twp_Id to Id, and the twp_Nazwa1 to twp_Nazwa8 and twp_NazwaCeny1 to
        /// twp_NazwaCeny10 columns to the names through NaString.
        /// </summary>
        public static ITowarParametrERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new TowarParametrNX(bazaSubiekta)
            {
                Id = r["twp_Id"].NaInt(),
                NazwaPole1 = r["twp_Nazwa1"].NaString(),
                NazwaPole2 = r["twp_Nazwa2"].NaString(),
                NazwaPole3 = r["twp_Nazwa3"].NaString(),
                NazwaPole4 = r["twp_Nazwa4"].NaString(),
                NazwaPole5 = r["twp_Nazwa5"].NaString(),
                NazwaPole6 = r["twp_Nazwa6"].NaString(),
                NazwaPole7 = r["twp_Nazwa7"].NaString(),
                NazwaPole8 = r["twp_Nazwa8"].NaString(),
                NazwaCeny1 = r["twp_NazwaCeny1"].NaString(),
                NazwaCeny2 = r["twp_NazwaCeny2"].NaString(),
                NazwaCeny3 = r["twp_NazwaCeny3"].NaString(),
                NazwaCeny4 = r["twp_NazwaCeny4"].NaString(),
                NazwaCeny5 = r["twp_NazwaCeny5"].NaString(),
                NazwaCeny6 = r["twp_NazwaCeny6"].NaString(),
                NazwaCeny7 = r["twp_NazwaCeny7"].NaString(),
                NazwaCeny8 = r["twp_NazwaCeny8"].NaString(),
                NazwaCeny9 = r["twp_NazwaCeny9"].NaString(),
                NazwaCeny10 = r["twp_NazwaCeny10"].NaString()
            };
        }
    }
}
