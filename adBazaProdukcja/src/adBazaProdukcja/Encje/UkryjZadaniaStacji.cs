/*
 * Station task hiding options. 0 means no hiding option; the rest set hide or show defaults.
 */
namespace adBazaProdukcja.Encje
{
    public enum UkryjZadaniaStacji
    {
        BezOpcjiUkrywania=0,
        DomyslnieUkryj=1,
        DomyslniePokaz=2,
        DomyslnieUkryjDuze=3,
        DomyslniePokazDuze=4,
    }
}
