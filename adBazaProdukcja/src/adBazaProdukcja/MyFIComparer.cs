/*
 * Orders trimmed strings by their NaIntZero values when both give a non-empty OczyscIntegera
 * result, and otherwise falls back to Comparer.Default on the trimmed text.
 */
using adWspolne;
using System.Collections;
using System.Collections.Generic;
using System;

namespace adBazaProdukcja
{
    public class MyFIComparer : IComparer<string>
    {
        #region IComparer<string> Members

        public int Compare(string stringA, string stringB)
        {
            // Any exception during comparison makes the two strings compare as equal.
            try
            {
                string A = stringA.NaString().Trim();
                string B = stringB.NaString().Trim();

                // Both sides must pass this test, so a mixed pair is compared as text.
                if (A.OczyscIntegera().Trim().Length > 0 && B.OczyscIntegera().Trim().Length > 0)
                {
                    int cA = A.OczyscIntegera().NaIntZero();
                    int cB = B.OczyscIntegera().NaIntZero();

                    if (cA < cB)
                        return -1;
                    else if (cA > cB)
                        return 1;
                    else return 0;
                }
                else return Comparer.Default.Compare(A, B);
            }
            catch { return 0; }
        }
        #endregion
    }
}
