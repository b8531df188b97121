/*
 * Holds an empty marker interface for form views and a list-view contract that exposes a loading
 * flag and a way to refresh its data source.
 */
namespace elmeTia.Controls.BaseForms.Interface
{
    public interface I_BaseForm
    {
    }

    public interface I_BaseList<T> where T : class
    {
        bool LoadDataSource { get; }
        void RefreshDataSource();
    }
}
