/*
 * Auto-acceptance outcomes. 0 is not auto-accepted, 1 to 4 are auto attempts, and 5 and 10 concern
 * the finalising service.
 */
namespace adBazaProdukcja.Encje
{
    public enum WynikAutoAkceptacji
    {
        NieAutoAkceptowany=0,
        AutoAleNiePrzeszloWarunkow=1,
        AutoAleBladMontazu=2,
        AutoWykonanoAkceptacje=3,
        PrzekazanoDoRecznejAkceptacji=4,

        PrzekazanoDoUslugiFinalizujacej = 5,
        PodjetePrzezUsluge = 10,
    }
}
