/*
 * Checks GetXML and GetClass on Calculation: serialized XML keeps a non-ASCII name as plain text,
 * and deserializing still works after the root element gets a foreign default namespace.
 */
using System.Collections.Generic;
using Act.Framework.Database;
using ConCalculator.Serialization.Models;
using Xunit;

namespace ConCalculator.Serialization.Tests
{
    public class XmlTests
    {
        [Fact]
        public void SerializeClass_then_DeserializeXML_under_a_foreign_namespace_gives_the_object_back()
        {
            Calculation calc = new Calculation
            {
                Name = "Zürich",
                Databases = new List<Databases> { new Databases { DatabaseName = "Sales" } }
            };

            string xml = GetXML.SerializeClass(calc);
            Assert.Contains("<Name>Zürich</Name>", xml);

            // Adding xmlns to the root puts it in urn:elsewhere, and DeserializeXML is expected to
            // accept the document anyway.
            xml = xml.Replace("<Calculation ", "<Calculation xmlns=\"urn:elsewhere\" ");
            DeserializedObject result = GetClass.DeserializeXML(new Calculation(), xml);

            Assert.False(result.IsError, result.ErrorMessage);
            Calculation back = Assert.IsType<Calculation>(result.SerializedXML);
            Assert.Equal("Zürich", back.Name);
            Assert.Equal("Sales", back.DatabaseName);
        }

        [Fact]
        public void DeserializeXML_of_broken_XML_reports_the_error()
        {
            // Name is never closed, so the XML is malformed; the result must flag the error, give
            // a message and return the input text unchanged in ErrorXML.
            string xml = "<Calculation><Name>Total</Calculation>";

            DeserializedObject result = GetClass.DeserializeXML(new Calculation(), xml);

            Assert.True(result.IsError);
            Assert.NotEmpty(result.ErrorMessage);
            Assert.Equal(xml, result.ErrorXML);
        }
    }
}
