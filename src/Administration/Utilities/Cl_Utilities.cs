/*
 * Holds Polish confirmation question texts for closing, changing the database, changing the
 * license file and running all SQL scripts.
 */
namespace elmeTia.Controls.Administration.Utilities
{
    public class Cl_Utilities
    {
        public const string cnsCancelQuestion           = "Czy na pewno zamknąć?";
        public const string cnsChangeDatabaseQuestion   = "Czy na pewno chcesz zmienić bazę danych?";
        public const string cnsChangeLicenseFile        = "Zmiana licencji będzie wymagała ponownego uruchomienia Navireo. Czy kontynuować?";
        public const string cnsExecuteScripts           = "Czy na pewno chcesz wykonać wszystkie skrypty SQL?";
        /// <summary>
        /// Same as cnsChangeLicenseFile except that it refers to "the program" instead of a product
        /// name.
        /// </summary>
        public const string cnsChangeLicenseFileAndRestart = "Zmiana licencji będzie wymagała ponownego uruchomienia programu. Czy kontynuować?";
    }
}
