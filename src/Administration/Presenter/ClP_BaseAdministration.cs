/*
 * Presenter for administration forms that moves values between form controls and stored parameters
 * through an assignable Binder. The binding calls first check once whether the parameter table
 * exists. BindToControls reloads the parameters and then fills the controls. BindToParameters
 * hands control values to the binder. Save requires a Binder, writes the parameters and then runs
 * the base save. For I_Blockable, it builds blocking data from the session and license of the
 * I_Common object it holds.
 */
using elmeTia.Controls.Administration.PropertyBinder;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter.Functionalities;
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;
using elmeTia.Utilities;
using elmeTia.Utilities.Session.Interface;
using System.Windows.Forms;

namespace elmeTia.Controls.Administration.Presenter
{
    public class ClP_BaseAdministration : BaseForms.Presenter.ClP_BaseForm, I_Blockable
    {
        /// <summary>
        /// Null means the table has not been checked yet. After the first check the result is
        /// cached for the presenter's lifetime, so a table created later is not noticed.
        /// </summary>
        private bool? vrcIsTableExists;
        private I_Common vrcCommon;

        public ClP_BaseAdministration(I_BaseForm vrpView, I_Common vrpCommon) : base(vrpView)
        {
            this.vrcCommon = vrpCommon;
        }

        public virtual void SetCommon(I_Common vrpCommon) => this.vrcCommon = vrpCommon;

        /// <summary>
        /// <para>Zmiana wartości kontrolek w powiązaniu z wartościami parametrów</para> 
        /// </summary>
        public virtual void BindToParameters()
        {
            // With no Binder or no parameter table this does nothing, whereas Save throws when
            // Binder is missing.
            if (Binder != null && IsParamTableExists())
                Binder.BindToParameter();
        }

        /// <summary>
        /// <para>Zmiana wartości parametrów w powiązaniu z wartościami kontrolek</para> 
        /// </summary>
        public virtual void BindToControls()
        {
            if (Binder != null && IsParamTableExists())
            {
                // Reloading first makes the controls receive the stored values rather than
                // whatever the parameter set last held.
                Binder.ReloadParameters();
                Binder.BindToControl();
            }
        }

        protected internal override void Save()
        {
            // Save does not check that the table exists, so it calls the binder even where the
            // binding methods would skip.
            if (Binder == null)
                throw new System.ArgumentException("Wywołaj metodę Bind z formy dziedziczącej po Frm_BaseAdministration.");

            // Parameters are written before the base save, so if SaveParameters throws, base.Save
            // never runs.
            Binder.SaveParameters();
            base.Save();
        }

        public I_Bindable<System.Windows.Forms.Control> Binder { get; set; }

        private bool IsParamTableExists()
        {
            if (!vrcIsTableExists.HasValue)
            {
                vrcIsTableExists = new Cl_DatabaseManager().IsTableExists("tb_par_Parameter");
            }
            return vrcIsTableExists.Value;
        }

        public override void LoadDataSources()
        {
        }

        protected override I_Common GetCommon()
        {
            return vrcCommon;
        }

        public I_ObjectBlocker GetObjectBlocker()
        {
            // Returns null when there is no session; a null vrcCommon would throw here.
            return vrcCommon.Session?.ObjectBlocker;
        }

        public int ObjectId => vrcCommon.CurrentLicense.ProgramId;
        public int ObjectType => 100;

    }
}
