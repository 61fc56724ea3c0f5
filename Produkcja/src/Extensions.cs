/*
 * Provides string and TimeSpan formatting helpers plus a check on a SQL Server database used by
 * the production module. Inicjal and the two TimeSpan formatters are pure and independent of each
 * other. BazaMaDaneKadrowe opens a connection from the given string and runs one or two scalar
 * queries to decide whether personnel data is present. Its failures go through
 * ZwrocKomunikatBledu, which either returns false or throws KomunikatException depending on the
 * caller's bThrow flag.
 */
using System.Windows.Forms;
using System;
using DevExpress.XtraEditors;
using System.Data;
using System.Media;
using DevExpress.XtraScheduler;
using System.Data.SqlClient;

namespace Produkcja
{
    static class Extensions
    {

        /// <summary>
        /// Powoduje zwrócenie pierwszego znaku z ciągu znaków i kropka (.)
        /// Np.: A.
        /// </summary>
        /// <param name="tekst"></param>
        /// <returns></returns>
        public static string Inicjal(this string tekst)
        {
            // Empty input gives an empty string. Otherwise the result is the first character plus
            // a dot and a trailing space, so "Jan" becomes "J. ". A null string throws
            // NullReferenceException.
            if (tekst.Length == 0) return "";
            else return tekst.Substring(0, 1) + ". ";
        }

        /// <summary>
        /// Zwraca format godziny HH:mm ale w zależności od +/- przed HH wstawia znak "-"
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string HHmmss(this TimeSpan time)
        {
            // Hours come from TotalHours truncated toward zero, so they can exceed 23. Minutes and
            // seconds come from a custom format, which omits the sign, so the minus is added by
            // hand. Example: -26h 05m 09s gives "- 26:05:09".
            if (time.TotalMilliseconds >= 0) return ((Int32)Math.Abs(time.TotalHours)).ToString() + ":" + time.ToString(@"mm\:ss");
            else return "- " + ((Int32)Math.Abs(time.TotalHours)).ToString() + ":" + time.ToString(@"mm\:ss");
        }
        public static string HHmm(this TimeSpan time)
        {
            // Same scheme without seconds: 1h 30m gives "1:30".
            if (time.TotalMilliseconds >= 0) return ((Int32)Math.Abs(time.TotalHours)).ToString() + ":" + time.ToString(@"mm");
            else return "- " + ((Int32)Math.Abs(time.TotalHours)).ToString() + ":" + time.ToString(@"mm");
        }


        /// <summary>
        /// Sprawdza, czy baza danych zawiera informacje kadrowe
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="bThrow">Throw Exception</param>
        /// <returns></returns>
        public static bool BazaMaDaneKadrowe(this string connectionString, bool bThrow)
        {
            if (!String.IsNullOrEmpty(connectionString))
            {
                SqlConnection sqlConn = new SqlConnection(connectionString);
                try
                {
                    sqlConn.Open();
                    SqlCommand sqlComm = sqlConn.CreateCommand();

                    //Sprawdzenie czy GT linia,
                    //12.12.2023 dodane nie ma danych o kadrach w podmiocie
                    sqlComm.CommandText = @"SELECT CONVERT(BIT, CASE WHEN COUNT(1) > 0 THEN 1 ELSE 0 END) isGTLine FROM fn_listextendedproperty(default, default, default, default, default, default, default) WHERE name = 'inspdmQuattro'";
                    // A database that carries the "inspdmQuattro" extended property is treated as
                    // having personnel data without the second query.
                    bool bGTLine = Convert.ToBoolean(sqlComm.ExecuteScalar());

                    if (!bGTLine)
                    {
                        sqlComm = sqlConn.CreateCommand();
                        sqlComm.CommandText = @"SELECT CONVERT(BIT, CASE WHEN COUNT(1) > 0 THEN 1 ELSE 0 END) AS has FROM pd__Podmiot WHERE pd_TypKadr = 2";
                        bool hasKadry = Convert.ToBoolean(sqlComm.ExecuteScalar());

                        return hasKadry ? true : ZwrocKomunikatBledu(bThrow, "Brak infromacji kadrowych");
                    }
                    else //Jak GT/GTLine to mamy dane kadrowe domyślnie
                    {
                        return true;
                    }
                }
                catch (KomunikatException e)
                {
                    throw e;
                }
                catch
                {
                    // Any other failure, including errors in either query, is reported as a
                    // connection error.
                    return ZwrocKomunikatBledu(bThrow, "Błąd połączenia z bazą danych");
                }
                finally
                {
                    if (sqlConn != null && sqlConn.State != ConnectionState.Closed) sqlConn.Close();
                }
            }
            else return ZwrocKomunikatBledu(bThrow, "Nie wybrano bazy danych");

        }
        public class KomunikatException : Exception
        {
            public KomunikatException(string komunikat)
                : base(komunikat)
            {}
        }
        /// <summary>
        /// Returning bool lets callers write return ZwrocKomunikatBledu(...) directly. When bThrow
        /// is false the result is always false.
        /// </summary>
        private static bool ZwrocKomunikatBledu(bool bThrow, string komunikat)
        {
            if (bThrow) throw new KomunikatException(komunikat);
            else return false;
        }
    }
}
