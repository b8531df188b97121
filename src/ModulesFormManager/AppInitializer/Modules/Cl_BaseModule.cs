/*
 * Contracts for startup modules and their common base class. A module does its work in Execute. It
 * advances the shared progress sink on each IncrementProgress call, but only while
 * CanIncrementProgress is true. It tells the runner it has finished through ModuleExecuted, or
 * reports a failure through ModuleError. ProgressCount defaults to one step.
 */
using System;
using elmeTia.Controls.PanelProgress;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public interface I_Progress {
        void IncrementProgress();
    }

    public interface I_StartAppModule {
        void Execute();
        int ProgressCount { get; }
        bool CanIncrementProgress { get; set; }
        event EventHandler ModuleExecuted;
    }

    public interface I_ChooseDatabaseModule {
        bool DatabaseSelected { get; }
    }

    public abstract class Cl_BaseModule : I_StartAppModule {
        private readonly I_Progress vrcProgress;

        protected Cl_BaseModule(I_Progress vrpProgress) {
            vrcProgress = vrpProgress;
        }

        public event EventHandler ModuleExecuted;
        public event EventHandler<Cl_ProgressPanelEventArgs> ModuleError;

        public abstract void Execute();

        public abstract string ModuleDisplayText { get; }

        public virtual int ProgressCount => 1;

        public bool CanIncrementProgress { get; set; } = true;

        protected void IncrementProgress() {
            // When the flag is false the work still runs but the bar does not move.
            if (CanIncrementProgress) {
                vrcProgress.IncrementProgress();
            }
        }

        /// <summary>
        /// Execute implementations must call this, because the splash runner starts the next module
        /// only on this event.
        /// </summary>
        protected void AfterModuleExecuted() => ModuleExecuted?.Invoke(this, EventArgs.Empty);

        protected void OnModuleError(Exception vrpException) => ModuleError?.Invoke(this, new Cl_ProgressPanelEventArgs(vrpException));
    }
}
#pragma warning restore 1591
