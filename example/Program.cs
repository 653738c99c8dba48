/*
 * Builds two calculations and one field assignment, saves them with IOHelper to the path given in
 * args[0], reads that file back and prints each calculation's name with its database list, then
 * each field assignment.
 */
using System;
using System.Collections.Generic;
using Act.Framework.Database;
using ConCalculator.Serialization;
using ConCalculator.Serialization.Models;

namespace ConCalculator.Example
{
    /// <summary>
    /// Saves calculation settings to the data file named on the command line, loads them back
    /// and prints them.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            CalculationData data = new CalculationData
            {
                Calculations = new List<Calculation>
                {
                    new Calculation
                    {
                        // The databases are listed out of order, but DatabaseName reports them
                        // sorted, so this prints "Order total: A, B" and the next calculation
                        // prints "Discount: -ALL-".
                        Name = "Order total",
                        Databases = new List<Databases> { new Databases { DatabaseName = "B" }, new Databases { DatabaseName = "A" } }
                    },
                    new Calculation { Name = "Discount", IsAllDatabases = true }
                },
                FieldAssignments = new List<FieldAssignment> { new FieldAssignment { Database = "A", FieldAlias = "Total" } }
            };

            // args[0] must be present; otherwise indexing throws IndexOutOfRangeException before
            // anything is written.
            IOHelper.SaveData(data, args[0]);
            CalculationData loaded = IOHelper.LoadData(args[0]);

            foreach (Calculation calc in loaded.Calculations)
                Console.WriteLine(calc.Name + ": " + calc.DatabaseName);
            foreach (FieldAssignment assignment in loaded.FieldAssignments)
                Console.WriteLine("Field assignment: " + assignment);
        }
    }
}
