/*
 * Maps column letters to 1-based column numbers, A through AZ, in the letter order used for
 * spreadsheet columns, so other code can name a column by its letter. The partial F_Importer
 * declaration here adds no members.
 */
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_Importer : Form
    {
    }

    /// <summary>
    /// Holds one static int field per letter name. No code here changes them.
    /// </summary>
    internal static class Col
    {
        /// <summary>
        /// Numbering starts at 1, so A is the first column, and a zero-based index is one less.
        /// </summary>
        public static int A = 1;
        public static int B = 2;
        public static int C = 3;
        public static int D = 4;
        public static int E = 5;
        public static int F = 6;
        public static int G = 7;
        public static int H = 8;
        public static int I = 9;
        public static int J = 10;
        public static int K = 11;
        public static int L = 12;
        public static int M = 13;
        public static int N = 14;
        public static int O = 15;
        public static int P = 16;
        public static int Q = 17;
        public static int R = 18;
        public static int S = 19;
        public static int T = 20;
        public static int U = 21;
        public static int V = 22;
        public static int W = 23;
        public static int X = 24;
        public static int Y = 25;
        public static int Z = 26;
        /// <summary>
        /// After Z=26 the names take two letters, worked as 26 × position of the first letter +
        /// position of the second: AA = 26×1+1 = 27.
        /// </summary>
        public static int AA = 27;
        public static int AB = 28;
        public static int AC = 29;
        public static int AD = 30;
        public static int AE = 31;
        public static int AF = 32;
        public static int AG = 33;
        public static int AH = 34;
        public static int AI = 35;
        public static int AJ = 36;
        public static int AK = 37;
        public static int AL = 38;
        public static int AM = 39;
        public static int AN = 40;
        public static int AO = 41;
        public static int AP = 42;
        public static int AQ = 43;
        public static int AR = 44;
        public static int AS = 45;
        public static int AT = 46;
        public static int AU = 47;
        public static int AV = 48;
        public static int AW = 49;
        public static int AX = 50;
        public static int AY = 51;
        /// <summary>
        /// AZ = 26×1+26 = 52 is the last name defined here, so no column past 52 has a field.
        /// </summary>
        public static int AZ = 52;
    }
}
