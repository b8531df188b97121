/*
 * Validates the licenses each loaded program returns before start-up continues. Within one
 * program, no two licenses may share a System value and no two may share a LicenseName. The first
 * duplicate found throws an ArgumentException naming it, which stops Execute before it finishes.
 * This module takes no progress step.
 */
using System;
using System.Linq;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_LicenseCheckerModule : Cl_BaseModule {
        private readonly I_MainProgramGetterModule vrcMainProgramGetterModule;

        public Cl_LicenseCheckerModule(I_Progress vrpProgress, I_MainProgramGetterModule vrpMainProgramGetterModule) : base(vrpProgress) {
            vrcMainProgramGetterModule = vrpMainProgramGetterModule;
        }

        public override void Execute() {
            // Checks are made per program, so two different programs may each hold a license for
            // the same system.
            foreach (var vrlProgram in vrcMainProgramGetterModule.Programs.Select(m => m.Module)) {
                foreach (var vrlDuplicate in vrlProgram.GetLicenses().GroupBy(s => s.System)) {
                    // Grouping makes any key with more than one license a duplicate. For example,
                    // licenses for systems A, A and B fail on A.
                    if (vrlDuplicate.Count() > 1) {
                        throw new ArgumentException(String.Format("Nie mogą istnieć 2 licencje tego samego systemu ({0}). Popraw zwracane licencje w prezenterze głównej formy.", vrlDuplicate.Key));
                    }
                }

                foreach (var vrlDuplicate in vrlProgram.GetLicenses().GroupBy(s => s.LicenseName)) {
                    if (vrlDuplicate.Count() > 1) {
                        throw new ArgumentException(String.Format("Nie mogą istnieć 2 licencje o tej samej nazwie dla różnych systemów ({0}). Popraw zwracane licencje w prezenterze głównej formy.", vrlDuplicate.Key));
                    }
                }
            }

            AfterModuleExecuted();
        }

        public override string ModuleDisplayText {
            get {
                return "Walidacja licencji";
            }
        }
    }
}
#pragma warning restore 1591
