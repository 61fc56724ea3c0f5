/*
 * Two directions between MZ4 and MZ5, numbered from 1, so zero is unnamed.
 */
namespace Produkcja.UrzadzeniaZewnetrzne
{
    public enum KierunekMM
    {
        zMZ4naMZ5 = 1,
        zMZ5naMZ4 = 2
    }
}
