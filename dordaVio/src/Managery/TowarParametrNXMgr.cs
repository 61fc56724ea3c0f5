/*
 * Supplies product parameter sets, meaning names for extra fields and price levels, built in
 * memory rather than read from the database. Each call creates new TowarParametrNX instances bound
 * to the manager's BazaERP, so a caller can change the returned objects without affecting later
 * calls. Neither method has a failure path.
 */
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using dordaVio.Encje;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class TowarParametrNXMgr : MgrBazowy<TowarParametrNX, ITowarParametrERP>, ITowarParametrMgr
    {
        public TowarParametrNXMgr(IBazaERP erp) : base(erp)
        { }

        /// <summary>
        /// pr_id is ignored: the same defaults are always returned, with empty extra-field names
        /// and price names "Cena 1" to "Cena 10".
        /// </summary>
        public bool PobierzParametr(out ITowarParametrERP parametr, out string err, int pr_id)
        {
            // The result's Id is 0 whatever pr_id was asked for, so a caller comparing the
            // returned Id with pr_id sees them differ for any other id.
            parametr = new TowarParametrNX(BazaERP)
            {
                Id = 0,
                NazwaPole1 = "",
                NazwaPole2 = "",
                NazwaPole3 = "",
                NazwaPole4 = "",
                NazwaPole5 = "",
                NazwaPole6 = "",
                NazwaPole7 = "",
                NazwaPole8 = "",
                NazwaCeny1 = "Cena 1",
                NazwaCeny2 = "Cena 2",
                NazwaCeny3 = "Cena 3",
                NazwaCeny4 = "Cena 4",
                NazwaCeny5 = "Cena 5",
                NazwaCeny6 = "Cena 6",
                NazwaCeny7 = "Cena 7",
                NazwaCeny8 = "Cena 8",
                NazwaCeny9 = "Cena 9",
                NazwaCeny10 = "Cena 10",
            };

            // There is no failure branch, so err is always empty and the result always true.
            err = "";
            return true;
        }

        /// <summary>
        /// Always returns a single default set with Id 0; unlike PobierzParametr, the extra fields
        /// are named "Pole 1" to "Pole 8".
        /// </summary>
        public bool PobierzParametry(out ITowarParametrERP[] parametry, out string err)
        {
            // The array always holds exactly one set, so code iterating it never sees more than
            // one parameter definition.
            ITowarParametrERP[] parS =
            {
                new TowarParametrNX(BazaERP)
                {
                    // Looking up this Id 0 through PobierzParametr returns the same price names,
                    // but with empty field names instead of these.
                    Id = 0,
                    NazwaPole1 = "Pole 1",
                    NazwaPole2 = "Pole 2",
                    NazwaPole3 = "Pole 3",
                    NazwaPole4 = "Pole 4",
                    NazwaPole5 = "Pole 5",
                    NazwaPole6 = "Pole 6",
                    NazwaPole7 = "Pole 7",
                    NazwaPole8 = "Pole 8",
                    NazwaCeny1 = "Cena 1",
                    NazwaCeny2 = "Cena 2",
                    NazwaCeny3 = "Cena 3",
                    NazwaCeny4 = "Cena 4",
                    NazwaCeny5 = "Cena 5",
                    NazwaCeny6 = "Cena 6",
                    NazwaCeny7 = "Cena 7",
                    NazwaCeny8 = "Cena 8",
                    NazwaCeny9 = "Cena 9",
                    NazwaCeny10 = "Cena 10",
                }
            };

            // parS is a new array on each call, so the caller owns it outright.
            parametry = parS;
            err = "";
            return true;
        }
    }
}
