// Stands in for NI-VISA's NationalInstruments.VisaNS: the message-based session of the external
// DC supply (CommonVisaResource). The supply keeps the SCPI settings it is sent, answers "*OPC?"
// with 1 and a setting's query with its value (headers compare in SCPI short form, "VOLTage?" =
// "VOLT?"), and logs every message to visa.log in the working directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace NationalInstruments.VisaNS
{
    public class ResourceManager
    {
        static readonly ResourceManager local = new ResourceManager();

        public static ResourceManager GetLocalManager() { return local; }

        public MessageBasedSession Open(string resourceName) { return new MessageBasedSession(resourceName); }
    }

    public class MessageBasedSession : IDisposable
    {
        static readonly Dictionary<string, Dictionary<string, string>> supplies = new Dictionary<string, Dictionary<string, string>>();
        readonly string address;
        readonly Dictionary<string, string> settings;
        string reply;

        internal MessageBasedSession(string address)
        {
            this.address = address;
            lock (supplies)
            {
                if (!supplies.TryGetValue(address, out settings))
                    supplies[address] = settings = new Dictionary<string, string>();
            }
            Log("open");
        }

        public void Write(string command)
        {
            Log("write " + command.TrimEnd());
            string[] parts = command.Trim().Split(new[] { ' ' }, 2);
            parts[0] = Regex.Replace(parts[0], "[a-z]", "");
            if (parts[0] == "*OPC?")
                reply = "1\n";
            else if (parts[0].EndsWith("?"))
                reply = (settings.TryGetValue(parts[0].TrimEnd('?'), out string value) ? value : "0") + "\n";
            else if (parts.Length == 2)
                settings[parts[0]] = parts[1];
        }

        public string ReadString()
        {
            if (reply == null)
                throw new InvalidOperationException("VISA timeout: no reply pending from " + address);
            string r = reply;
            reply = null;
            Log("read " + r.TrimEnd());
            return r;
        }

        public void Dispose() { Log("close"); }

        void Log(string text)
        {
            File.AppendAllText("visa.log", string.Format("{0:HH:mm:ss.fff} {1} {2}\n", DateTime.Now, address, text));
        }
    }
}
