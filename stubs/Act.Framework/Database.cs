// Stand-in for the host CRM's SDK assembly Act.Framework: only the types that this library uses,
// written from its callers. The CRM itself is not rebuilt.
using System;

namespace Act.Framework.Database
{
    /// <summary>
    /// A database that a calculation applies to, known by its name.
    /// </summary>
    [Serializable]
    public class Databases
    {
        public string DatabaseName { get; set; }
    }

    /// <summary>
    /// The data type of a field.
    /// </summary>
    public enum FieldDataType
    {
        Character = 0,
        Number,
        Currency,
        Date
    }
}
