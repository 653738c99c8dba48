/*
 * Reader that reports an empty namespace URI for every node, so namespaced XML matches
 * namespace-less types.
 */
using System.Xml;
using System.IO;

namespace ConCalculator.Serialization
{
    class StripNamespace: XmlTextReader
    {
        public StripNamespace(TextReader reader)
            : base(reader) { }
        public override string NamespaceURI
        {
            get
            {
                //fake the namespace 
                return "";
            } 
        } 
    }
}
