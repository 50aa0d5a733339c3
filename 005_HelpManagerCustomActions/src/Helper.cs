/*
 * Supplies the default values for launcher switches, which the installer reads when a context
 * parameter is missing. It also wraps the Win32 GetShortPathName function to return the short form
 * of a path.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace HelpManagerCustomActions
{
    internal class Helper
    {
        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/windows/desktop/aa364980(v=vs.85).aspx
        /// </summary>
        private const int MaxPath = 255;

        public const String defaultProduct = "VS";
        public const String defaultVersion = "100";
        public const String defaultViewerVersion = "2.2";
        public const String defaultLocale = "en-us";
        public const String defaultSourceMediaOrig = @"\HelpContentSetup.msha";
        public const String defaultVendor = "CaltaVio Info Systems";
        public const String defaultBookList = "TList 4 Book";
        public const String defaultProductName = "TList for NET 4";
        public const String defaultCatalogName = "VisualStudio14";

        /// <summary>
        /// CharSet.Auto picks the Unicode entry point on current Windows, matching the LPTStr
        /// marshalling of both string arguments.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public extern static int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)]string path, [MarshalAs(UnmanagedType.LPTStr)]StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// Returns whatever the API wrote into a 255-character buffer. The API's return value is
        /// not examined, and null comes back only when the call throws.
        /// </summary>
        public static string GetShortPath(string pathLong)
        {
            String pathShort = null;
            try
            {
                StringBuilder bufPathShort = new StringBuilder( MaxPath );

                GetShortPathName( pathLong, bufPathShort, MaxPath );

                pathShort = bufPathShort.ToString();
            }
            catch (Exception)
            {
            }
            return pathShort;
        }
    }
}
