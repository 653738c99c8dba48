/*
 * Records which calculation or series is assigned to a field, identified by database, entity and
 * field alias, together with an order number.
 */
using System;

namespace ConCalculator.Serialization.Models
{
    [Serializable]
    public class FieldAssignment
    {
        #region properties
        public Guid FieldAssignmentID { get; set; }
        public string Database { get; set; }
        public string Entity { get; set; }
        public string FieldAlias { get; set; }

        /// <summary>
        /// This ID refers to a series when IsSeries is true, and to a calculation otherwise.
        /// </summary>
        public Guid CalculationOrSeriesID { get; set; }
        public bool IsSeries { get; set; }
        public int OrderNum { get; set; }

        public virtual string CalculationName { get; set; }
        public virtual string SeriesName { get; set; }

        #region methods

        /// <summary>
        /// Returns the Database value, not a calculation or series name.
        /// </summary>
        public override string ToString()
        {
            return Database;
        }

        #endregion
        #endregion
    }
}
