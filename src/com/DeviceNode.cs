/*
 * Plain data holder that describes one device by name, type, model and handle, with a State flag
 * that starts false.
 */
namespace DallaRia.com
{
    public class DeviceNode
    {
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceHandle { get; set; }
        public bool State { get; set; }

        public DeviceNode()
        {
            State = false;
        }
    }
}
