/*
 * Serializes any object to an XML string with XmlSerializer, writing into a memory stream and then
 * decoding it as UTF-8.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace ConCalculator.Serialization
{
    class GetXML
    {
        #region methods

        #region common Serializing methods

        internal static string SerializeClass(object ClassToSerialize)
        {
            XmlSerializer ser = new XmlSerializer(ClassToSerialize.GetType());
            MemoryStream memstream = new MemoryStream();

            ser.Serialize(memstream, ClassToSerialize);
            // GetBuffer can return more bytes than were written, so decoding stops at Length.
            string XMLOut = Encoding.UTF8.GetString(memstream.GetBuffer(), 0, (int)memstream.Length);
            memstream.Close();
            memstream.Dispose();

            return XMLOut;
        }
        #endregion
        #endregion
    }
}
