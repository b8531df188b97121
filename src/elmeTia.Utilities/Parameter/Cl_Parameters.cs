/*
 * Named text parameters cached from a database table. The first read loads them all, the indexer
 * edits the cache and records the changed names, and SaveParameters upserts only those names.
 * ReloadParameters replaces the cache and discards unsaved edits.
 */
using System.Collections.Generic;
using System.Linq;

namespace elmeTia.Utilities.Parameter
{
    public class Cl_Parameters : I_Parameters
    {
        private readonly Cl_DatabaseManager vrcDatabaseManager = new Cl_DatabaseManager();
        private readonly HashSet<string> vrcChanged = new HashSet<string>();
        private Dictionary<string, string> vrcValues;

        public string this[string vrpName]
        {
            // An unknown name and a stored NULL both read as null.
            get => Values.TryGetValue(vrpName, out var vrlValue) ? vrlValue : null;
            set
            {
                Values[vrpName] = value;
                vrcChanged.Add(vrpName);
            }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                if (vrcValues == null)
                    ReloadParameters();
                return vrcValues;
            }
        }

        public void ReloadParameters()
        {
            vrcValues = vrcDatabaseManager.Query("select Name, Value from tb_par_Parameter", r => new KeyValuePair<string, string>((string)r[0], r[1] as string)).ToDictionary(p => p.Key, p => p.Value);
            vrcChanged.Clear();
        }

        public void SaveParameters()
        {
            // Each changed name is written by its own command and connection, so setting A twice
            // and B once writes two rows. The set is cleared only after every write succeeds.
            foreach (var vrlName in vrcChanged)
                vrcDatabaseManager.ExecuteNonQuery("insert into tb_par_Parameter (Name, Value) values (@p0, @p1) on conflict (Name) do update set Value = excluded.Value", vrlName, vrcValues[vrlName]);
            vrcChanged.Clear();
        }
    }
}
