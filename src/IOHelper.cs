/*
 * Saves and loads a CalculationData graph in files using BinaryFormatter. On loading, a binder
 * checks each type in the stream against an allow-list. LoadData returns null when the file is
 * missing or when deserialization throws a SerializationException.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;
using ConCalculator.Serialization.Models;
namespace ConCalculator.Serialization
{
    public class IOHelper
    {

        #region DeSerialization

        public static CalculationData LoadData(string dataFilename)
        {
            CalculationData data = null;

            if (File.Exists(dataFilename))
            {
                FileStream fs = new FileStream(dataFilename, FileMode.Open);
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The binder throws SerializationException for any type it rejects, and the
                    // catch below turns that into a null result.
                    bf.Binder = new CalculationDataBinder();
                    data = (CalculationData)bf.Deserialize(fs);
                    fs.Close();
                }

                catch (SerializationException)
                {
                    // serialization problem; return no data
                    fs.Close();

                    return null;
                }

                return data;
            }
            else
                return null;
        }
        #endregion
        #region Serialization

        public static void SaveData(CalculationData _data, string dataFile)
        {
            // Create truncates the file, so no bytes of an older, longer save stay behind.
            using (FileStream fs = new FileStream(dataFile, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();
                try
                {
                    bf.Serialize(fs, _data);
                }

                finally
                {
                    fs.Close();
                }
            }
        }
        #endregion
    }

    sealed class CalculationDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // With throwOnError false, GetType returns null for an unresolvable name, which is
            // then rejected like a disallowed type.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("Type not allowed in data file: " + typeName);
            return type;
        }

        static bool IsAllowed(Type type)
        {
            // Arrays are judged by their element type, for example Calculation[] by Calculation.
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            // Each generic argument must also pass, and the generic type itself is checked further
            // down. For example, List<Calculation> passes because List comes from a
            // System.Collections namespace and Calculation is in this assembly.
            if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                return false;
            if (typeof(Delegate).IsAssignableFrom(type) || type.FullName == "System.DelegateSerializationHolder")
                return false;

            Assembly asm = type.Assembly;
            // Any type from this assembly or from the Act.Framework assembly is accepted.
            if (asm == typeof(IOHelper).Assembly || asm.GetName().Name == "Act.Framework")
                return true;

            string ns = type.Namespace ?? "";
            // From the assembly that defines object, only the exact System namespace (for example
            // Guid, String, Int32) and the System.Collections namespaces are accepted.
            if (asm == typeof(object).Assembly)
                return ns == "System" || ns.StartsWith("System.Collections");
            if (asm.GetName().Name == "System")
                return ns.StartsWith("System.Collections");
            return false;
        }
    }
}
