// adWspolne.ShellLink / IShellLink: the Windows shell's shortcut (.lnk) object (CLSID_ShellLink with
// IShellLinkW), as the maker's library exposed it. ShellLink makes the shell's own COM object and passes
// each call on to it; where that object can't be made (no Windows shell), it keeps the values it is
// given and IPersistFile.Save writes the .lnk file itself in the shell-link format: the header, then
// the name, the target's path relative to the link, the working directory, the arguments and the icon
// location as counted UTF-16 strings, and the terminal block.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace adWspolne
{
    public class ShellLink : IShellLink, IPersistFile
    {
        static readonly Guid CLSID_ShellLink = new Guid("00021401-0000-0000-C000-000000000046");

        // LinkFlags: HasName, HasRelativePath, HasWorkingDir, HasArguments, HasIconLocation (in the
        // order of the strings), IsUnicode.
        const int HasName = 0x4, IsUnicode = 0x80;

        readonly IShellLink powloka;
        string sciezka = "", opis = "", katalog = "", argumenty = "", ikona = "", plik, wzgledemPliku;
        int indeksIkony, pokaz = 1;
        short klawisz;
        bool zmieniony;

        public ShellLink()
        {
            // Mono's runtime aborts on creating a COM class, so the shell is asked only on Windows.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try
            {
                powloka = (IShellLink)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_ShellLink, true));
            }
            catch (Exception)
            {
                powloka = null;
            }
        }

        static void Kopiuj(StringBuilder cel, string wartosc, int max)
        {
            cel.Length = 0;
            cel.Append(wartosc.Length < max ? wartosc : wartosc.Substring(0, Math.Max(0, max - 1)));
        }

        public void GetPath(StringBuilder pszFile, int cchMaxPath, IntPtr pfd, int fFlags)
        {
            if (powloka != null) powloka.GetPath(pszFile, cchMaxPath, pfd, fFlags); else Kopiuj(pszFile, sciezka, cchMaxPath);
        }

        public void GetIDList(out IntPtr ppidl)
        {
            if (powloka == null) throw new NotSupportedException("No shell item identifiers without the Windows shell.");
            powloka.GetIDList(out ppidl);
        }

        public void SetIDList(IntPtr pidl)
        {
            if (powloka == null) throw new NotSupportedException("No shell item identifiers without the Windows shell.");
            powloka.SetIDList(pidl);
        }

        public void GetDescription(StringBuilder pszName, int cchMaxName)
        {
            if (powloka != null) powloka.GetDescription(pszName, cchMaxName); else Kopiuj(pszName, opis, cchMaxName);
        }

        public void SetDescription(string pszName)
        {
            if (powloka != null) powloka.SetDescription(pszName); else { opis = pszName ?? ""; zmieniony = true; }
        }

        public void GetWorkingDirectory(StringBuilder pszDir, int cchMaxPath)
        {
            if (powloka != null) powloka.GetWorkingDirectory(pszDir, cchMaxPath); else Kopiuj(pszDir, katalog, cchMaxPath);
        }

        public void SetWorkingDirectory(string pszDir)
        {
            if (powloka != null) powloka.SetWorkingDirectory(pszDir); else { katalog = pszDir ?? ""; zmieniony = true; }
        }

        public void GetArguments(StringBuilder pszArgs, int cchMaxPath)
        {
            if (powloka != null) powloka.GetArguments(pszArgs, cchMaxPath); else Kopiuj(pszArgs, argumenty, cchMaxPath);
        }

        public void SetArguments(string pszArgs)
        {
            if (powloka != null) powloka.SetArguments(pszArgs); else { argumenty = pszArgs ?? ""; zmieniony = true; }
        }

        public void GetHotkey(out short pwHotkey)
        {
            if (powloka != null) powloka.GetHotkey(out pwHotkey); else pwHotkey = klawisz;
        }

        public void SetHotkey(short wHotkey)
        {
            if (powloka != null) powloka.SetHotkey(wHotkey); else { klawisz = wHotkey; zmieniony = true; }
        }

        public void GetShowCmd(out int piShowCmd)
        {
            if (powloka != null) powloka.GetShowCmd(out piShowCmd); else piShowCmd = pokaz;
        }

        public void SetShowCmd(int iShowCmd)
        {
            if (powloka != null) powloka.SetShowCmd(iShowCmd); else { pokaz = iShowCmd; zmieniony = true; }
        }

        public void GetIconLocation(StringBuilder pszIconPath, int cchIconPath, out int piIcon)
        {
            if (powloka != null) powloka.GetIconLocation(pszIconPath, cchIconPath, out piIcon);
            else { Kopiuj(pszIconPath, ikona, cchIconPath); piIcon = indeksIkony; }
        }

        public void SetIconLocation(string pszIconPath, int iIcon)
        {
            if (powloka != null) powloka.SetIconLocation(pszIconPath, iIcon); else { ikona = pszIconPath ?? ""; indeksIkony = iIcon; zmieniony = true; }
        }

        public void SetRelativePath(string pszPathRel, int dwReserved)
        {
            if (powloka != null) powloka.SetRelativePath(pszPathRel, dwReserved); else { wzgledemPliku = pszPathRel; zmieniony = true; }
        }

        public void Resolve(IntPtr hwnd, int fFlags)
        {
            if (powloka != null) powloka.Resolve(hwnd, fFlags);
        }

        public void SetPath(string pszFile)
        {
            if (powloka != null) powloka.SetPath(pszFile); else { sciezka = pszFile ?? ""; zmieniony = true; }
        }

        public void GetClassID(out Guid pClassID)
        {
            if (powloka != null) ((IPersistFile)powloka).GetClassID(out pClassID); else pClassID = CLSID_ShellLink;
        }

        public int IsDirty()
        {
            return powloka != null ? ((IPersistFile)powloka).IsDirty() : zmieniony ? 0 : 1;
        }

        public void Load(string pszFileName, int dwMode)
        {
            if (powloka == null) throw new NotSupportedException("Reading a shortcut needs the Windows shell.");
            ((IPersistFile)powloka).Load(pszFileName, dwMode);
        }

        public void Save(string pszFileName, bool fRemember)
        {
            if (powloka != null)
            {
                ((IPersistFile)powloka).Save(pszFileName, fRemember);
                return;
            }
            string nazwa = pszFileName ?? plik;
            string[] napisy = { opis, SciezkaWzgledna(wzgledemPliku ?? nazwa, sciezka), katalog, argumenty, ikona };
            int flagi = IsUnicode;
            for (int i = 0; i < napisy.Length; i++)
                if (napisy[i] != "") flagi |= HasName << i;
            bool jest = sciezka != "" && File.Exists(sciezka);

            using (BinaryWriter w = new BinaryWriter(File.Create(nazwa)))
            {
                w.Write(0x4C);
                w.Write(CLSID_ShellLink.ToByteArray());
                w.Write(flagi);
                w.Write(jest ? (int)File.GetAttributes(sciezka) : 0);
                w.Write(jest ? File.GetCreationTimeUtc(sciezka).ToFileTimeUtc() : 0L);
                w.Write(jest ? File.GetLastAccessTimeUtc(sciezka).ToFileTimeUtc() : 0L);
                w.Write(jest ? File.GetLastWriteTimeUtc(sciezka).ToFileTimeUtc() : 0L);
                w.Write(jest ? (int)new FileInfo(sciezka).Length : 0);
                w.Write(indeksIkony);
                w.Write(pokaz);
                w.Write(klawisz);
                w.Write((short)0);
                w.Write(0);
                w.Write(0);
                foreach (string n in napisy.Where(n => n != ""))
                {
                    w.Write((ushort)n.Length);
                    w.Write(Encoding.Unicode.GetBytes(n));
                }
                w.Write(0);
            }
            if (fRemember)
            {
                plik = nazwa;
                zmieniony = false;
            }
        }

        public void SaveCompleted(string pszFileName)
        {
            if (powloka != null) ((IPersistFile)powloka).SaveCompleted(pszFileName);
        }

        public void GetCurFile(out string ppszFileName)
        {
            if (powloka != null) ((IPersistFile)powloka).GetCurFile(out ppszFileName); else ppszFileName = plik;
        }

        /// <summary>The target's path from the folder of the given link file (..\ for each folder up);
        /// the full path when they share no root, e.g. on another drive.</summary>
        static string SciezkaWzgledna(string skrot, string cel)
        {
            if (cel == "") return "";
            char sep = Path.DirectorySeparatorChar;
            StringComparison por = sep == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string[] z = Path.GetDirectoryName(Path.GetFullPath(skrot)).TrimEnd(sep).Split(sep);
            string[] d = Path.GetFullPath(cel).Split(sep);
            int i = 0;
            while (i < z.Length && i < d.Length - 1 && string.Equals(z[i], d[i], por)) i++;
            if (i == 0) return Path.GetFullPath(cel);
            string wzgledna = string.Join(sep.ToString(), Enumerable.Repeat("..", z.Length - i).Concat(d.Skip(i)));
            return i == z.Length ? "." + sep + wzgledna : wzgledna;
        }
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("000214F9-0000-0000-C000-000000000046")]
    public interface IShellLink
    {
        void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cchMaxPath, IntPtr pfd, int fFlags);
        void GetIDList(out IntPtr ppidl);
        void SetIDList(IntPtr pidl);
        void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cchMaxName);
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);
        void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cchMaxPath);
        void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);
        void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cchMaxPath);
        void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);
        void GetHotkey(out short pwHotkey);
        void SetHotkey(short wHotkey);
        void GetShowCmd(out int piShowCmd);
        void SetShowCmd(int iShowCmd);
        void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cchIconPath, out int piIcon);
        void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);
        void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, int dwReserved);
        void Resolve(IntPtr hwnd, int fFlags);
        void SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
    }
}
