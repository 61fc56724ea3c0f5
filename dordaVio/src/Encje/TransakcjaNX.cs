/*
 * Holds a transaction's five links (stage, scenario, client, the address to serve, offer) as
 * foreign-key ids and turns each into its object on first read through the managers on Baza. The
 * constructor or the matching navigation setter is the only way to set an id, and the setter keeps
 * id and cached object in step, with null giving 0. A getter queries only when its cache is empty
 * and its id is nonzero. A failed lookup returns null and caches nothing, so the next read queries
 * again. Once loaded or assigned, an object is served from the cache for the life of the entity.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class TransakcjaNX : EncjaBazowy, ITransakcjaERP
    {
        //Na żądanie
        private IEtapERP etap = null;
        private IScenariuszERP scenariusz = null;
        private IAdresERP klient = null;
        private IAdresERP maObsluzyc = null;
        private IDokumentERP oferta = null;

        #region Właściwości

        public override int Id { get; set; }

        public string Nazwa { get; set; }

        //FK
        public int Etap_Id { get; private set; }
        
        public IEtapERP Etap
        {
            get
            {
                // Id 0 means there is no link, so the else branch returns the empty cache without
                // a query. A nonzero id with nothing cached leads to a single lookup.
                if (etap == null && this.Etap_Id != 0)
                {
                    string blad;
                    IEtapERP tempEtap;
                    if (Baza.Etapy.PobierzEtap(out tempEtap, out blad, this.Etap_Id))
                    {
                        etap = tempEtap;
                        return etap;
                    }
                    // The lookup failed: the text in blad is dropped and nothing is cached, so
                    // each later read repeats the query.
                    return null;
                }
                else return etap;
            }
            set 
            {
                etap = value;
                // Keeps the id in step with the object. Assigning null sets Etap_Id to 0, so a
                // later read returns null without touching the database.
                Etap_Id = value == null ? 0 : value.Id;
            }
        }

        public DateTime DataUtworzenia { get; set; }

        public DateTime PlanowanaDataZamkniecia { get; set; }

        public string StatusOpis { get; set; }

        //FK
        public int Scenariusz_Id { get; private set; }

        /// <summary>
        /// Same load-on-demand rule as Etap, here through the scenario manager.
        /// </summary>
        public IScenariuszERP Scenariusz
        {
            get
            {
                if (scenariusz == null && this.Scenariusz_Id != 0)
                {
                    string blad;
                    IScenariuszERP tempScenariusz;
                    if (Baza.Scenariusze.PobierzScenariusz(out tempScenariusz, out blad, this.Scenariusz_Id))
                    {
                        scenariusz = tempScenariusz;
                        return scenariusz;
                    }
                    return null;
                }
                else return scenariusz;
            }
            set 
            {
                scenariusz = value;
                Scenariusz_Id = value == null ? 0 : value.Id;
            }
        }

        //FK
        public int Klient_Id { get; private set; }

        public IAdresERP Klient
        {
            get
            {
                if (klient == null && this.Klient_Id != 0)
                {
                    string blad;
                    IAdresERP tempKlient;
                    // Klient and MaObsluzyc both resolve through the address manager and differ
                    // only in the id and the cache field they use.
                    if (Baza.Adresy.PobierzAdres(out tempKlient, out blad, this.Klient_Id))
                    {
                        klient = tempKlient;
                        return klient;
                    }
                    return null;
                }
                else return klient;
            }
            set
            {
                klient = value;
                Klient_Id = value == null ? 0 : value.Id;
            }
        }

        //FK
        public int MaObsluzyc_Id { get; private set; }

        public IAdresERP MaObsluzyc
        {
            get
            {
                if (maObsluzyc == null && this.MaObsluzyc_Id != 0)
                {
                    string blad;
                    IAdresERP tempMaObsluzyc;
                    if (Baza.Adresy.PobierzAdres(out tempMaObsluzyc, out blad, this.MaObsluzyc_Id))
                    {
                        maObsluzyc = tempMaObsluzyc;
                        return maObsluzyc;
                    }
                    return null;
                }
                else return maObsluzyc;
            }
            set
            {
                maObsluzyc = value;
                MaObsluzyc_Id = value == null ? 0 : value.Id;
            }
        }

        //FK
        public int Oferta_Id { get; private set; }

        /// <summary>
        /// The offer is loaded through the document manager and cached, so later reads return that
        /// same object even if the row changes afterwards.
        /// </summary>
        public IDokumentERP Oferta
        {
            get
            {
                if (oferta == null && this.Oferta_Id != 0)
                {
                    string blad;
                    IDokumentERP tempOferta;
                    if (Baza.Dokumenty.PobierzDokument(out tempOferta, out blad, this.Oferta_Id))
                    {
                        oferta = tempOferta;
                        return oferta;
                    }
                    return null;
                }
                else return oferta;
            }
            set
            {
                oferta = value;
                Oferta_Id = value == null ? 0 : value.Id;
            }
        }
        #endregion

        /// <summary>
        /// Stores only the ids and loads nothing, so building a transaction runs no query. An id
        /// with no matching row shows up only as null on first read.
        /// </summary>
        public TransakcjaNX(IBazaERP erp, int _Etap_Id, int _Scenariusz_Id, int _Klient_Id, int _MaObsluzyc_Id, int _Oferta_Id)
            : base(erp)
        {
            this.Etap_Id = _Etap_Id;
            this.Scenariusz_Id = _Scenariusz_Id;
            this.Klient_Id = _Klient_Id;
            this.MaObsluzyc_Id = _MaObsluzyc_Id;
            this.Oferta_Id = _Oferta_Id;
        }

    }
}
