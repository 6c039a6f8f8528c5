/*
 * Holds process-wide hosting settings in static fields behind plain get/set properties, so every
 * caller in the process sees the last value assigned to each one.
 */
namespace Brisalin.IBOSS.PRD.WCF.Hosting
{
    public static class ConfigConst
    {
        private static string m_StartupPath;
        /// <summary>
        /// Nothing sets defaults, so the string settings start as null and LogControl starts false.
        /// </summary>
        private static bool m_LogControl;
        private static string m_LogFileName;
        private static string m_ConfigFileName;

        public static string StartupPath
        {
            get { return m_StartupPath; }
            set { m_StartupPath = value; }
        }
        public static bool LogControl
        {
            get { return m_LogControl; }
            set { m_LogControl = value; }
        }
        public static string LogFileName
        {
            get { return m_LogFileName; }
            set { m_LogFileName = value; }
        }
        public static string ConfigFileName
        {
            get { return m_ConfigFileName; }
            set { m_ConfigFileName = value; }
        }
    }
}
