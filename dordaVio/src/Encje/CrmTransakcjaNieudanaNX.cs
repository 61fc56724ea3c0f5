/*
 * Holds a failed transaction's id and name, filled from trn_ columns of a DataRow, with ToString
 * returning the name.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CrmTransakcjaNieudanaNX : EncjaBazowy, ICrmTransakcjaNieudanaERP
    {
        
        /// <summary>
        /// ID rekordu szczegółów transakcji
        /// </summary>
        public override int Id { get; set; }
        /// <summary>
        /// Nazwa transakcji nieudanej
        /// </summary>
        public string Nazwa { get; set; }
        /// <summary>
        /// Only the base receives erp; Nazwa stays null until assigned, and ToString then returns
        /// null.
        /// </summary>
        public CrmTransakcjaNieudanaNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static ICrmTransakcjaNieudanaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new CrmTransakcjaNieudanaNX(bazaSubiekta)
            {
                Id = r["trn_Id"].NaInt(),
                Nazwa = r["trn_Nazwa"].NaString(),
            };
        }

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
