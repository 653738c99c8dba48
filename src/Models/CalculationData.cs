using System;
using System.Collections.Generic;

namespace ConCalculator.Serialization.Models
{
    /// <summary>
    /// What the binary data file holds: saved by IOHelper.SaveData and loaded by
    /// IOHelper.LoadData through CalculationDataBinder.
    /// </summary>
    [Serializable]
    public class CalculationData
    {
        #region properties

        public List<Calculation> Calculations { get; set; }
        public List<FieldAssignment> FieldAssignments { get; set; }

        #endregion
    }
}
