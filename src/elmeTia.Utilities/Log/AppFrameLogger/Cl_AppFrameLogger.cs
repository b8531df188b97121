/*
 * Appends one INFO line per call to elmeTia.log in the data folder, creating the folder if needed.
 * The s format stamps local time in sortable ISO form.
 */
using System;
using System.IO;

namespace elmeTia.Utilities.Log.AppFrameLogger
{
    public class Cl_AppFrameLogger
    {
        public static Cl_AppFrameLogger Logger { get; } = new Cl_AppFrameLogger();

        public void Info(string vrpMessage)
        {
            Directory.CreateDirectory(Cl_ProgramProperties.DataFolder);
            File.AppendAllText(Path.Combine(Cl_ProgramProperties.DataFolder, "elmeTia.log"), $"{DateTime.Now:s} INFO {vrpMessage}{Environment.NewLine}");
        }
    }
}
