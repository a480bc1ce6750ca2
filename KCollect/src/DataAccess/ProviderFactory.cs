using JalmeTro.MobileLibrary.Configuration;

namespace KCollect.DataAccess
{
    /// <summary>
    /// Gives the screens their repository: the local database that the settings name.
    /// </summary>
    public static class ProviderFactory
    {
        public static IRepository GetProvider()
        {
            return new SQLCEDataProvider(Configuration.GetConnectionString());
        }
    }
}
