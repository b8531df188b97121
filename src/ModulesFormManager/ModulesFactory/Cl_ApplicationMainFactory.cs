/*
 * Factories for application startup. A single static modules factory holds the command-line
 * arguments. They are taken from the process by default and can be replaced. On each call it hands
 * out a new config supervisor or a new argument parser over the current arguments. Its startup
 * factory builds the database-choosing module with a connection-string saver as a submodule. That
 * module uses whatever MainProgramGetter is set at that moment.
 */
using System;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.CommandLineArgumentsParser;
using elmeTia.Utilities.Config;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.ModulesFactory {
    public static class Cl_ApplicationMainFactory {
        private static readonly Cl_ModulesFactory vrcModulesFactory = new Cl_ModulesFactory();

        public static Cl_ModulesFactory GetModulesFactory() => vrcModulesFactory;
    }

    public class Cl_ModulesFactory {
        /// <summary>
        /// Environment.GetCommandLineArgs puts the program path first, followed by the actual
        /// arguments.
        /// </summary>
        public string[] Arguments { get; set; } = Environment.GetCommandLineArgs();

        public Cl_StartupFactory StartupFactory { get; } = new Cl_StartupFactory();

        public Cl_ConfigSupervisor GetConfigSupervisor() => new Cl_ConfigSupervisor();

        public Cl_CommandLineArgumentsParser GetCommandLineArgumentParser() => new Cl_CommandLineArgumentsParser(Arguments);
    }

    public class Cl_StartupFactory {
        public I_MainProgramGetterModule MainProgramGetter { get; set; }

        public I_ChooseDatabaseModule GetChooseDatabaseModule(I_ModulesSplashView vrpView, I_Common vrpCommon) {
            // MainProgramGetter should be assigned before this call, since its current value is
            // passed into the new module.
            return new Cl_ChooseDatabaseModule(vrpView, MainProgramGetter).AddSubmodule(new Cl_ConfigConnectionStringSystemSaverModule(vrpView, vrpCommon));
        }
    }
}
#pragma warning restore 1591
