/*
 * Extension methods that turn assignment-status and urgent-task-kind enum values into display
 * text, plus a short code for statuses. Each method is a single switch over the enum with no
 * shared state, and any value without a case yields an empty string instead of an exception.
 */
namespace adBazaProdukcja.Encje
{
	/// <summary>
	/// Metody Przydzialu związane ze statusami Przydziałów
	/// </summary>
	public static class ExStatusPrzydziału
    {
       
                #region Status

                /// <summary>
                /// Zwraca nazwę użytkownika Statusu Przydziału na jego podstawie
                /// </summary>
                public static string GetNapis(this StatusPrzydzialu sp)
                {
                    // Each of the twelve listed statuses gets a fixed label; the label text is not
                    // derived from the enum name, for example W_tolku returns "W toku".
                    switch (sp)
                    {
                        case StatusPrzydzialu.W_kolejce:
                            return "W kolejce";
                        case StatusPrzydzialu.W_tolku:
                            return "W toku";
                        case StatusPrzydzialu.Spauzowane:
                            return "Spauzowane";
                        case StatusPrzydzialu.Zakończone:
                            return "Zakończone";
                        case StatusPrzydzialu.ZakonczonyAnulowany:
                            return "Anulowane";
                        case StatusPrzydzialu.Usuniety:
                            return "Usunięte";
                        case StatusPrzydzialu.DoPrzygotowania:
                            return "Do przygotowania";
                        case StatusPrzydzialu.PrzygotowaneCzesciowo:
                            return "Przygotowane częściowo";
                        // Akord statuses reuse the label of their plain counterpart with an "Ak."
                        // prefix, so Akord_W_kolejce gives "Ak. w kolejce" while W_kolejce gives
                        // "W kolejce".
                        case StatusPrzydzialu.Akord_W_kolejce:
                            return "Ak. w kolejce";
                        case StatusPrzydzialu.Akord_W_toku:
                            return "Ak. w toku";
                        case StatusPrzydzialu.Akord_DoPrzygotowania:
                            return "Ak. do przygotowania";
                        case StatusPrzydzialu.Akord_PrzygotowaneCzesciowo:
                            return "Ak. przygotowane częściowo";
                        // An unmapped value, such as an integer cast to the enum, returns "" and
                        // so shows as a blank label.
                        default:
                            return string.Empty;
                    }
                }

                /// <summary>
                /// Zwraca prefix użytkownika Statusu Przydziału na jego podstawie
                /// </summary>
                public static string GetPrefix(this StatusPrzydzialu sp)
                {
                    // Covers the same twelve statuses as GetNapis, so a new status needs a case in
                    // both methods or it returns "" from whichever one lacks it.
                    switch (sp)
                    {
                        case StatusPrzydzialu.W_kolejce:
                            return "WK";
                        case StatusPrzydzialu.W_tolku:
                            return "WT";
                        case StatusPrzydzialu.Spauzowane:
                            return "SP";
                        case StatusPrzydzialu.Zakończone:
                            return "ZA";
                        // The code "AN" follows the "Anulowane" label rather than the enum name's
                        // initials.
                        case StatusPrzydzialu.ZakonczonyAnulowany:
                            return "AN";
                        case StatusPrzydzialu.Usuniety:
                            return "US";
                        case StatusPrzydzialu.DoPrzygotowania:
                            return "DP";
                        case StatusPrzydzialu.PrzygotowaneCzesciowo:
                            return "PC";
                        // Akord codes are the plain code with a lowercase "a" in front, giving
                        // three characters instead of two: Akord_W_kolejce gives "aWK" and
                        // W_kolejce gives "WK".
                        case StatusPrzydzialu.Akord_W_kolejce:
                            return "aWK";
                        case StatusPrzydzialu.Akord_W_toku:
                            return "aWT";
                        case StatusPrzydzialu.Akord_DoPrzygotowania:
                            return "aDP";
                        case StatusPrzydzialu.Akord_PrzygotowaneCzesciowo:
                            return "aPC";
                       default:
                            return string.Empty;
                    }
                }
             
		#endregion
                #region Rodzaj pilnego zadania

                /// <summary>
                /// Zwraca nazwę użytkownika Statusu pilnego zadania na jego podstawie
                /// </summary>
                public static string GetNapis(this RodzajPilnegoZadania sp)
                {
                    // This overload is chosen by the argument's type, so GetNapis on a
                    // RodzajPilnegoZadania lands here and not on the status version above.
                    switch (sp)
                    {
                        case RodzajPilnegoZadania.PodPrzydzial:
                            return "pod przydział";
                        case RodzajPilnegoZadania.ElementyMasowe:
                            return "Element masowy";
                        case RodzajPilnegoZadania.PodPrzydzialNaPare:
                            return "Pod przydział na parę";
                        case RodzajPilnegoZadania.ElementyMasoweNaPare:
                            return "Element masowy na parę";
                        // Kinds other than the four listed return "", as in the status methods.
                        default:
                            return string.Empty;
                    }
                }       
                
                #endregion
            }
    }
