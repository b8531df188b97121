/*
 * Reads and writes the program configuration as XML in elmeTia.config under the data folder, using
 * XmlSerializer over Cl_ConfigFile. A missing file loads as an empty configuration with null
 * strings, a null system type and ProgramId 0, so callers must check fields rather than wait for
 * an exception.
 */
using System.IO;
using System.Xml.Serialization;
using elmeTia.Utilities.MultiSystem.Utilities;

namespace elmeTia.Utilities.Config
{
    public class Cl_ConfigFile
    {
        public E_SystemType? SystemType { get; set; }
        public string ConnectionString { get; set; }
        public string ProgramConnectionString { get; set; }
        public int ProgramId { get; set; }
        public string ProgramVersion { get; set; }
    }

    public class Cl_ConfigSupervisor
    {
        private readonly XmlSerializer vrcSerializer = new XmlSerializer(typeof(Cl_ConfigFile));
        private static string ConfigPath => Path.Combine(Cl_ProgramProperties.DataFolder, "elmeTia.config");

        /// <summary>
        /// Builds the configuration in memory only; nothing is written until SaveConfig.
        /// </summary>
        public Cl_ConfigFile CreateConfig(string vrpConnectionString, string vrpProgramVersion) => new Cl_ConfigFile { ConnectionString = vrpConnectionString, ProgramVersion = vrpProgramVersion };

        public Cl_ConfigFile LoadConfig()
        {
            if (!File.Exists(ConfigPath))
                return new Cl_ConfigFile();
            using (var vrlStream = File.OpenRead(ConfigPath))
                return (Cl_ConfigFile)vrcSerializer.Deserialize(vrlStream);
        }

        public void SaveConfig(Cl_ConfigFile vrpConfigFile)
        {
            // The folder may not exist yet. File.Create then overwrites any earlier file.
            Directory.CreateDirectory(Cl_ProgramProperties.DataFolder);
            using (var vrlStream = File.Create(ConfigPath))
                vrcSerializer.Serialize(vrlStream, vrpConfigFile);
        }

        public void DeleteConfig() => File.Delete(ConfigPath);
    }
}
