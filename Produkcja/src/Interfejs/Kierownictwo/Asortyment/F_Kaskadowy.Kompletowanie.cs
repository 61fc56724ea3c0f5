/*
 * Assembles a kit recursively across warehouses and reports each step in a list box on the form.
 * For the requested kit it asks StanMagazynowy for shortages twice: once plain, then once with the
 * result of the first pass. Each missing sub-kit is assembled first through a recursive call. The
 * kit itself is then posted as a matching pair of RW and PW documents through whichever of
 * subiekt, navireo or nexo is non-null. Every successful assembly is appended to the shared
 * montaze list, and a false return from any level aborts the whole chain above it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using MontazystaZalneTec;
using MontazystaZalneTec.Baza.Encje;
using tordeTo.Encje;
using NexoSfera;
using MontazystaZalneTec.UI;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class F_Kaskadowy : Form
	{
		/// <summary>
		/// Returns true only when this kit and every sub-kit it needed were assembled. glowny marks
		/// the top-level call; recursive calls pass false, which routes their output to the
		/// supplementary warehouse and disables batch splitting. Sub-assemblies already posted
		/// before a failure stay in montaze.
		/// </summary>
		private bool Kompletuj(InsERT.Subiekt subiekt, InsERT.Navireo navireo, SferaProxy nexo, bool glowny, ITowarERP komplet, decimal ilosc, string kodDostawy)
		{
			// Both warehouse combos are cast without a null check, so each must have a selected
			// IMagazynERP before this runs.
			int idMagazynuGlownego = ((IMagazynERP)((ComboBox)f_magazyn1.ValueControl).SelectedItem).Id;
			// Components are always taken from the supplementary warehouse; only the output of the
			// top-level kit goes to the main one.
			int idMagazynuUzupelniajacego = ((IMagazynERP)((ComboBox)f_magazyn2.ValueControl).SelectedItem).Id;

			// Index 0 (or no selection) counts as no category and yields id 0, so the first combo
			// entry is treated as a placeholder.
			int idKategoriiMagazynowejRW = ((ComboBox)f_kategoriaRW.ValueControl).SelectedIndex <= 0 ? 0 : ((IKategoriaERP)((ComboBox)f_kategoriaRW.ValueControl).SelectedItem).Id;
			int idKategoriiMagazynowejPW = ((ComboBox)f_kategoriaPW.ValueControl).SelectedIndex <= 0 ? 0 : ((IKategoriaERP)((ComboBox)f_kategoriaPW.ValueControl).SelectedItem).Id;

			// First stock check for the kit in the supplementary warehouse; braki lists sub-kits
			// that must be assembled, and zSkladnikow is fed into the second check.
			if (StanMagazynowy(out List<adWspolne.Tuple2<ITowarERP, decimal>> braki, out var zSkladnikow, false,
				komplet, ilosc, kodDostawy, idMagazynuUzupelniajacego, false))
			{
				// Each shortage is assembled depth-first before the parent, so the parent's stock
				// check below sees the freshly produced sub-kits.
				foreach (var brak in braki)
				{
					listBox1.Items.Add($"Potrzeba zmontować {brak.Item1.Symbol}-{brak.Item1.Nazwa}");
					Application.DoEvents();
					// Scrolls so the newest entry is the last visible row. For example, with 30
					// items, a client height of 160 and an item height of 16, 10 rows fit and
					// TopIndex becomes 21. DoEvents before it lets the list repaint during long
					// runs.
					listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

					// One failed sub-assembly stops the loop and propagates false upward without
					// assembling the remaining shortages.
					if (!Kompletuj(subiekt, navireo, nexo, false, brak.Item1, brak.Item2, kodDostawy))
						return false;
				}

				// Second check with the final flag set; braki2 are further sub-kits to build, and
				// braki3 is passed unchanged to every posting call below.
				if (StanMagazynowy(out var braki2, out var braki3, zSkladnikow,
				komplet, ilosc, kodDostawy, idMagazynuUzupelniajacego, true))
				{
					foreach (var brak in braki2)
					{
						listBox1.Items.Add($"Potrzeba zmontować {brak.Item1.Symbol}-{brak.Item1.Nazwa}");
						Application.DoEvents();
						listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

						if (!Kompletuj(subiekt, navireo, nexo, false, brak.Item1, brak.Item2, kodDostawy))
							return false;
					}

					// Each entry is the kit, a chunk quantity, an optional delivery code and 1; an
					// empty list selects the proportional posting, a non-empty one the whole-batch
					// posting.
					List<adWspolne.Tuple2<ITowarERP, decimal, string, decimal>> komplety = new List<adWspolne.Tuple2<ITowarERP, decimal, string, decimal>>();

					// Splitting applies only to the top-level kit and uses the form's quantity
					// field, not the ilosc parameter.
					if (glowny && f_rozbij.Value)
					{
						// Cuts the total into chunks of the split size with the remainder last.
						// For example, 25 with a split size of 10 gives 10, 10 and 5, while
						// exactly 20 gives 10 and 10.
						decimal poz = f_ilosc.Value;
						while (true)
						{
							if (poz <= f_rozbijIlosc.Value)
							{
								komplety.Add(new adWspolne.Tuple2<ITowarERP, decimal, string, decimal>(komplet,
								poz, f_zKodemDostaw.Value ? f_kodDostawy.Value : null, 1));
								break;
							}
							else
							{
								komplety.Add(new adWspolne.Tuple2<ITowarERP, decimal, string, decimal>(komplet,
								f_rozbijIlosc.Value, f_zKodemDostaw.Value ? f_kodDostawy.Value : null, 1));
								poz -= f_rozbijIlosc.Value;
							}
						}
					}

					// Only one ERP connection is used per call, checked in the order subiekt,
					// navireo, nexo.
					if (subiekt != null)
					{
						if (komplety.Count == 0)
						{
							// Proportional posting of the whole quantity: RW from the
							// supplementary warehouse, PW into the target warehouse. The delivery
							// code is passed for both documents only when the delivery-code option
							// is on.
							if (Montazysta.GT_MontujProporcjonalnie(out var blad,
								out var montaz, subiekt, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy, f_uwagi2.Value,
								komplet, ilosc, f_uslugi.Value, ((IPoziomCenyERP)((ComboBox)f_poziomyCen2.ValueControl).SelectedItem).Id, 1,
								idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
								glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
								!f_pokazDokumenty.Value, true, braki3, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
								0, 0, null, null, null))
							{
								montaze.Add(montaz);

								listBox1.Items.Add($"Zmontowano {komplet.Symbol}-{komplet.Nazwa} - {montaz.DokumentRW.NrPelny} -> {montaz.DokumentPW.NrPelny}");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

								return true;
							}
							else
							{
								listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} został przerwany");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
								// A message containing this substring gets the short "interrupted"
								// dialog instead of the raw error text.
								if (blad.Contains("Określone rzutowanie"))
									MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else
									MessageBox.Show($"Wystąpił błąd podczas montażu. {blad}", "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}
						}
						else
						{
							if (Montazysta.GT_MontujProporcjonalnieCalosciowo(out var blad,
								out var montaz, subiekt, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy, f_uwagi2.Value,
								komplet, (from s in komplet.Skladniki where s.Ilosc > 0 select new adWspolne.Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, s.Ilosc * ilosc)).ToArray(), ilosc, f_uslugi.Value, ((IPoziomCenyERP)((ComboBox)f_poziomyCen2.ValueControl).SelectedItem).Id, 1,
								idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
								glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
								!f_pokazDokumenty.Value, true, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
								0, 0, null, komplety.ToArray(), braki3, null, null))
							{
								montaze.Add(montaz);

								listBox1.Items.Add($"Zmontowano {komplet.Symbol}-{komplet.Nazwa} - {montaz.DokumentRW.NrPelny} -> {montaz.DokumentPW.NrPelny}");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

								return true;
							}
							else
							{
								listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} został przerwany");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
								if (blad.Contains("Określone rzutowanie"))
									MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else
									MessageBox.Show($"Wystąpił błąd podczas montażu. {blad}", "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
								return false;
							}
						}
					}
					else if (navireo != null)
					{
						if (komplety.Count == 0)
						{
							// Unlike the subiekt branch, the show-documents flag is passed here
							// without negation.
							if (Montazysta.NV_MontujProporcjonalnie(out var blad,
								out var montaz, navireo, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy,
								f_uwagi2.Value, komplet, ilosc, f_uslugi.Value,
								((IPoziomCenyERP)((ComboBox)f_poziomyCen2.ValueControl).SelectedItem).Id, 1,
								idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
								glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
								f_pokazDokumenty.Value, true, braki3, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
								0, 0, null, null, null))
							{
								montaze.Add(montaz);

								listBox1.Items.Add($"Zmontowano {komplet.Symbol}-{komplet.Nazwa} - {montaz.DokumentRW.NrPelny} -> {montaz.DokumentPW.NrPelny}");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

								return true;
							}
							else
							{
								listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} został przerwany");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
								// This failure path has no return, so control continues to the
								// nexo check and then to the return false after it.
								if (blad.Contains("Określone rzutowanie"))
									MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else
									MessageBox.Show($"Wystąpił błąd podczas montażu. {blad}", "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							if (Montazysta.NV_MontujProporcjonalnieCalosciowo(out var blad,
								out var montaz, navireo, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy,
								f_uwagi2.Value, komplet,
								(from s in komplet.Skladniki where s.Ilosc > 0 select new adWspolne.Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, s.Ilosc * ilosc)).ToArray(), ilosc, f_uslugi.Value,
								((IPoziomCenyERP)((ComboBox)f_poziomyCen2.ValueControl).SelectedItem).Id, 1,
								idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
								glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
								!f_pokazDokumenty.Value, true, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
								0, 0, null, komplety.ToArray(), braki3, null, null))
							{
								montaze.Add(montaz);

								listBox1.Items.Add($"Zmontowano {komplet.Symbol}-{komplet.Nazwa} - {montaz.DokumentRW.NrPelny} -> {montaz.DokumentPW.NrPelny}");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

								return true;
							}
							else
							{
								listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} został przerwany");
								Application.DoEvents();
								listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
								if (blad.Contains("Określone rzutowanie"))
									MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
								else
									MessageBox.Show($"Wystąpił błąd podczas montażu. {blad}", "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					// With nexo the proportional posting is tried first. The whole-batch posting
					// is tried only when it fails and batches exist. The price level passed here
					// is 0, not the selected one; the whole-batch posting passes the selected
					// level, or 0 when the read-only combo stays on "(wybierz)".
					if (nexo != null)
					{
						bool zmontowano = Montazysta.NX_MontujProporcjonalnie(out var blad,
							out var montaz, nexo, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy,
							f_uwagi2.Value, komplet, ilosc, f_uslugi.Value,
							0, 1,
							idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
							glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
							f_pokazDokumenty.Value, true, braki3, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
							0, 0, null, null, null);

						if (!zmontowano && komplety.Count > 0)
						{
							zmontowano = Montazysta.NX_MontujProporcjonalnieCalosciowo(out blad,
								out montaz, nexo, Program.BazaMagazyn, user, PochodzenieMontazu.Kaskadowy, f_uwagi2.Value,
								komplet, (from s in komplet.Skladniki where s.Ilosc > 0 select new adWspolne.Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, s.Ilosc * ilosc)).ToArray(), ilosc, f_uslugi.Value,
								(((ComboBox)f_poziomyCen2.ValueControl).SelectedItem as IPoziomCenyERP)?.Id ?? 0, 1,
								idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null, "",
								glowny ? idMagazynuGlownego : idMagazynuUzupelniajacego, "", f_zKodemDostaw.Value ? f_kodDostawy.Value : null,
								!f_pokazDokumenty.Value, true, false, false, idKategoriiMagazynowejRW, idKategoriiMagazynowejPW,
								0, 0, null, komplety.ToArray(), braki3, null, null);
						}

						// blad and montaz hold the outcome of whichever of the two nexo attempts
						// ran last.
						if (zmontowano)
						{
							montaze.Add(montaz);
							listBox1.Items.Add($"Zmontowano {komplet.Symbol}-{komplet.Nazwa} - {montaz.DokumentRW.NrPelny} -> {montaz.DokumentPW.NrPelny}");

							Application.DoEvents();
							listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);

							return true;
						}

						// Reached when both nexo attempts failed, or when the first one failed and
						// there were no batches to retry with.
						listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} został przerwany");
						Application.DoEvents();
						listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
						if (blad.Contains("Określone rzutowanie"))
							MessageBox.Show("Montaż został przerwany", "Montaż przerwany", MessageBoxButtons.OK, MessageBoxIcon.Error);
						else
							MessageBox.Show($"Wystąpił błąd podczas montażu. {blad}", "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// Reached when no ERP connection was given, or after a navireo failure.
					return false;
					}
				else
				{
					// The second stock check failed. The shortage popup is always shown here,
					// unlike the first-check failure below.
					listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} przerwany z powodu braków magazynowych");
					Application.DoEvents();
					listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
					F_Braki2.PopUp(komplet, idMagazynuUzupelniajacego, ilosc, kodDostawy, f_zKodemDostaw.Value, true, false);

					return false;
				}
			}
			else
			{
				// The first stock check failed; the shortage popup appears only when the
				// show-documents option is on.
				listBox1.Items.Add($"Montaż {komplet.Symbol}-{komplet.Nazwa} przerwany z powodu braków magazynowych");
				Application.DoEvents();
				listBox1.TopIndex = Math.Max(listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1, 0);
				if (f_pokazDokumenty.Value)
					F_Braki2.PopUp(komplet, idMagazynuUzupelniajacego, ilosc, kodDostawy, f_zKodemDostaw.Value, true, false);

				return false;
			}
		}
	}
}
