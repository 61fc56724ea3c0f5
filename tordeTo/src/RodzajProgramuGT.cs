using System;

namespace tordeTo
{
    /// <summary>
    /// Programs of the ERP lines as bit flags, so that a set of licensed programs is one value
    /// (soldeRio.AppGTContext ORs every licensed GT program together). WszystkieGT is the GT line
    /// (the five GT programs); Navireo stands alone. WszystkieNexo is the nexo line's group value:
    /// it holds the Nexo bit and one bit of no single program, so it never equals Nexo itself and
    /// its list of programs (ToList in soldeRio) still yields Nexo.
    /// </summary>
    [Flags]
    public enum RodzajProgramuGT
    {
        Brak = 0,
        Subiekt = 1,
        Rewizor = 2,
        Rachmistrz = 4,
        Gestor = 8,
        Gratyfikant = 16,
        Navireo = 32,
        Nexo = 64,
        WszystkieGT = Subiekt | Rewizor | Rachmistrz | Gestor | Gratyfikant,
        WszystkieNexo = Nexo | 128
    }
}
