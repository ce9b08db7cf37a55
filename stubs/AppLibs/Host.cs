// Stand-in for the host program's AppLibs.Host types (the host that loads this bundle is not here):
// only the members the bundle calls, plus a plain host with a log file and a device service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AppLibs.Host
{
    public enum LogLevel { Debug, Info, Warning, Error }

    public interface ILog
    {
        void WriteLog(LogLevel level, string source, string message);
    }

    public interface IBundle
    {
        string BundleDir { get; }
    }

    public interface IHost
    {
        T GetFirstOrDefaultService<T>() where T : class;
    }

    public abstract class BaseBundle
    {
        protected string releaseTime;
        protected string bundleName;

        public virtual bool Start(IHost host, IBundle bundle) { return true; }

        public virtual bool Stop(IHost host, IBundle bundle) { return true; }
    }

    /// <summary>The stand-in host: hands out the services it was given.</summary>
    public class StandInHost : IHost
    {
        readonly List<object> services = new List<object>();

        public StandInHost Add(object service)
        {
            services.Add(service);
            return this;
        }

        public T GetFirstOrDefaultService<T>() where T : class
        {
            return services.OfType<T>().FirstOrDefault();
        }
    }

    public class StandInBundle : IBundle
    {
        public StandInBundle(string dir) { BundleDir = dir; }

        public string BundleDir { get; private set; }
    }

    /// <summary>Appends one line per entry to a log file.</summary>
    public class FileLog : ILog
    {
        readonly string path;

        public FileLog(string path) { this.path = path; }

        public void WriteLog(LogLevel level, string source, string message)
        {
            lock (this)
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}{4}", DateTime.Now, level, source, message, Environment.NewLine));
        }
    }
}
