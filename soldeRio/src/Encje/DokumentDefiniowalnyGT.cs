/*
 * Builds a document-definition entity from a data row of dd_ columns and shows it as its short
 * code and name joined by a hyphen.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;

namespace soldeRio.Encje {
    [ComVisible(false)]
    public class DokumentDefiniowalnyGT : EncjaBazowy, IDokumentDefiniowalnyERP {

        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public string Skrot { get; set; }
        public TypDokumentuGT TypDokumentuGT { get; set; }
        public PodTypDokumentuGT PodTypDokumentuGT { get; set; }
        public int WzorzecId { get; set; }

        public DokumentDefiniowalnyGT(IBazaERP erp) : base(erp) { }

        public static IDokumentDefiniowalnyERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta) {
            return new DokumentDefiniowalnyGT(bazaSubiekta) {
                Id = r["dd_Id"].NaInt2()
                ,
                Nazwa = r["dd_Nazwa"].NaString2()
                ,
                Skrot = r["dd_Skrot"].NaString2()
                ,
                TypDokumentuGT = (TypDokumentuGT)r["dd_DokTyp"].NaInt2()
                ,
                PodTypDokumentuGT = (PodTypDokumentuGT)r["dd_DokPodtyp"].NaInt2()
                ,
                WzorzecId = r["dd_WzwId"].NaInt2()
            };
        }

        public override string ToString() {
            // Skrot "AB" and Nazwa "Xyz" give "AB-Xyz"; a null part becomes empty, giving "-Xyz".
            return Skrot + "-" + Nazwa;
        }
    }
}
