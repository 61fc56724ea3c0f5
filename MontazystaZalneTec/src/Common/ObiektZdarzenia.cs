/*
 * Base for ERP object event handlers. Inicjuj passes the handed-over object to the base class and
 * keeps it in Current, typed as TObiekt, when it is a non-null, non-DBNull _GTA. ZwolnijZasoby
 * releases that COM object before the base releases its own resources. The read-only flag is
 * written by the NaTylkoDoOdczytu hook and can also be set directly. Every hook returns
 * zdStatusOperacjiOK, so a derived handler overrides only the events it handles. Inicjuj must run
 * before anything reads Current, and after ZwolnijZasoby Current is back to its default.
 */
using System;
using InsERT;
using System.Runtime.InteropServices;

namespace MontazystaZalneTec.Common
{
    /// <summary>
    /// Base for object event handlers; keeps the COM object handed over on initialisation as
    /// Current.
    /// </summary>
    [ComVisible(false)]
    public abstract class ObiektZdarzenia<TObiekt> : Zdarzenia, InsERT.ObiektZdarzenia
        where TObiekt : InsERT._GTA
    {
        /// <summary>
        /// Holds the default (null for a reference type) until Inicjuj accepts an object, and again
        /// after ZwolnijZasoby, so derived hooks must cope with an empty Current.
        /// </summary>
        TObiekt current = default(TObiekt);
        /// <summary>
        /// Starts false, so the object counts as editable until the ERP reports otherwise through
        /// NaTylkoDoOdczytu or a caller sets the property.
        /// </summary>
        bool jestTylkoDoOdczytu = false;

        public TObiekt Current 
        {
            get
            {
                return current;
            }
        }

        public bool JestTylkoDoOdczytu
        {
            get
            {
                return jestTylkoDoOdczytu;
            }
            set
            {
                jestTylkoDoOdczytu = value;
            }
        }

        public ObiektZdarzenia(NavireoObiektEnum typObiektu, string nazwa, string opis)
        : base(typObiektu, nazwa, opis)
        {
           
        }

        public override LicencjaStatusEnum Inicjuj(object pVal)
        {
            // The base is initialised first, and its license status is returned even when the
            // object cannot be taken.
            InsERT.LicencjaStatusEnum status =  base.Inicjuj(pVal);

            // Null and DBNull leave Current as it was, and so does an argument that is not a _GTA.
            // A _GTA that is not a TObiekt makes the cast throw InvalidCastException, after the
            // base has already been initialised.
            if (pVal != null && !pVal.Equals(DBNull.Value))
                if (pVal is InsERT._GTA) current = (TObiekt)pVal;

            return status;
        }

        public override void ZwolnijZasoby()
        {
            // The handler's own COM object is released before base.ZwolnijZasoby, so the base
            // clean-up always runs last.
            if (current != null) 
            {
                // Current is released and reset so a second call does nothing.
                SferaCore.ZwolnijObiektCOM(current);
                current = default(TObiekt);
            }

            // Runs whether or not an object was held, so the base is released on every call.
            base.ZwolnijZasoby();
        }

        /// <summary>
        /// Stores the read-only state the ERP reports, so derived handlers can check
        /// JestTylkoDoOdczytu.
        /// </summary>
        public virtual InsERT.StatusZdarzeniaEnum NaTylkoDoOdczytu(bool bVal)
        {
            // Overwrites any value set through the JestTylkoDoOdczytu property; whichever writes
            // last wins.
            jestTylkoDoOdczytu = bVal;                            
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        /// <summary>
        /// All event hooks below default to OK, which lets the ERP go on; override only those that
        /// must act or stop the operation.
        /// </summary>
        public virtual InsERT.StatusZdarzeniaEnum PoKliknieciuPrzycisku(InsERT.TypPrzyciskuEnum eTyp)
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoPokazaniuInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoUkryciuInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoUsunieciuObiektu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWczytaniuObiektu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWycofaniuTransakcjiUsuniecia()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWycofaniuTransakcjiZapisu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWykonaniuTransakcjiUsuniecia()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoWykonaniuTransakcjiZapisu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoZainicjowaniuObiektu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoZaladowaniuInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoZamknieciuInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PoZapisieObiektu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedOtwarciemInterfejsu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedOtwarciemTransakcjiUsuniecia()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedOtwarciemTransakcjiZapisu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        /// <summary>
        /// The default ignores vId and returns OK, like the other hooks.
        /// </summary>
        public virtual InsERT.StatusZdarzeniaEnum PrzedWczytaniemObiektu(object vId)
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedWydrukowaniemObiektu()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }

        public virtual InsERT.StatusZdarzeniaEnum PrzedWyswietleniemOknaWydruku()
        {
            return InsERT.StatusZdarzeniaEnum.zdStatusOperacjiOK;
        }
    }
}
