using System;
using System.Data;

using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace dordaVio.Encje
{
    /// <summary>
    /// Extended custom fields (ten slots per type) of one nexo record. Kept out of COM so that COM clients never see this entity, even if the rest of the assembly
    /// is exposed to them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PolaWlasneRozszerzoneNX : EncjaBazowy, IPolaWlasneRozszerzoneERP
    {
        #region IPolaWlasneRozszerzoneERP Members

        public override int Id { get; set; }
        /// <summary>
        /// Together with IdObiektu and IdPozycji, this says which record the fields belong to.
        /// </summary>
        public TypObiektuPWR_ERP TypObiektu { get; set; }
        public int IdObiektu { get; set; }
        public int IdPozycji { get; set; }
        /// <summary>
        /// Ten slots per type, numbered 01 to 10.
        /// </summary>
        public DateTime? Data01{ get; set; }
        public DateTime? Data02{ get; set; }
        public DateTime? Data03{ get; set; }
        public DateTime? Data04{ get; set; }
        public DateTime? Data05{ get; set; }
        public DateTime? Data06{ get; set; }
        public DateTime? Data07{ get; set; }
        public DateTime? Data08{ get; set; }
        public DateTime? Data09{ get; set; }
        public DateTime? Data10{ get; set; }

        /// <summary>
        /// Nullable like every slot, so an unfilled field stays distinct from zero or false and is
        /// saved back as a database NULL.
        /// </summary>
        public int? Liczba01{ get; set; }
        public int? Metka => Liczba01;
        public int? Liczba02{ get; set; }
        public int? Liczba03{ get; set; }
        public int? Liczba04{ get; set; }
        public int? Liczba05{ get; set; }
        public int? Liczba06{ get; set; }
        public int? Liczba07{ get; set; }
        public int? Liczba08{ get; set; }
        public int? Liczba09{ get; set; }
        public int? Liczba10{ get; set; }

        /// <summary>
        /// Null here means the column is empty. An empty string is stored as an empty string, not
        /// as NULL.
        /// </summary>
        public string Tekst01{ get; set; }
        public string Tekst02{ get; set; }
        public string Tekst03{ get; set; }
        public string Tekst04{ get; set; }
        public string Tekst05{ get; set; }
        public string Tekst06{ get; set; }
        public string Tekst07{ get; set; }
        public string Tekst08{ get; set; }
        public string Tekst09{ get; set; }
        public string Tekst10{ get; set; }

        public decimal? Kwota01{ get; set; }
        public decimal? Kwota02{ get; set; }
        public decimal? Kwota03{ get; set; }
        public decimal? Kwota04{ get; set; }
        public decimal? Kwota05{ get; set; }
        public decimal? Kwota06{ get; set; }
        public decimal? Kwota07{ get; set; }
        public decimal? Kwota08{ get; set; }
        public decimal? Kwota09{ get; set; }
        public decimal? Kwota10{ get; set; }

        /// <summary>
        /// Plain integers: keys of other records. No lookup or check against
        /// another table happens here.
        /// </summary>
        public int? Fk01{ get; set; }
        public int? Fk02{ get; set; }
        public int? Fk03{ get; set; }
        public int? Fk04{ get; set; }
        public int? Fk05{ get; set; }
        public int? Fk06{ get; set; }
        public int? Fk07{ get; set; }
        public int? Fk08{ get; set; }
        public int? Fk09{ get; set; }
        public int? Fk10{ get; set; }

        public bool? Flaga01{ get; set; }
        public bool? Flaga02{ get; set; }
        public bool? Flaga03{ get; set; }
        public bool? Flaga04{ get; set; }
        public bool? Flaga05{ get; set; }
        public bool? Flaga06{ get; set; }
        public bool? Flaga07{ get; set; }
        public bool? Flaga08{ get; set; }
        public bool? Flaga09{ get; set; }
        public bool? Flaga10{ get; set; }

        #endregion

        /// <summary>
        /// The owner triple comes in as arguments. Id and the field slots are filled afterwards.
        /// </summary>
        public PolaWlasneRozszerzoneNX(IBazaERP erp,
            TypObiektuPWR_ERP _TypObiektu, int _IdObiektu, int _IdPozycji)
            : base(erp)
        {
            TypObiektu = _TypObiektu;
            IdObiektu = _IdObiektu;
            IdPozycji = _IdPozycji;
        }

    }
}
