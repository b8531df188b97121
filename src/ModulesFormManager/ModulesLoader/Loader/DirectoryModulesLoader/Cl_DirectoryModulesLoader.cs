/*
 * Startup module that finds program modules. Execute scans the application base directory for
 * files matching elmeTia*.exe and loads each assembly. It creates one instance of every concrete
 * class that implements I_ProgramModule, using its parameterless constructor. The results replace
 * any previous list and are exposed through Programs. After one progress step it raises
 * ModuleExecuted so the splash runs the next module.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Utilities;
using elmeTia.Utilities.License;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader {
    public interface I_ProgramModule {
        IEnumerable<Cl_License> GetLicenses();
        I_Common GetCommonObject();
    }

    public class Cl_MainProgram {
        public I_ProgramModule Module { get; set; }
    }

    public interface I_MainProgramGetterModule {
        IEnumerable<Cl_MainProgram> Programs { get; }
    }

    public class Cl_DirectoryModulesLoader : Cl_BaseModule, I_MainProgramGetterModule {
        private readonly List<Cl_MainProgram> vrcPrograms = new List<Cl_MainProgram>();

        public Cl_DirectoryModulesLoader(I_Progress vrpProgress) : base(vrpProgress) {
        }

        public IEnumerable<Cl_MainProgram> Programs => vrcPrograms;

        public override void Execute() {
            // Clearing first means running Execute again does not duplicate programs.
            vrcPrograms.Clear();
            foreach (var vrlFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "elmeTia*.exe")) {
                // A load failure, a type-load error, or a type without a public parameterless
                // constructor throws here. The splash then shows the message and runs no further
                // modules.
                vrcPrograms.AddRange(Assembly.LoadFrom(vrlFile).GetTypes()
                    .Where(t => typeof(I_ProgramModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                    .Select(t => new Cl_MainProgram { Module = (I_ProgramModule)Activator.CreateInstance(t) }));
            }
            IncrementProgress();
            AfterModuleExecuted();
        }

        public override string ModuleDisplayText => "Wyszukiwanie programów";
    }
}
#pragma warning restore 1591
