/*
 * Data holder that ties a display name, test project, product and file path to a MainBelleno.
 */
namespace DallaRia.com
{
    public class FileNode
    {
        public string DisplayName { get; set; }
        public string TestProject { get; set; }
        public string ProductName { get; set; }
        public string FilePath { get; set; }
        public MainBelleno Belleno { get; set; }
    }
}
