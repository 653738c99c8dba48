/*
 * Holds one stored calculation: its identity, target, expression, ordering and the databases it
 * applies to. It is marked Serializable so it can be written into the binary data file.
 * DatabaseName builds a display value from IsAllDatabases and Databases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Act.Framework.Database;

namespace ConCalculator.Serialization.Models
{
    [Serializable]
    public class Calculation
    {
        #region properties

        public Guid CalculationID { get; set; }
        public string Name { get; set; }
        public string Entity { get; set; }
        public string TargetField { get; set; }
        public string Expression { get; set; }

        public int Overwrite { get; set; }
        public bool IsValid { get; set; }
        public int OrderNum { get; set; }

        public List<Databases> Databases { get; set; }
        public bool IsAllDatabases { get; set; }

        #region methods

        /// <summary>
        /// ToString returns Name, so the object shows as its name wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region readonly properties
        public virtual string DatabaseName
        {

            get
            {

                // The all-databases flag wins over the list, even when Databases is empty or
                // filled.
                if (this.IsAllDatabases)
                    return "-ALL-";
                if (this.Databases.Count == 0)
                    return "-NONE-";

                // The names are sorted before joining, so entries named Sales and Archive give
                // "Archive, Sales", whatever order the list holds them in.
                List<string> dNames =
                   Databases
                   .OrderBy(x => x.DatabaseName)
                   .Select(x => x.DatabaseName)
                   .ToList();

                return string.Join(", ", dNames);

            }

        }

        public virtual FieldDataType TriggerFieldDataType { get; set; }
        public virtual string TriggerFieldAlias { get; set; }
        public virtual object TriggerFieldData { get; set; }

        #endregion
        #endregion
    }
}
