namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// What the area an assignment is done in serves: production, or storage only (a hall with no
    /// production warehouse).
    /// </summary>
    public enum ProfilObszaruWPrzydziale
    {
        Produkcja = 1,
        Magazyn = 2
    }

    public partial class Przydział
    {
        /// <summary>The area the assignment is done in: its hall (null when it has none).</summary>
        public Hala IdObszar => Hala;
    }

    public static class ExObszarPrzydzialu
    {
        /// <summary>The area's profile: production unless the hall has no production warehouse.</summary>
        public static (Hala Hala, ProfilObszaruWPrzydziale Profil) NaDrodze(this Hala hala) =>
            (hala, hala != null && hala.MagazynWProdukcji_Id == 0 ? ProfilObszaruWPrzydziale.Magazyn : ProfilObszaruWPrzydziale.Produkcja);
    }
}
