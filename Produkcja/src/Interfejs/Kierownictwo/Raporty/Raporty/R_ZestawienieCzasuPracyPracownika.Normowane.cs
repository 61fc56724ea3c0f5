#pragma warning disable 67, 108, 114, 472, 612, 618, 649
namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty

{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using adWspolne;
    #nullable disable
    public partial class R_ZestawienieCzasuPracyPracownika : System.Windows.Forms.UserControl
    {
        public void OdswiezNormowane()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            dataTable.Columns.Add("FW", typeof(string));
            dataTable.Columns.Add("Data rozpoczęcia", typeof(System.DateTime));
            dataTable.Columns.Add("Data zakończenia", typeof(System.DateTime));
            dataTable.Columns.Add("Zlecenie", typeof(string));
            dataTable.Columns.Add("Przydział", typeof(string));
            dataTable.Columns.Add("Ilość zlecona", typeof(decimal));
            dataTable.Columns.Add("Czas trwania", typeof(string));
            dataTable.Columns.Add("Ilość wykonana", typeof(decimal));
            dataTable.Columns.Add("Jm", typeof(string));
            dataTable.Columns.Add("Masa wykonana", typeof(decimal));
            dataTable.Columns.Add("Czas wg. normy", typeof(string));
            dataTable.Columns.Add("Wynik normy", typeof(decimal));
            dataTable.Columns.Add("Suma godzin na premię", typeof(string));
            dataTable.Columns.Add("Uwagi pracownika", typeof(string));
            dataTable.Columns.Add("Obszary", typeof(string));
            System.Data.DataTable dataTable2 = new System.Data.DataTable();
            dataTable2.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            dataTable2.Columns.Add("FW", typeof(string));
            dataTable2.Columns.Add("Data rozpoczęcia", typeof(System.DateTime));
            dataTable2.Columns.Add("Data zakończenia", typeof(System.DateTime));
            dataTable2.Columns.Add("Zlecenie", typeof(string));
            dataTable2.Columns.Add("Przydział", typeof(string));
            dataTable2.Columns.Add("Ilość zlecona", typeof(decimal));
            dataTable2.Columns.Add("Czas trwania", typeof(string));
            dataTable2.Columns.Add("Ilość wykonana", typeof(decimal));
            dataTable2.Columns.Add("Jm", typeof(string));
            dataTable2.Columns.Add("Masa wykonana", typeof(decimal));
            dataTable2.Columns.Add("Czas wg. normy", typeof(string));
            dataTable2.Columns.Add("Wynik normy", typeof(decimal));
            dataTable2.Columns.Add("Suma godzin na premię", typeof(string));
            dataTable2.Columns.Add("Uwagi pracownika", typeof(string));
            dataTable2.Columns.Add("Obszary", typeof(string));
            adBazaProdukcja.Encje.Pracownik wybranyPracownik = ((f_pracownik.WybranaOpcja == null || f_pracownik.WybranaOpcja.Wartosc == null || f_pracownik.WybranaOpcja.Wartosc is int) ? null : ((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc));
            adBazaProdukcja.Encje.Produkcja[] WgPracownikaKontrahentZPzOkresu;
            Tuple<int, string>[] obszary;
            int grupa = ((f_pracownik.WybranaOpcja == null || f_pracownik.WybranaOpcja.Wartosc == null || !(f_pracownik.WybranaOpcja.Wartosc is int)) ? 0 : (int)f_pracownik.WybranaOpcja.Wartosc);
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaKontrahentZPzOkresu(out WgPracownikaKontrahentZPzOkresu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, wybranyPracownik, grupa, null, f_okres, buffor, false, false) && adBazaProdukcja.Encje.PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                buffor.ZaladujPrzydzialy(WgPracownikaKontrahentZPzOkresu.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(WgPracownikaKontrahentZPzOkresu.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujTowaryGT(WgPracownikaKontrahentZPzOkresu.Select((adBazaProdukcja.Encje.Produkcja p) => p.Id_tw).ToArray());
                buffor.ZaladujNormyProdukcji(WgPracownikaKontrahentZPzOkresu.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.NormaProdukcji_Id).ToArray());
                WgPracownikaKontrahentZPzOkresu = WgPracownikaKontrahentZPzOkresu.OrderBy((adBazaProdukcja.Encje.Produkcja p) => p.DataFinalizacji).ToArray();
                decimal num5 = default(decimal);
                decimal num = default(decimal);
                decimal num3 = default(decimal);
                decimal num2 = default(decimal);
                int num4 = 0;
                int num6 = 0;
                adBazaProdukcja.Encje.Produkcja[] array = WgPracownikaKontrahentZPzOkresu.Where((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.NormaProdukcji != null).ToArray();
                for (int i = 0; i < array.Length; i++)
                {
                    adBazaProdukcja.Encje.Produkcja pro = array[i];
                    if (!pro.Przydzial.Akordowy)
                    {
                        if ((pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv) && pro.Palety.Count > 0)
                        {
                            using (System.Collections.Generic.List<adBazaProdukcja.Encje.Paleta>.Enumerator enumerator = pro.Palety.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    adBazaProdukcja.Encje.Paleta pal = enumerator.Current;
                                    foreach (int id_pra in (from s in pal.PozycjePalety.Select((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id)
                                                            where wybranyPracownik == null || wybranyPracownik.Id == s
                                                            select s).Distinct())
                                    {
                                        if (grupa == 1 && !buffor.GetPracownik(id_pra).Aktywny)
                                        {
                                            continue;
                                        }
                                        if (grupa == 2 && buffor.GetPracownik(id_pra).Aktywny)
                                        {
                                            continue;
                                        }
                                        decimal num7 = pal.PozycjePalety.Where<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id == id_pra).Sum<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Ilosc);
                                        decimal num8 = (decimal)pro.Przydzial.Bloczki.Sum((adBazaProdukcja.Encje.Bloczek b) => (b.Data_Do - b.Data_Od).TotalSeconds);
                                        decimal num9 = (decimal)pro.Przydzial.CzasSekundyWgNormy(num7, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                                        num5 += num8;
                                        num += num9;
                                        dataTable.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), (pro.Przydzial.Bloczki.Count <= 0) ? pro.DataFinalizacji : pro.Przydzial.Bloczki.OrderBy((adBazaProdukcja.Encje.Bloczek b) => b.Data_Od).First().Data_Od, pro.DataFinalizacji, pal.NumerPelny, buffor.GetTowarGT(pal.Id_tw).Nazwa + ((pal.KodDostawy == "") ? "" : (" [" + pal.KodDostawy + "]")), pro.Przydzial.Ilosc, num8.HHmmss(), num7, (buffor.GetTowarGT(pal.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pal.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pal.Id_tw).Jm : buffor.GetTowarGT(pal.Id_tw).JmPrzelicznika), num7 * ((buffor.GetTowarGT(pal.Id_tw) == null) ? 0m : buffor.GetTowarGT(pal.Id_tw).Masa), num9.HHmmss(), num9 / ((num8 > 0m) ? num8 : 1m) * 100m, (num9 - num8).HHmmss(), pal.Uwagi, (buffor.GetTowarGT(pal.Id_tw) == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => buffor.GetTowarGT(pal.Id_tw).Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                 select c.Item2));
                                        num4++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            decimal by = (decimal)pro.Przydzial.Bloczki.Sum((adBazaProdukcja.Encje.Bloczek b) => (b.Data_Do - b.Data_Od).TotalSeconds);
                            decimal cb = (decimal)pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                            num5 += by;
                            num += cb;
                            dataTable.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), (pro.Przydzial.Bloczki.Count <= 0) ? pro.DataFinalizacji : pro.Przydzial.Bloczki.OrderBy((adBazaProdukcja.Encje.Bloczek b) => b.Data_Od).First().Data_Od, pro.DataFinalizacji, pro.Przydzial.ToString(), pro.Przydzial.PozycjaZlecenia.Nazwa + ((pro.Przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]")), pro.Przydzial.Ilosc, by.HHmmss(), pro.Ilosc + pro.IloscUszkodzonych, (buffor.GetTowarGT(pro.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pro.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pro.Id_tw).Jm : buffor.GetTowarGT(pro.Id_tw).JmPrzelicznika), (pro.Ilosc + pro.IloscUszkodzonych) * ((buffor.GetTowarGT(pro.Id_tw) == null) ? 0m : buffor.GetTowarGT(pro.Id_tw).Masa), cb.HHmmss(), cb / ((by > 0m) ? by : 1m) * 100m, (cb - by).HHmmss(), pro.Uwagi, (pro.Przydzial.PozycjaZlecenia.TowarGT == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                                       select c.Item2));
                            num4++;
                        }
                    }
                    else
                    {
                        if ((pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv) && pro.Palety.Count > 0)
                        {
                            using (System.Collections.Generic.List<adBazaProdukcja.Encje.Paleta>.Enumerator enumerator2 = pro.Palety.GetEnumerator())
                            {
                                while (enumerator2.MoveNext())
                                {
                                    adBazaProdukcja.Encje.Paleta pal2 = enumerator2.Current;
                                    using (System.Collections.Generic.IEnumerator<int> enumerator3 = (from s in pal2.PozycjePalety.Select((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id)
                                                                                                      where wybranyPracownik == null || wybranyPracownik.Id == s
                                                                                                      select s).Distinct().GetEnumerator())
                                    {
                                        while (enumerator3.MoveNext())
                                        {
                                            int id_pra2 = enumerator3.Current;
                                            if (grupa == 1 && !buffor.GetPracownik(id_pra2).Aktywny)
                                            {
                                                continue;
                                            }
                                            if (grupa == 2 && buffor.GetPracownik(id_pra2).Aktywny)
                                            {
                                                continue;
                                            }
                                            decimal num10 = pal2.PozycjePalety.Where<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id == id_pra2).Sum<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Ilosc);
                                            decimal num11 = (decimal)pro.Przydzial.CzasSekundyWgNormy(num10, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                                            num2 += num11;
                                            num3 += (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds;
                                            dataTable2.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), pro.Przydzial.DataStartu, pro.DataFinalizacji, pal2.NumerPelny, buffor.GetTowarGT(pal2.Id_tw).Nazwa + ((pal2.KodDostawy == "") ? "" : (" [" + pal2.KodDostawy + "]")), pro.Przydzial.Ilosc, ((decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), num10, (buffor.GetTowarGT(pal2.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pal2.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pal2.Id_tw).Jm : buffor.GetTowarGT(pal2.Id_tw).JmPrzelicznika), num10 * ((buffor.GetTowarGT(pal2.Id_tw) == null) ? 0m : buffor.GetTowarGT(pal2.Id_tw).Masa), num11.HHmmss(), num11 / (decimal)Math.Max(1, (int)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds) * 100m, (num11 - (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pal2.Uwagi, (buffor.GetTowarGT(pal2.Id_tw) == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => buffor.GetTowarGT(pal2.Id_tw).Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                       select c.Item2));
                                            num6++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            decimal ep = (decimal)pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                            num2 += ep;
                            num3 += (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds;
                            dataTable2.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), pro.Przydzial.DataStartu, pro.DataFinalizacji, pro.Przydzial.ToString(), pro.Przydzial.PozycjaZlecenia.Nazwa + ((pro.Przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]")), pro.Przydzial.Ilosc, ((decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pro.Ilosc + pro.IloscUszkodzonych, (buffor.GetTowarGT(pro.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pro.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pro.Id_tw).Jm : buffor.GetTowarGT(pro.Id_tw).JmPrzelicznika), (pro.Ilosc + pro.IloscUszkodzonych) * ((buffor.GetTowarGT(pro.Id_tw) == null) ? 0m : buffor.GetTowarGT(pro.Id_tw).Masa), ep.HHmmss(), ep / (decimal)Math.Max(1, (int)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds) * 100m, (ep - (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pro.Uwagi, (pro.Przydzial.PozycjaZlecenia.TowarGT == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                                   select c.Item2));
                            num6++;
                        }
                    }
                }
                if (num5 == 0m)
                {
                    sum_wynik_normy = 0m;
                }
                else
                {
                    sum_wynik_normy = num / num5 * 100m;
                }
                if (num3 == 0m)
                {
                    sum_wynikA_normy = 0m;
                }
                else
                {
                    sum_wynikA_normy = num2 / num3 * 100m;
                }
                sum_czas_pracy = num5;
                sum_czas_normy = num;
                sum_czasA_pracy = num3;
                sum_czasA_normy = num2;
                sum_czas_premia = num - num5;
                sum_czasA_premia = num2 - num3;
                f_normowane.BeginUpdate();
                f_normowane_view.Columns.Clear();
                f_normowane.DataSource = null;
                f_normowane.DataSource = dataTable;
                f_normowane_view.Columns[0].Visible = false;
                f_normowane_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                f_normowane_view.Columns[1].MaxWidth = 25;
                f_normowane_view.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_normowane_view.Columns[1].Visible = false;
                    f_normowane_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                f_normowane_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowane_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowane_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[10].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[12].DisplayFormat.FormatString = "{0:0.00} %";
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[2].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[3].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[7].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[9].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[11].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[13].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_normowane_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[12].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[13].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_normowane_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[10].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
                f_normowane_view.Columns[12].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_normowane_view.Columns[13].SummaryItem.DisplayFormat = "{0}";
                f_normowane.EndUpdate();
                groupControl8.Text = "Zadania normowane (" + num4 + ")";
                if (num4 == 0)
                {
                    groupControl8.Zwiniety = true;
                }
                else
                {
                    groupControl8.Zwiniety = false;
                }
                f_normowaneAkordowe.BeginUpdate();
                f_normowaneAkordowe_view.Columns.Clear();
                f_normowaneAkordowe.DataSource = null;
                f_normowaneAkordowe.DataSource = dataTable2;
                f_normowaneAkordowe_view.Columns[0].Visible = false;
                f_normowaneAkordowe_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                f_normowaneAkordowe_view.Columns[1].MaxWidth = 25;
                f_normowaneAkordowe_view.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_normowaneAkordowe_view.Columns[1].Visible = false;
                    f_normowaneAkordowe_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                f_normowaneAkordowe_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowaneAkordowe_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowaneAkordowe_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[10].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[12].DisplayFormat.FormatString = "{0:0.00} %";
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[2].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[3].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[7].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[9].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[11].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[13].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_normowaneAkordowe_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[12].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[13].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[10].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe_view.Columns[12].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_normowaneAkordowe_view.Columns[13].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe.EndUpdate();
                adGrupa1.Text = "Zadania normowane akordowe (" + num6 + ")";
                if (num6 == 0)
                {
                    adGrupa1.Zwiniety = true;
                }
                else
                {
                    adGrupa1.Zwiniety = false;
                }
            }
        }
    }
}
#pragma warning restore 67, 108, 114, 472, 612, 618, 649
