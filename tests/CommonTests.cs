/*
 * Tests the WakeMyPC.Common types: ISO 8601 date text under a non-Gregorian culture, the Session
 * copy constructor, equality, hash code, wake timing, expiry and ToString, and
 * CapabilitiesDictionary XML. The XML is tested both through the dictionary's own WriteXml and
 * ReadXml and through DataContractSerializer, and each route must read what the other wrote. Most
 * tests start from the SleepingSession fixture. AssertCapabilities checks the two entries that
 * fixture holds, so every round trip is compared against the same data.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using WakeMyPC.Common;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Expires has a fixed date with 6 ms for the ToString check. Sleep began 20 seconds ago
        /// under a 60-second period, and Timeout lies five minutes ahead, so the session is neither
        /// wakeable nor timed out yet.
        /// </summary>
        private static Session SleepingSession()
        {
            var session = new Session
            {
                SessionId = Guid.NewGuid(),
                LastUpdate = 3,
                Status = Constants.Status.SLEEPING,
                AccessKey = "key",
                Expires = new DateTime(2030, 1, 2, 3, 4, 5, 6),
                Timeout = DateTime.UtcNow.AddMinutes(5),
                SleepEnteredAt = DateTime.UtcNow.AddSeconds(-20),
                UnWakeableSleepPeriod = 60,
                KAPeriod = 30
            };
            session.Capabilities.Add("WakeStatus", new Values { "AVAILABLE" });
            session.Capabilities.Add("Transports", new Values { "LAN", "WLAN" });
            session.Subscribers.Add("client");
            return session;
        }

        /// <summary>
        /// Writes the Capabilities wrapper around WriteXml's output and leaves out the XML
        /// declaration, so the result can be compared with an exact expected string.
        /// </summary>
        private static string WrittenXml(CapabilitiesDictionary capabilities)
        {
            var xml = new StringWriter();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(Constants.SerializationConstants.CAPABILITIES_NODE);
                capabilities.WriteXml(writer);
                writer.WriteEndElement();
            }
            return xml.ToString();
        }

        private static CapabilitiesDictionary ReadXml(string xml)
        {
            var capabilities = new CapabilitiesDictionary();
            capabilities.ReadXml(XmlReader.Create(new StringReader(xml)));
            return capabilities;
        }

        /// <summary>
        /// WriteObject writes UTF-8 to a stream, so the bytes are decoded as UTF-8 to get the text
        /// back.
        /// </summary>
        private static string DataContractXml(CapabilitiesDictionary capabilities)
        {
            var stream = new MemoryStream();
            new DataContractSerializer(typeof(CapabilitiesDictionary)).WriteObject(stream, capabilities);
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }

        private static CapabilitiesDictionary DataContractRead(string xml)
        {
            return (CapabilitiesDictionary)new DataContractSerializer(typeof(CapabilitiesDictionary)).ReadObject(XmlReader.Create(new StringReader(xml)));
        }

        /// <summary>
        /// Assert.Equal compares the arrays and Values as sequences, so the order matters: LAN must
        /// come before WLAN. The count of 2 rules out any extra entries.
        /// </summary>
        private static void AssertCapabilities(CapabilitiesDictionary capabilities)
        {
            Assert.Equal(new[] { "AVAILABLE" }, capabilities["WakeStatus"]);
            Assert.Equal(new[] { "LAN", "WLAN" }, capabilities["Transports"]);
            Assert.Equal(2, capabilities.Count);
        }

        [Fact]
        public void Iso8601DateIsInvariantToTheMillisecond()
        {
            // th-TH uses the Thai Buddhist calendar by default, so culture-sensitive formatting
            // would give year 2567, not 2024. The finally block restores the old culture, so later
            // tests on this thread are unaffected.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                // AddTicks(4000) adds 0.4 ms, because one tick is 100 ns. The expected text keeps
                // only three fraction digits, .007, and ends in Z even though this DateTime has an
                // unspecified Kind.
                var date = new DateTime(2024, 3, 5, 10, 15, 30, 7).AddTicks(4000);
                Assert.Equal("2024-03-05T10:15:30.007Z", CommonUtility.ISO8601UniversalDate(date));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CopyHasEveryPropertyAndEqualsSource()
        {
            var session = SleepingSession();
            var copy = new Session(session);
            // Reflection compares every public property by value. Capabilities and Subscribers are
            // skipped because they are collections, which are checked by content below.
            foreach (var property in typeof(Session).GetProperties())
            {
                if (property.Name != "Capabilities" && property.Name != "Subscribers")
                {
                    Assert.Equal(property.GetValue(session), property.GetValue(copy));
                }
            }
            AssertCapabilities(copy.Capabilities);
            Assert.Equal(new[] { "client" }, copy.Subscribers);
            Assert.True(copy.Equals(session));
            // Equal objects must give equal hash codes.
            Assert.Equal(session.GetHashCode(), copy.GetHashCode());
        }

        [Fact]
        public void CopyCapabilitiesAndSubscribersChangeApartFromSource()
        {
            var session = SleepingSession();
            var copy = new Session(session);
            // Changing the copy's collections must leave the source untouched, which shows that
            // the copy constructor gave the copy its own collections.
            copy.Capabilities.Remove("WakeStatus");
            copy.Subscribers.Add("other");
            AssertCapabilities(session.Capabilities);
            Assert.Equal(new[] { "client" }, session.Subscribers);
        }

        [Fact]
        public void EqualsFailsForAnotherLastUpdateOrSessionId()
        {
            var session = SleepingSession();
            var newer = new Session(session) { LastUpdate = 4 };
            Assert.False(newer.Equals(session));
            // A different LastUpdate breaks equality but keeps the hash code. This is allowed,
            // since unequal objects may share a hash.
            Assert.Equal(session.GetHashCode(), newer.GetHashCode());
            Assert.False(new Session(session) { SessionId = Guid.NewGuid() }.Equals(session));
        }

        [Fact]
        public void SleepingSessionIsWakeableAfterItsPeriod()
        {
            var session = SleepingSession();
            // 60 s minus the 20 s already passed leaves about 40. The lower bound of 38 allows for
            // time passing during the test and for rounding.
            Assert.InRange(session.WakeableIn, 38, 40);
            session.SleepEnteredAt = DateTime.UtcNow.AddSeconds(-61);
            // Once the period has passed, WakeableIn is -1 rather than a negative count.
            Assert.Equal(-1, session.WakeableIn);
        }

        [Fact]
        public void ExpiredAndTimedOutDependOnStatus()
        {
            var session = SleepingSession();
            session.Expires = DateTime.UtcNow.AddSeconds(-1);
            session.Timeout = DateTime.UtcNow.AddSeconds(-1);
            // Both times are in the past. While the status is SLEEPING, only the timeout counts;
            // after the switch to UNKNOWN below, only expiry counts and WakeableIn is -1.
            Assert.True(session.IsTimedOut());
            Assert.False(session.IsExpired());

            session.Status = Constants.Status.UNKNOWN;
            Assert.True(session.IsExpired());
            Assert.False(session.IsTimedOut());
            Assert.Equal(-1, session.WakeableIn);
        }

        [Fact]
        public void ToStringListsFieldsWithIsoDates()
        {
            var session = SleepingSession();
            var text = session.ToString();
            // The leading newline checks that each field starts its own line. Expires must show
            // the fixture's 6 ms as .006.
            Assert.Contains("\nSession Id: " + session.SessionId, text);
            Assert.Contains("\nExpires: 2030-01-02T03:04:05.006Z", text);
            Assert.Contains("\nStatus: SLEEPING", text);
            Assert.Contains("\nUnWakeableSleepPeriod: 60", text);
            Assert.Contains("\nLast Update: 3", text);
        }

        [Fact]
        public void CapabilitiesXmlIsWrittenAndReadBack()
        {
            var xml = WrittenXml(SleepingSession().Capabilities);
            // The exact string pins the element names and their order: entries come in insertion
            // order, and each holds Capability and then Values with one Value per item.
            Assert.Equal("<Capabilities><Entry><Capability>WakeStatus</Capability><Values><Value>AVAILABLE</Value></Values></Entry>"
                + "<Entry><Capability>Transports</Capability><Values><Value>LAN</Value><Value>WLAN</Value></Values></Entry></Capabilities>", xml);
            AssertCapabilities(ReadXml(xml));

            // An empty value list is written as <Values />, and an empty dictionary as <Capabilities />.
            var withEmpty = ReadXml(WrittenXml(new CapabilitiesDictionary { { "Empty", new Values() }, { "Transports", new Values { "LAN" } } }));
            Assert.Empty(withEmpty["Empty"]);
            // Reading Transports after the empty list checks that ReadXml steps past a
            // self-closing Values element without swallowing the next Entry.
            Assert.Equal(new[] { "LAN" }, withEmpty["Transports"]);
            Assert.Empty(ReadXml(WrittenXml(new CapabilitiesDictionary())));
        }

        [Fact]
        public void DataContractSerializerWritesTheSameShapeAndRoundTrips()
        {
            var capabilities = SleepingSession().Capabilities;
            var xml = DataContractXml(capabilities);
            var document = new XmlDocument();
            document.LoadXml(xml);
            // An XPath name with no prefix matches only elements in no namespace, so a count of 2
            // also shows that the data contract output uses no namespace.
            var entries = document.DocumentElement.SelectNodes("Entry");
            Assert.Equal(Constants.SerializationConstants.CAPABILITIES_NODE, document.DocumentElement.Name);
            Assert.Equal(2, entries.Count);
            Assert.Equal("Transports", entries[1].SelectSingleNode("Capability").InnerText);
            // This is the second Value of the second entry, which checks that value order
            // survives.
            Assert.Equal("WLAN", entries[1].SelectNodes("Values/Value")[1].InnerText);
            AssertCapabilities(DataContractRead(xml));
        }

        [Fact]
        public void DataContractAndXmlMethodsReadEachOther()
        {
            var capabilities = SleepingSession().Capabilities;
            // Each route reads the other's output, so the two serialized forms must be the same.
            AssertCapabilities(ReadXml(DataContractXml(capabilities)));
            AssertCapabilities(DataContractRead(WrittenXml(capabilities)));
        }
    }
}
