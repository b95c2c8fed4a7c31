/*
 * Builds a sleeping session with two capabilities, copies it, and prints the session, whether the
 * copy equals it and the seconds until it can be woken. It then writes the capabilities as XML and
 * reads that text back into a new dictionary, printing each entry. The program shows a client
 * using the library's types together from start to finish.
 */
using System;
using System.IO;
using System.Xml;
using WakeMyPC.Common;

// Program.cs - Example client of WakeMyPC.Common: a sleeping session, its copy and its capabilities as XML
namespace WakeMyPC.Example
{
    class Program
    {
        static void Main()
        {
            var session = new Session
            {
                SessionId = Guid.NewGuid(),
                Status = Constants.Status.SLEEPING,
                SleepEnteredAt = DateTime.UtcNow,
                UnWakeableSleepPeriod = 60,
                Expires = DateTime.UtcNow.AddHours(1),
                Timeout = DateTime.UtcNow.AddMinutes(10),
                KAPeriod = Constants.Configuration.DEFAULT_KEEPALIVEPERIOD
            };
            session.Capabilities.Add("WakeStatus", new Values { Constants.WakeStatus.AVAILABLE });
            session.Capabilities.Add("Transports", new Values { "LAN", "WLAN" });

            var copy = new Session(session);
            Console.WriteLine("Session:" + session);
            Console.WriteLine("Copy equals session: " + copy.Equals(session));
            Console.WriteLine("Wakeable in: " + session.WakeableIn + " s");

            var xml = new StringWriter();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // The caller writes the wrapping Capabilities element itself, and WriteXml fills
                // in only the Entry children inside it.
                writer.WriteStartElement(Constants.SerializationConstants.CAPABILITIES_NODE);
                session.Capabilities.WriteXml(writer);
                writer.WriteEndElement();
            }
            Console.WriteLine("Capabilities XML: " + xml);

            var readBack = new CapabilitiesDictionary();
            // The reader is given the whole fragment from its start, including the Capabilities
            // wrapper that was written above.
            readBack.ReadXml(XmlReader.Create(new StringReader(xml.ToString())));
            foreach (var entry in readBack)
            {
                Console.WriteLine("Read back: " + entry.Key + " = " + string.Join(", ", entry.Value));
            }
        }
    }
}
