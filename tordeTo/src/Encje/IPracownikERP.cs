/*
 * Employee entity with personal fields and the arrays Cechy, Umowy, Urlopy and EcpZapisy. Its
 * methods take a DateTime and return the matching IUmowaERP, the IEcpZapisERP entries, or day and
 * hour results through out parameters.
 */
using System;
using System.Collections.Generic;

namespace tordeTo.Encje
{
    public interface IPracownikERP : IEncja
    {
        IBufforERP Buffor { get; set; }
        int Grupa_Id { get; }
        IGrupaPracownikaERP Grupa { get; set; }
        string Imie { get; set; }
        string Imie2 { get; set; }
        string Nazwisko { get; set; }
        string NazwiskoRodowe { get; set; }
        PlecERP Plec { get; set; }
        string NIP { get; set; }
        string PESEL { get; set; }
        bool Aktywny { get; set; }
        ICecha_PracownikERP[] Cechy { get; set; }
        IUmowaERP[] Umowy { get; set; }
        IUrlopERP[] Urlopy { get; set; }
        IEcpZapisERP[] EcpZapisy { get; set; }

        /// <summary>
        /// Returns a Dictionary&lt;int, int&gt; and takes no arguments.
        /// </summary>
        Dictionary<int, int> UrlopyZalegle_Rok_ZalegleMin();
        IUmowaERP UmowaNaDzien(DateTime data);
        IEcpZapisERP[] EcpZapisyNaDzien(DateTime data);
        /// <summary>
        /// Gives three results through out parameters, a day, its hour entries and one
        /// IEcpZapisERP, for the DateTime passed last.
        /// </summary>
        void GodzinyPracyNaDzien(out IDzienPracyERP dzienPracy,
            out IGodzinyPracyERP[] godzinyPracy, out IEcpZapisERP zapis, DateTime data);
        /// <summary>
        /// Gives an IEcpZapisERP, an IUmowaWyjatekCzasuPracyERP and an IKalendarzWyjatekERP through
        /// out parameters for the given date.
        /// </summary>
        void WyjatkiPracyNaDzien(out IEcpZapisERP zapis,
            out IUmowaWyjatekCzasuPracyERP uwcPr, out IKalendarzWyjatekERP kwPr, DateTime data);
        /// <summary>
        /// Has the same out parameters as GodzinyPracyNaDzien, plus an int[] of absence ids as the
        /// last argument.
        /// </summary>
        void GodzinyPracyNaDzienZPomienieciemAbsencji(out IDzienPracyERP dzienPracy,
            out IGodzinyPracyERP[] godzinyPracy, out IEcpZapisERP zapis, DateTime data, int[] idAbsencjiWlicznych);
    }
}
