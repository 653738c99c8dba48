/*
 * Turns an XML string back into an object of the same type as a supplied instance. The instance is
 * used only for its runtime type. Elements are matched without namespaces, and any exception is
 * caught and reported in a DeserializedObject rather than thrown.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace ConCalculator.Serialization
{
    class GetClass
    {
        #region methods

        #region common Serializing methods

        internal static DeserializedObject DeserializeXML(object ClassToDeserialize, string XMLToDeserialize)
        {
            DeserializedObject DeserializedObj = new DeserializedObject();
            DeserializedObj.IsError = false;
            DeserializedObj.ErrorMessage = "";
            try
            {
                // The empty default namespace, together with the StripNamespace reader below, lets
                // XML written with or without a namespace match the target type.
                XmlSerializer ser = new XmlSerializer(ClassToDeserialize.GetType(), "");
                StripNamespace xr = new StripNamespace(new StringReader(XMLToDeserialize));
                DeserializedObj.SerializedXML = ser.Deserialize(xr);
            }
            catch (Exception exc)
            {
                // The message keeps the full exception text, the inner exception's text when there
                // is one, and the original XML in ErrorXML.
                DeserializedObj.IsError = true;
                DeserializedObj.ErrorMessage = exc.ToString();
                if (exc.InnerException != null)
                    DeserializedObj.ErrorMessage = DeserializedObj.ErrorMessage + System.Environment.NewLine + "Inner: " + exc.InnerException.ToString();
                DeserializedObj.ErrorXML = XMLToDeserialize;
            }
            return DeserializedObj;
        }

        #endregion
        #endregion
    }
}
