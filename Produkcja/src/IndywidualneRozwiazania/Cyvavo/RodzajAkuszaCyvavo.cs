namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Values start at 1, so default(RodzajAkuszaCyvavo) is 0, which is not a named member.
    /// </summary>
    public enum RodzajAkuszaCyvavo
    {
        MZ4 = 1,
        MZ5 = 2,
        MWG = 3
    }
}
