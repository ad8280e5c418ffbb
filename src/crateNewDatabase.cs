namespace accounting
{
    /// <summary>
    /// Demo edition, catalog missing: the first-run screen, building the one demo catalog
    /// (server.databaseName, without the year) and seeding it the same way.
    /// </summary>
    public class crateNewDatabase : establishment.financialYearInitialization
    {
        public crateNewDatabase()
        {
            Name = "crateNewDatabase";
            Text = "ایجاد بانک اطلاعاتی برنامه";
        }

        protected override string catalogName(string year)
        {
            return server.databaseName;
        }
    }
}
