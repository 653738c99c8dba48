/*
 * Checks IOHelper's round trip through a temporary file. Saved calculation data comes back field
 * for field, a later smaller save replaces the file, and an unusable trigger value makes SaveData
 * throw. A second test covers the cases where LoadData returns null instead of throwing. Each test
 * deletes its file in finally, so no temporary file is left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Act.Framework.Database;
using ConCalculator.Serialization.Models;
using Xunit;

namespace ConCalculator.Serialization.Tests
{
    public class IOHelperTests
    {
        /// <summary>
        /// Wraps the given calculations with an empty FieldAssignments list, so tests can add
        /// assignments without a null check.
        /// </summary>
        static CalculationData NewData(params Calculation[] calculations)
        {
            return new CalculationData
            {
                Calculations = new List<Calculation>(calculations),
                FieldAssignments = new List<FieldAssignment>()
            };
        }

        [Fact]
        public void SaveData_then_LoadData_gives_the_data_back()
        {
            string file = Path.GetTempFileName();
            try
            {
                CalculationData data = NewData(
                    new Calculation
                    {
                        CalculationID = Guid.NewGuid(),
                        Name = "Total",
                        Expression = "[A] + [B]",
                        Databases = new List<Databases> { new Databases { DatabaseName = "B" }, new Databases { DatabaseName = "A" } },
                        TriggerFieldDataType = FieldDataType.Currency,
                        TriggerFieldData = 12.5m
                    },
                    new Calculation { Name = "All", IsAllDatabases = true });
                data.FieldAssignments.Add(new FieldAssignment { Database = "Sales", FieldAlias = "Amount", IsSeries = true });

                IOHelper.SaveData(data, file);
                CalculationData loaded = IOHelper.LoadData(file);

                Assert.Equal(2, loaded.Calculations.Count);
                Calculation first = loaded.Calculations[0];
                Assert.Equal(data.Calculations[0].CalculationID, first.CalculationID);
                Assert.Equal("[A] + [B]", first.Expression);
                // The databases were saved as B, A; DatabaseName shows them sorted and joined with
                // a comma.
                Assert.Equal("A, B", first.DatabaseName);
                Assert.Equal(FieldDataType.Currency, first.TriggerFieldDataType);
                Assert.Equal(12.5m, first.TriggerFieldData);
                // The second calculation had IsAllDatabases set, so its DatabaseName is -ALL-
                // rather than a list of names.
                Assert.Equal("-ALL-", loaded.Calculations[1].DatabaseName);
                Assert.Equal("Amount", loaded.FieldAssignments[0].FieldAlias);
                Assert.True(loaded.FieldAssignments[0].IsSeries);

                // Saving one calculation over the two-calculation file must leave a shorter file,
                // which shows SaveData replaces the old content rather than writing over its
                // start.
                long longerSave = new FileInfo(file).Length;
                IOHelper.SaveData(NewData(new Calculation { Name = "Only" }), file);
                Assert.Equal("Only", Assert.Single(IOHelper.LoadData(file).Calculations).Name);
                Assert.True(new FileInfo(file).Length < longerSave);

                // The test expects SaveData to throw SerializationException when TriggerFieldData
                // holds a Stopwatch.
                Assert.Throws<SerializationException>(() =>
                    IOHelper.SaveData(NewData(new Calculation { TriggerFieldData = new System.Diagnostics.Stopwatch() }), file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LoadData_gives_null_for_a_missing_file_other_content_or_a_refused_type()
        {
            string file = Path.GetTempFileName();
            try
            {
                // GetTempFileName creates the file, so it is deleted first to test the
                // missing-file case.
                File.Delete(file);
                Assert.Null(IOHelper.LoadData(file));

                File.WriteAllText(file, "this is not a data file");
                Assert.Null(IOHelper.LoadData(file));

                // The file is deleted again so SaveData starts with no file; the save succeeds,
                // but LoadData is expected to give null when TriggerFieldData holds a Uri.
                File.Delete(file);
                IOHelper.SaveData(NewData(new Calculation { Name = "Link", TriggerFieldData = new Uri("http://localhost/") }), file);
                Assert.Null(IOHelper.LoadData(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
