/*
 * Process-wide settings held in static properties. DataFolder is the per-user application data
 * folder plus elmeTia; it is recomputed on each read and not created here.
 */
using System;
using System.IO;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.User.Utilities;

namespace elmeTia.Utilities
{
    public static class Cl_ProgramProperties
    {
        public static E_SystemType SystemType { get; set; }
        public static bool IsDesktopApplication { get; set; }
        public static I_LoginUser User { get; set; }
        public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "elmeTia");
    }
}
