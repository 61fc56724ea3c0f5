namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Wszedzie is 0, so an unset value means visible everywhere.
    /// </summary>
    public enum WidocznoscPola
    {
        Wszedzie=0,
        ListyWP=1,
        ListySR=2,
        SR_WP=3,
        Listy=4,
        SR=5,
        WP=6,
        Nigdzie=7,

        /// <summary>Visibilities by who the field is for, which the workstation's forms test.</summary>
        TylkoProgramista=8,
        Technolog=9,
        ProgramistaTechnolog=10,
        Menadżerskie=11,
        Montażysty=12,
        Dotykowe=13,
        DostepDlaUprawnionych=14,
        Draft=15,
        TylkoDoOdczytu=16,

        /// <summary>Visibilities of a measurement card's fields (F_Pomiary).</summary>
        PomiarWidocznyTylkoDoPodgladu=18,
        PomiarUkrytyPomocniczy=19,
        PomiarSumaKontrolna=20,
    }
}
