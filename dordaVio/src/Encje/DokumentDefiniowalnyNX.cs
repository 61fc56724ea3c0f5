/*
 * Holds a definable document's id, name, short code, type, subtype and template id, filled from a
 * DataRow by EncjaZRow, with ToString joining the short code and the name.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DokumentDefiniowalnyNX : EncjaBazowy, IDokumentDefiniowalnyERP
    {


        /// <summary>
        /// Id dokumentu definiownalnego
        /// </summary>
        public override int Id { get; set; }

        /// <summary>
        /// Nazwa dokumentu w odmianie strony pierwszej
        /// </summary>
        public string Nazwa { get; set; }

        public string Skrot { get; set; }

        public TypDokumentuGT TypDokumentuGT { get; set; }

        public PodTypDokumentuGT PodTypDokumentuGT { get; set; }

        public int WzorzecId { get; set; }

        public DokumentDefiniowalnyNX(IBazaERP erp)
            : base(erp)
        {
        }

        public static IDokumentDefiniowalnyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Type and subtype come from int casts to enums, which pass any integer through;
            // WzorzecId comes from a column without the dd_ prefix.
            return new DokumentDefiniowalnyNX(bazaSubiekta)
            {
                Id = r["dd_Id"].NaInt(),
                Nazwa = r["dd_Nazwa"].NaString(),
                Skrot = r["dd_Skrot"].NaString(),
                TypDokumentuGT = (TypDokumentuGT)r["dd_DokTyp"].NaInt(),
                PodTypDokumentuGT = (PodTypDokumentuGT)r["dd_DokPodtyp"].NaInt(),
                WzorzecId = r["WzorzecId"].NaInt(),
            };
        }

        public override string ToString()
        {
            // Skrot "FV" and Nazwa "Faktura" give "FV-Faktura"; a null part is joined as empty,
            // e.g. "-Faktura".
            return Skrot + "-" + Nazwa;
        }



    }
}
