using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Siatka schematu: GridControl z widokiem GridView, przyciskiem menu, filtrami podłączonymi do
    /// kolumn i zapamiętywaniem filtrów kolumn na czas przeładowania danych.
    /// </summary>
    public class adGridControl : GridControl
    {
        private Dictionary<string, ColumnFilterInfo> zapamietaneFiltry = new Dictionary<string, ColumnFilterInfo>();

        /// <summary>
        /// Widok główny jako GridView.
        /// </summary>
        public GridView GridView
        {
            get { return MainView as GridView; }
        }

        /// <summary>
        /// Przycisk menu siatki (odśwież, szukaj, eksport).
        /// </summary>
        public adGridButton GridButton { get; set; }

        /// <summary>
        /// Kolumny (wg AbsoluteIndex) filtrowane przez adFiltr; ich filtr kolumny należy do filtru.
        /// </summary>
        public Dictionary<int, adFiltr> PodlaczoneFiltry { get; set; }

        /// <summary>
        /// Jednorazowe żądanie przywrócenia domyślnego układu kolumn przy najbliższym przeładowaniu.
        /// </summary>
        public bool PrzywracanieKolumn { get; set; }

        /// <summary>
        /// Żądanie przeładowania listy (F5 w siatce).
        /// </summary>
        public event EventHandler ZaladujListe;

        /// <summary>
        /// Zapamiętuje filtry kolumn, które nie są podłączone do adFiltr.
        /// </summary>
        public void ZapamietajFiltry()
        {
            zapamietaneFiltry.Clear();
            if (GridView == null) return;
            foreach (GridColumn kolumna in GridView.Columns)
            {
                if (PodlaczoneFiltry != null && PodlaczoneFiltry.ContainsKey(kolumna.AbsoluteIndex)) continue;
                if (kolumna.FilterInfo != null && !string.IsNullOrEmpty(kolumna.FilterInfo.FilterString))
                    zapamietaneFiltry[kolumna.FieldName] = kolumna.FilterInfo;
            }
        }

        /// <summary>
        /// Przywraca filtry zapamiętane przez ZapamietajFiltry kolumnom o tych samych polach.
        /// </summary>
        public void PrzywrocFiltry()
        {
            if (GridView == null) return;
            foreach (GridColumn kolumna in GridView.Columns)
            {
                ColumnFilterInfo filtr;
                if (zapamietaneFiltry.TryGetValue(kolumna.FieldName, out filtr))
                    kolumna.FilterInfo = filtr;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5 && GridButton == null && ZaladujListe != null)
            {
                ZaladujListe(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
