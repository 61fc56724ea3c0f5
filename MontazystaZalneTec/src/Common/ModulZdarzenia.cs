/*
 * Base class for event handlers attached to a host module. Inicjuj stores the module and caches
 * all its grids in a zero-based array. ZwolnijZasoby releases each cached grid through SferaCore
 * before the base cleanup. GetSelectedElements reads one column's cell from each selected row of a
 * cached grid, so Inicjuj must run before it.
 */
using InsERT;
using MontazystaZalneTec.Common;
using System.Windows.Forms;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class ModulZdarzenia : Zdarzenia
    {
        Modul modul = null;
        Grid[] grids = null;

        public Modul Moduł
        {
            get
            {
                return modul;
            }
        }

        public Grid[] Gridy
        {
            get
            {
                return grids;
            }
        }

        public int LiczbaGridów
        {
            get
            {
                return Gridy != null ? Gridy.Length : 0;
            }
        }

        public ModulZdarzenia(NavireoObiektEnum typObiektu, string nazwa, string opis)
        : base(typObiektu, nazwa, opis)
        { }

        public override LicencjaStatusEnum Inicjuj(object pVal)
        {
            // A null argument keeps the previous module, and an argument of another type sets it
            // to null. With modul null, the next line throws.
            if (pVal != null) modul = pVal as Modul;

            grids = new Grid[modul.LiczbaGridow];
            // The host numbers grids from 1, so grid i goes into slot i - 1; a module with two
            // grids fills grids[0] and grids[1].
            for (int i = 1; i <= modul.LiczbaGridow; i++) grids[i - 1] = modul.get_Grid(i);

            return base.Inicjuj(pVal);
        }

        public override void ZwolnijZasoby()
        {
            if (grids != null)
            {
                for (int i = 0; i < this.LiczbaGridów; i++) SferaCore.ZwolnijObiektCOM(grids[i]);
            }
            base.ZwolnijZasoby();
        }

        /// <summary>
        /// idGrid is a zero-based index into Gridy. The method returns null when nothing is
        /// selected or on any error, an out-of-range idGrid included. Otherwise it returns one cell
        /// value per selected row, in the iterator's order.
        /// </summary>
        protected object[] GetSelectedElements(string colName, int idGrid = 0)
        {
            InsERT.Iterator iterator = null;
            try
            {
                iterator = Gridy[idGrid].ZaznaczoneWiersze;

                if (iterator.LiczbaElementow > 0)
                {
                    object[] slownik = new object[iterator.LiczbaElementow];
                    int row = 0;
                    // Each iterator element is a row id, cast to uint to read that row's cell in
                    // colName.
                    foreach (object id in iterator) slownik[row++] = Gridy[idGrid].get_ZawartoscKomorki((uint)id, colName);
                    return slownik;
                }
                else return null;
            }
            catch { return null; }
            finally
            {
                // The iterator is released on every exit path, the null returns included.
                if (iterator != null)
                {
                    SferaCore.ZwolnijObiektCOM(iterator);
                    iterator = null;
                }
            }
        }
    }
}
