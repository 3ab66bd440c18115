// Stands in for the host's message service, which can't be had here: it replays the SOME/IP and
// SOME/IP-SD messages of a trace file in the time they were recorded. Format: see README.md.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Vector.CANalyzer.Ethernet.IPNetworkMonitor.CANoeServices;
using Vector.CANalyzer.IPNetworkMonitor;

namespace Example
{
    /// <summary>
    /// Reads the whole trace in the constructor, and then hands it out in recorded time. Register
    /// starts the replay clock and rewinds the cursor, and each GetSOMEIPMessage call returns the
    /// entries that have come due since the last call.
    /// </summary>
    internal class TraceMessageService : IIPNetworkMonitorManager
    {
        // Time in ms since the start, protocol number and message, in time order.
        private readonly List<Tuple<long, int, ISOMEIPMessage>> trace = new List<Tuple<long, int, ISOMEIPMessage>>();
        /// <summary>
        /// Runs only between Register and Unregister. Until the first Register it reads 0 ms, so
        /// only entries stamped 0 or earlier come due.
        /// </summary>
        private readonly Stopwatch clock = new Stopwatch();
        /// <summary>
        /// Index of the first entry not yet handed out. Every entry before it has already been
        /// returned once.
        /// </summary>
        private int next;

        /// <summary>
        /// Each line holds six '|'-separated fields: time in ms, protocol number, source group,
        /// destination group, transport byte and service group. A missing field or a value that
        /// doesn't parse throws, so one bad line stops the whole load.
        /// </summary>
        public TraceMessageService(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // Whitespace-only lines are skipped. The '#' test runs on the untrimmed line, so
                // an indented '#' line is parsed as data.
                if (line.Trim().Length == 0 || line.StartsWith("#"))
                    continue;

                string[] part = line.Split('|');
                // One transport byte is given to both endpoints of the message.
                byte transport = byte.Parse(part[4]);
                ISOMEIPMessage message = new TraceMessage(Endpoint(part[2], transport), Endpoint(part[3], transport), ServiceOf(part[5]));
                // Entries are appended in file order with no sorting, so the file itself must be
                // in time order.
                trace.Add(Tuple.Create(long.Parse(part[0]), int.Parse(part[1]), message));
            }
        }

        private static string[] Fields(string group)
        {
            // Trimming lets spaces sit around the commas, and empty fields are kept in place.
            return group.Split(',').Select(field => field.Trim()).ToArray();
        }

        // name, MAC, IP, port, VLAN, channel
        private static INode Endpoint(string group, byte transport)
        {
            string[] f = Fields(group);
            // Only the port is parsed, as a ushort (0 to 65535); the other fields stay as text.
            return new TraceNode { Name = f[0], MACAddress = f[1], IPAddress = f[2], Port = ushort.Parse(f[3]), VLANID = f[4], Channel = f[5], TransportProtocol = transport };
        }

        // id (hex), instance, version, TTL, status bytes (apart by spaces), option
        private static IService ServiceOf(string group)
        {
            string[] f = Fields(group);
            // RemoveEmptyEntries makes "2  1" give [2, 1] and an empty field give an empty list.
            // Each part is parsed as a decimal byte.
            List<byte> status = f[4].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(byte.Parse).ToList();
            // The id is read as hex without a "0x" prefix, so "1A2B" gives 6699. Instance, version
            // and TTL are decimal.
            return new TraceService(uint.Parse(f[0], NumberStyles.HexNumber), int.Parse(f[1]), byte.Parse(f[2]), byte.Parse(f[3]), status, f[5]);
        }

        public void Register()
        {
            next = 0;
            // Rewinding together with the clock restart makes each measurement replay the trace
            // from its start.
            clock.Restart();
        }

        public void Unregister()
        {
            // The cursor is kept, so a later call still returns the entries that were due when the
            // clock stopped.
            clock.Stop();
        }

        /// <summary>The messages whose time has come since the last call, by protocol number.</summary>
        public Dictionary<int, List<ISOMEIPMessage>> GetSOMEIPMessage()
        {
            Dictionary<int, List<ISOMEIPMessage>> due = new Dictionary<int, List<ISOMEIPMessage>>();
            // The loop stops at the first entry that is not yet due. With entries at 0, 100, 100
            // and 250 ms, a call at 120 ms returns three entries, a call at 200 ms returns none,
            // and a call at 300 ms returns the last one.
            for (; next < trace.Count && trace[next].Item1 <= clock.ElapsedMilliseconds; next++)
            {
                List<ISOMEIPMessage> messages;
                // One list per protocol number, each in trace order.
                if (!due.TryGetValue(trace[next].Item2, out messages))
                {
                    messages = new List<ISOMEIPMessage>();
                    due.Add(trace[next].Item2, messages);
                }
                messages.Add(trace[next].Item3);
            }
            return due;
        }
    }

    internal class TraceNode : INode
    {
        public string MACAddress { get; set; }
        public string IPAddress { get; set; }
        public string VLANID { get; set; }
        public string Name { get; set; }
        public string Channel { get; set; }
        public ushort Port { get; set; }
        public byte TransportProtocol { get; set; }
    }

    internal class TraceService : IService
    {
        public TraceService(uint identifier, int instance, byte version, byte ttl, List<byte> status, string option)
        {
            Identifier = identifier;
            // At least four uppercase hex digits: 0x1A gives "0x001A", and 0x12345 gives
            // "0x12345".
            Name = "0x" + identifier.ToString("X4");
            Instance = instance;
            Version = version;
            TTL = ttl;
            Status = status;
            Option = option;
        }

        public List<byte> Status { get; private set; }
        public uint Identifier { get; private set; }
        public string Name { get; private set; }
        public byte Version { get; private set; }
        public byte TTL { get; private set; }
        public int Instance { get; private set; }
        public string Option { get; private set; }
        public Tuple<string, int, byte> IpPP { get; set; }
    }

    internal class TraceMessage : ISOMEIPMessage
    {
        public TraceMessage(INode source, INode destination, IService service)
        {
            Source = source;
            Destination = destination;
            // Each message carries exactly one service.
            Services = new List<IService> { service };
        }

        public INode Source { get; set; }
        public INode Destination { get; set; }
        public List<IService> Services { get; private set; }
    }
}
