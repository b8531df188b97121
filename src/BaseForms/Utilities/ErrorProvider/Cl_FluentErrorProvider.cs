/*
 * Fluent validation for WinForms controls, backed by a standard ErrorProvider that shows the error
 * icons. A rule starts with AddTextEmptyValidation or AddCustomValidation and is then shaped with
 * AddMethodToCheck and SetErrorMessage. Only EndValidation registers the rule with its owner, so a
 * rule that is never ended is never checked. Validate clears all errors and runs the rules in
 * registration order. It returns true only when no control covered by any rule has an error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace elmeTia.Controls.BaseForms.Utilities.ErrorProvider
{
    public interface I_BaseErrorProvider<TControl>
    {
        bool Validate();
        string GetError(TControl vrpControl);
    }

    public class Cl_FluentErrorProvider : I_BaseErrorProvider<Control>
    {
        private readonly System.Windows.Forms.ErrorProvider vrcErrorProvider = new System.Windows.Forms.ErrorProvider();
        private readonly List<Cl_Validation> vrcValidations = new List<Cl_Validation>();

        /// <summary>
        /// Puts a control in error when its text is null, empty or whitespace, and starts with a
        /// default message.
        /// </summary>
        public Cl_Validation AddTextEmptyValidation(params Control[] vrpControls) => new Cl_Validation(this, vrpControls, c => string.IsNullOrWhiteSpace(c.Text)).SetErrorMessage("Pole nie może być puste");

        /// <summary>
        /// Starts with no check, so AddMethodToCheck must supply one before Validate runs.
        /// </summary>
        public Cl_Validation AddCustomValidation(Control vrpControl) => new Cl_Validation(this, new[] { vrpControl }, null);

        public bool Validate()
        {
            vrcErrorProvider.Clear();
            foreach (var vrlValidation in vrcValidations)
                foreach (var vrlControl in vrlValidation.Controls.Where(c => GetError(c).Length == 0 && vrlValidation.Check(c)))
                    vrcErrorProvider.SetError(vrlControl, vrlValidation.Message);
            // Reading the errors back from the provider also counts a control that appears in
            // several rules only once in effect.
            return vrcValidations.SelectMany(v => v.Controls).All(c => GetError(c).Length == 0);
        }

        public string GetError(Control vrpControl) => vrcErrorProvider.GetError(vrpControl);

        public class Cl_Validation
        {
            private readonly Cl_FluentErrorProvider vrcOwner;

            internal Cl_Validation(Cl_FluentErrorProvider vrpOwner, Control[] vrpControls, Func<Control, bool> vrpCheck)
            {
                vrcOwner = vrpOwner;
                Controls = vrpControls;
                Check = vrpCheck;
            }

            internal Control[] Controls { get; }
            internal Func<Control, bool> Check { get; private set; }
            internal string Message { get; private set; }

            public Cl_Validation AddMethodToCheck(Func<bool> vrpIsInError)
            {
                // Replaces any earlier check. The control argument is ignored, so the result is
                // the same for every control in the rule.
                Check = c => vrpIsInError();
                return this;
            }

            public Cl_Validation SetErrorMessage(string vrpMessage)
            {
                Message = vrpMessage;
                return this;
            }

            public Cl_FluentErrorProvider EndValidation()
            {
                // Adding the rule here is what makes Validate see it; the owner is returned so
                // further rules can be chained.
                vrcOwner.vrcValidations.Add(this);
                return vrcOwner;
            }
        }
    }
}
