// Stand-in replacement for an outside library: the Windows-only print ticket, kept to its XML.
using System.IO;
using System.Xml;

namespace System.Printing
{
    public sealed class PrintTicket
    {
        private readonly XmlDocument _Xml = new XmlDocument { PreserveWhitespace = true };

        /// <summary>
        /// Parses the print ticket XML; invalid XML throws.
        /// </summary>
        public PrintTicket(Stream xmlStream)
        {
            _Xml.Load(xmlStream);
        }

        public MemoryStream GetXmlStream()
        {
            var stream = new MemoryStream();
            _Xml.Save(stream);
            stream.Position = 0;
            return stream;
        }
    }
}
