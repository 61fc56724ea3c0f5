/*
 * Tab contract: a settable _TrybNavireo flag, a read-only Caption, and Przygotuj, which takes a
 * role and a per-module Boolean map.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;


namespace Produkcja.Interfejs.Kontrolki
{
    public interface IZakladkaNV
    {
        Boolean _TrybNavireo { get; set; }
        String Caption { get; }
        void Przygotuj(Rola rola, Dictionary<RodzajModulu, Boolean> moduly);
    }
}
