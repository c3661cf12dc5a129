using System;
using SELVAZO.DATA;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>
    /// Drops the test database once, so the first context of the run creates it anew.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            new SelvazoDbContext().Database.EnsureDeleted();
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
