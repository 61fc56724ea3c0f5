/*
 * License states: Brak is -1, and the others run from 0 to 5.
 */
namespace soldeRio
{
	public enum LicStatusEnum
	{
		Brak = -1,
		Demo = 0,
		Niezarejestrowana = 1,
		Zarejestrowana = 2,
		Niezaktywowana = 3,
		Aktywna = 4,
		Nieaktywna = 5,
	}
}
