/*
 * Checks how Calculation.DatabaseName depends on its list and flag: it gives -NONE- for an empty
 * list, the sorted comma-joined names once the list is filled, and -ALL- once IsAllDatabases is
 * set, even with names present; ToString gives Name for a calculation and Database for a field
 * assignment.
 */
using System.Collections.Generic;
using Act.Framework.Database;
using ConCalculator.Serialization.Models;
using Xunit;

namespace ConCalculator.Serialization.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void DatabaseName_and_ToString_show_databases_and_names()
        {
            Calculation calc = new Calculation { Name = "Total", Databases = new List<Databases>() };
            Assert.Equal("-NONE-", calc.DatabaseName);

            calc.Databases.Add(new Databases { DatabaseName = "B" });
            calc.Databases.Add(new Databases { DatabaseName = "A" });
            Assert.Equal("A, B", calc.DatabaseName);

            calc.IsAllDatabases = true;
            Assert.Equal("-ALL-", calc.DatabaseName);

            Assert.Equal("Total", calc.ToString());
            Assert.Equal("Sales", new FieldAssignment { Database = "Sales" }.ToString());
        }
    }
}
