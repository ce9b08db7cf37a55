/*
 * Registers a plugin bundle that, on start, keeps the host, the bundle and the host's log service
 * in static fields for shared use, then defers to the base class.
 */
namespace DallaRia
{
    using AppLibs.Host;

    public class Bundle : BaseBundle 
    {
        /// <summary>
        /// Filled in by Start, so these stay null until the host starts the bundle.
        /// </summary>
        public static IBundle bundle;
        public static IHost host;
        public static ILog log;

        public Bundle()
        {
            releaseTime = "2021-07-29";
            bundleName = "6YX03B-9B";
        }

        public override bool Start(IHost host, IBundle bundle)
        {
            Bundle.bundle = bundle;
            Bundle.host = host;
            log = host.GetFirstOrDefaultService<ILog>();
            return base.Start(host, bundle);
        }

        public override bool Stop(IHost host, IBundle bundle)
        {
            return base.Stop(host, bundle);
        }
    }
}
