// Stand-ins for the bench instruments that the host's device service hands out: each is a
// DeviceParameter that is also an IVISA and logs every command it is given.
using System;
using AppLibs.Host;

namespace AppLibs.Devices
{
    public abstract class VisaInstrument : DeviceParameter, IVISA
    {
        protected readonly ILog log;

        protected VisaInstrument(ILog log) { this.log = log; }

        public void Write(string command, params string[] args)
        {
            Log("Write", command, args);
            Handle(command, args);
        }

        public string Query(string command, params string[] args)
        {
            Log("Query", command, args);
            string reply = Handle(command, args);
            if (reply == null)
                throw new InvalidOperationException(DeviceType + " 未知查询指令：" + command);
            return reply;
        }

        void Log(string kind, string command, string[] args)
        {
            if (log != null)
                log.WriteLog(LogLevel.Debug, DeviceType + " " + DeviceHandle, kind + " " + command + " " + string.Join(",", args ?? new string[0]));
        }

        /// <summary>Carries out a command; returns the reply of a query, or null when there is none.</summary>
        protected abstract string Handle(string command, string[] args);
    }

    /// <summary>Signal generator: listed by the device service; the models send it no commands.</summary>
    public class SignalGenerator : VisaInstrument
    {
        public SignalGenerator(ILog log) : base(log) { }

        protected override string Handle(string command, string[] args) { return null; }
    }
}
