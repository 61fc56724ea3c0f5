/*
 * Represents an IFlagaERP read from flg_ columns. EncjaZRow fills the id, number, text, group,
 * Domyslna marker and default comment, and ToString displays the text.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class FlagaGT : EncjaBazowy, IFlagaERP
    {
        #region IFlagaERP Members

        public override int Id { get; set; }

        public int Numer { get; set; }

        public string Text { get; set; }

        public GrupaFW_ERP Grupa { get; set; }

        public bool Domyslna { get; set; }

        public string DomyslnyKomentarz { get; set; }

        public FlagaGT(IBazaERP erp) 
            : base(erp)
        {
        }

        /// <summary>
        /// flg_IdGrupy is cast directly to GrupaFW_ERP, so the group is whatever number is stored,
        /// taken as that enum.
        /// </summary>
        public static IFlagaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new FlagaGT(bazaSubiekta)
            {
                Id = r["flg_Id"].NaInt2()
                ,
                Numer = r["flg_Numer"].NaInt2()
                ,
                Text = r["flg_Text"].NaString2()
                ,
                Grupa = (GrupaFW_ERP)r["flg_IdGrupy"].NaInt2()
                ,
                Domyslna = r["flg_Domyslna"].NaBoolean2()
                ,
                DomyslnyKomentarz = r["flg_DomyslnyKomentarz"].NaString2()
            };
        }

        /// <summary>
        /// Returns Text after passing it through NaString, not the raw property.
        /// </summary>
        public override string ToString()
        {
            return Text.NaString();
        }

        #endregion        
    }
}
