/*
 * Works out which licensed accounting program a SQL Server database belongs to, and whether a
 * given program or add-on is licensed for it. AppGTContext reads the settings of the connection
 * builder it is given. Each licence query runs on its own STA thread, which opens a DbManLib
 * manager connection, calls the licence manager and disconnects, while the calling thread blocks
 * on an AutoResetEvent. The extension class maps RodzajProgramuGT flag values to the numeric
 * program ids those licence calls take, to file names and to product names. It also provides a
 * bitwise flag test that the enum helpers rely on.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using tordeTo;

namespace soldeRio
{
    /// <summary>
    /// Holds the connection settings and the program kind detected once at construction; every
    /// licence query afterwards reuses the same builder.
    /// </summary>
    public class AppGTContext
    {
        public tordeTo.RodzajProgramuGT Program { get { return program; } }
        /// <summary>
        /// May hold several GT flags OR-ed together, Navireo alone, Nexo alone or Brak when nothing
        /// was licensed.
        /// </summary>
        readonly RodzajProgramuGT program;
        /// <summary>
        /// Source of server, credentials and catalog for every native call; InitialCatalog is also
        /// passed as the database name to each licence call.
        /// </summary>
        readonly SqlConnectionStringBuilder builder;

        public AppGTContext(SqlConnectionStringBuilder newBuilder)
        {
            this.builder = newBuilder;

            // Any ERP state at all means Navireo, and in that case the GT licences are never
            // checked.
            if (GetErpState().HasValue)
                this.program = RodzajProgramuGT.Navireo;
            else
            {
                RodzajProgramuGT progLic = RodzajProgramuGT.Brak;

                // Tests each single GT flag separately, so for example licences for Subiekt and
                // Rewizor give program == Subiekt | Rewizor.
                foreach (var prog in RodzajProgramuGT.WszystkieGT.ToList())
                {
                    if (CzyLicencjaProgramu(prog)) progLic |= prog;
                }
                this.program = progLic;
            }

            // A database with no Subiekt licence that is not Navireo, and whose catalog name
            // starts with "Nexo_", is treated as Nexo, replacing any other GT flags found.
            if (!this.program.HasFlag(RodzajProgramuGT.Subiekt) && this.program != RodzajProgramuGT.Navireo)
            {
                if (newBuilder.InitialCatalog.StartsWith("Nexo_"))
                {
                    this.program = RodzajProgramuGT.Nexo;
                }
            }
        }

        public bool CzyLicencjaSferyProgramu(RodzajProgramuGT program)
        {
            // JestGT is checked first because ProgIdSfery throws for non-GT values; an id of -1,
            // for combined flags for example, gives false with no native call.
            if (program.JestGT() && program.ProgIdSfery() > 0)
            {
                return CzyDostepnyProgId(program.ProgIdSfery());
            }
            return false;
        }

        public bool CzyLicencjaNaPlusProgramu(PlusDlaGT plus)
        {
            // The add-on's enum value is used directly as the program id.
            return CzyDostepnyProgId(Convert.ToInt32(plus));
        }

        bool CzyLicencjaProgramu(RodzajProgramuGT program)
        {
            if (program.JestGT() && program.ProgId() > 0)
                return CzyDostepnyProgId(program.ProgId());
            return false;
        }

        bool CzyDostepnyProgId(int progId)
        {
            LicStatusEnum? status;
            // A failed or timed-out status query counts as not licensed.
            if(PobierzStatusLicencji(out status, progId))
            {
                // Brak means not licensed, Demo is licensed only while not expired, and any other
                // status counts as licensed.
                if (status == LicStatusEnum.Brak) return false;
                else if (status == LicStatusEnum.Demo)
                {
                    bool? isDemo;
                    bool? isExpired;
                    bool? isRegistered;
                    bool? isLegalUse;
                    PobierzStatusEx(progId, out isDemo, out isExpired, out isRegistered, out isLegalUse);
                    // A null result from the extended query, meaning a value was not returned,
                    // also yields false.
                    if (isDemo == true && isExpired == false)
                        return true;
                    else
                        return false;
                }
                else return true;
            }
            return false;
        }

        void PobierzStatusEx(int program, out bool? isDemo, out bool? isExpired, out bool? isRegistered, out bool? isLegalUse)
        {
            // The worker sets this event once the native calls finish, and the caller waits on it
            // with no timeout.
            var ev = new System.Threading.AutoResetEvent(false);

            // int.MinValue marks an output the native call did not write, and is turned into null
            // below.
            int iIsDemo = int.MinValue;
            int iIsExpired = int.MinValue;
            int iIsRegistered = int.MinValue;
            int iIsLegalUse = int.MinValue;

            // The DbManLib objects are created and used only inside this STA thread.
            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                var mgr = new DbManLib.CoDbManager();
                object mgrConn = Connect(mgr);
                var lic = new DbManLib.CoLicManager();
                lic.GetLicInfoExt(mgrConn, builder.InitialCatalog, program, out iIsDemo, out iIsExpired, out iIsRegistered, out iIsLegalUse, 0);
                mgr.Disconnect();
                ev.Set();
            });
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();
            // Blocks until the worker has written the four outputs, so they are read only after
            // the event is set.
            ev.WaitOne();

            // Any nonzero value becomes true and zero becomes false.
            isDemo = iIsDemo != int.MinValue ? (bool?)Convert.ToBoolean(iIsDemo) : null;
            isExpired = iIsExpired != int.MinValue ? (bool?)Convert.ToBoolean(iIsExpired) : null;
            isRegistered = iIsRegistered != int.MinValue ? (bool?)Convert.ToBoolean(iIsRegistered) : null;
            isLegalUse = iIsLegalUse != int.MinValue ? (bool?)Convert.ToBoolean(iIsLegalUse) : null;
        }

        bool PobierzStatusLicencji(out LicStatusEnum?status, int program)
        {
            status = null;
            // Ids of zero or below, such as the -1 returned for unmapped programs, are rejected
            // without starting a thread.
            if (program > 0)
            {
                try
                {
                    var ev = new System.Threading.AutoResetEvent(false);
                    // -1 marks failure; it stays -1 if the worker throws or has not written a
                    // status when the wait ends.
                    int iStatus = -1;
                    System.Threading.Thread th = new System.Threading.Thread(() =>
                        {
                            try
                            {
                                var mgr = new DbManLib.CoDbManager();
                                object mgrConn = Connect(mgr);
                                var lic = new DbManLib.CoLicManager();
                                lic.GetLicenceStatus(mgrConn, builder.InitialCatalog, program, out iStatus);
                                mgr.Disconnect();
                                ev.Set();
                            }
                            catch
                            {
                                // The event is not set on this path, so the caller relies on its
                                // 5000 ms timeout.
                                iStatus = -1;
                            }
                        });
                    th.SetApartmentState(System.Threading.ApartmentState.STA);
                    th.Start();
                    // Waits at most five seconds and then reads iStatus whether or not the worker
                    // has finished.
                    ev.WaitOne(5000);
                    if (iStatus == -1)
                    {
                        status = null;
                        return false;
                    }
                    // The raw integer is cast without checking that it names a LicStatusEnum
                    // member.
                    status = (LicStatusEnum?)iStatus;
                    return true;
                }
                catch
                {
                    status = null;
                    return false;
                }
            }
            else
            {
                status = null;
                return false;
            }
        }

        object Connect(DbManLib.CoDbManager mgr)
        {
            // With integrated security the flag is 1 and empty strings are sent instead of the
            // user name and password; otherwise the flag is 0 and the builder's credentials are
            // passed.
            mgr.Connect(builder.DataSource, builder.IntegratedSecurity ? 1 : 0, !builder.IntegratedSecurity ? builder.UserID : string.Empty, !builder.IntegratedSecurity ? builder.Password : string.Empty, builder.InitialCatalog);
            object o;
            mgr.GetConnection(out o);
            return o;
        }

        DbManLib.ErpSubjectState? GetErpState()
        {
            // Stays null when the call throws, which the constructor reads as not Navireo.
            DbManLib.ErpSubjectState? wynik = null;
            var ev = new System.Threading.AutoResetEvent(false);

            System.Threading.Thread th = new System.Threading.Thread(() =>
            {
                var mgr = new DbManLib.CoDbManager();
                object mgrConn = Connect(mgr);
                var lic = new DbManLib.CoLicManager();
                try
                {
                    wynik = lic.GetErpState(mgrConn, builder.InitialCatalog);
                }
                catch
                { }
                mgr.Disconnect();
                ev.Set();
            });
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();

            // No timeout here, so construction waits until the worker sets the event.
            ev.WaitOne();
            return wynik;
        }

    }

        
    static class ProgramEnumExtenstion
    {
        /// <summary>
        /// Returns every single enum value whose bits are all set in app, skipping Brak and both
        /// aggregate values so that they are not listed as members.
        /// </summary>
        public static RodzajProgramuGT[] ToList(this RodzajProgramuGT app)
        {
            List<RodzajProgramuGT> lista = new List<RodzajProgramuGT>();

            foreach (RodzajProgramuGT prog in Enum.GetValues(typeof(RodzajProgramuGT)))
            {
                if (prog != RodzajProgramuGT.Brak && prog != RodzajProgramuGT.WszystkieGT && prog != RodzajProgramuGT.WszystkieNexo)
                {
                    // For app == Brak this adds only values whose bits are all clear, since the
                    // test is (app & prog) == prog.
                    if (app.HasFlag(prog)) lista.Add(prog);
                }
            }
            return lista.ToArray();
        }

        public static bool JestNavireo(this RodzajProgramuGT app)
        {
            return app == RodzajProgramuGT.Navireo;
        }

        public static bool JestGT(this RodzajProgramuGT app)
        {
            // Matches combined values as well: Subiekt | Rewizor counts as GT because it contains
            // Subiekt.
            foreach(RodzajProgramuGT elmГТ in RodzajProgramuGT.WszystkieGT.ToList())
            {
                if (app == elmГТ || app.HasFlag(elmГТ)) return true;
            }
            return false;
        }

        public static bool JestNexo(this RodzajProgramuGT app)
        {
            foreach (RodzajProgramuGT elmГТ in RodzajProgramuGT.WszystkieNexo.ToList())
            {
                if (app == elmГТ || app.HasFlag(elmГТ)) return true;
            }
            return false;
        }
        /// <returns>Zwraca nazwę pliku cfg</returns>
        public static string NazwaPlikuCfg(this RodzajProgramuGT app)
        {
            // Only single GT values get a file name; combined flags fall to the default and give
            // an empty string, as do non-GT values.
            if (app.JestGT())
            {
                switch (app)
                {
                    case RodzajProgramuGT.Subiekt:
                        return "Subiekt.xml";
                    case RodzajProgramuGT.Rewizor:
                        return "Rewizor.xml";
                    case RodzajProgramuGT.Rachmistrz:
                        return "Rachmistrz.xml";
                    case RodzajProgramuGT.Gestor:
                        return "Gestor.xml";
                    case RodzajProgramuGT.Gratyfikant:
                        return "Gratyfikant.xml";
                    default:
                        return String.Empty;
                }
            }
            else
                return String.Empty;
        }
        /// <summary>
        /// Zwraca nazwę produktu
        /// </summary>
        public static string NazwaProduktu(this RodzajProgramuGT app)
        {
            // Values not listed, including Nexo and combined flags, fall back to the enum's own
            // name.
            switch (app)
            {
                case RodzajProgramuGT.Subiekt:
                    return "Subiekt GT";
                case RodzajProgramuGT.Rewizor:
                    return "Rewizor GT";
                case RodzajProgramuGT.Rachmistrz:
                    return "Rachmistrz GT";
                case RodzajProgramuGT.Gestor:
                    return "Gestor GT";
                case RodzajProgramuGT.Gratyfikant:
                    return "Gratyfikant GT";
                case RodzajProgramuGT.Navireo:
                    return "Navireo ERP";
                default:
                    return app.ToString();
            }
        }
        /// <summary>
        /// Zwraca ProgId w Systemie Sfera
        /// </summary>
        /// <returns>Zwraca -1 jeżeli nie dotyczy</returns>
        public static int ProgIdSfery(this RodzajProgramuGT app)
        {
            // Unlike ProgId's -1 for unmapped GT values, a non-GT value throws, so callers test
            // JestGT first.
            if (app.JestGT())
            {
                switch (app)
                {
                    case RodzajProgramuGT.Subiekt:
                        return 31;
                    case RodzajProgramuGT.Rewizor:
                        return 34;
                    case RodzajProgramuGT.Rachmistrz:
                        return 33;
                    case RodzajProgramuGT.Gestor:
                        return 55;
                    case RodzajProgramuGT.Gratyfikant:
                        return 32;
                    default:
                        return -1;
                }
            }
            else
                throw new Exception("Program nie należy do lini GT");
        }
        /// <summary>
        /// Zwraca ProgId Systemu GT
        /// </summary>
        /// <returns>Zwraca -1 jeżeli nie dotyczy</returns>
        public static int ProgId(this RodzajProgramuGT app)
        {
            // Ids used by CzyLicencjaProgramu for each GT licence; a combined GT value returns -1,
            // which PobierzStatusLicencji rejects.
            if (app.JestGT())
            {
                switch (app)
                {
                    case RodzajProgramuGT.Subiekt:
                        return 8;
                    case RodzajProgramuGT.Rewizor:
                        return 19;
                    case RodzajProgramuGT.Rachmistrz:
                        return 9;
                    case RodzajProgramuGT.Gestor:
                        return 50;
                    case RodzajProgramuGT.Gratyfikant:
                        return 20;
                    default:
                        return -1;
                }
            }
            else
                throw new Exception("Program nie należy do lini GT");
        }
        /// <summary>
        /// Zwraca enuma produktu InsERT
        /// </summary>
        public static InsERT.ProduktEnum ProduktEnum(this RodzajProgramuGT app)
        {
            // Combined GT flags reach the default and throw rather than returning a value.
            if (app.JestGT())
            {
                switch (app)
                {
                    case RodzajProgramuGT.Subiekt:
                        return InsERT.ProduktEnum.Subiekt;
                    case RodzajProgramuGT.Rewizor:
                        return InsERT.ProduktEnum.Rewizor;
                    case RodzajProgramuGT.Rachmistrz:
                        return InsERT.ProduktEnum.Rachmistrz;
                    case RodzajProgramuGT.Gestor:
                        return InsERT.ProduktEnum.Gestor;
                    case RodzajProgramuGT.Gratyfikant:
                        return InsERT.ProduktEnum.Gratyfikant;
                    default:
                        throw new Exception("Nieznany produkt lini GT");
                }
            }
            else
                throw new Exception("Program nie należy do lini GT");
        }

        public static bool HasFlag(this Enum variable, Enum value)
        {
            // check if from the same type.
            if (variable.GetType() != value.GetType())
            {
                throw new ArgumentException("The checked flag is not from the same type as the checked variable.");
            }

            // Both values are widened to ulong so the same test works for any underlying enum
            // type.
            ulong flagBits = Convert.ToUInt64(value);
            ulong variableBits = Convert.ToUInt64(variable);

            // True only when every bit of value is set; a zero value therefore matches any
            // variable, e.g. 0b0110 & 0b0010 == 0b0010 gives true.
            return (variableBits & flagBits) == flagBits;
        }
    }
}
