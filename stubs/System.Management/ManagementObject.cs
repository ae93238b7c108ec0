// Stand-in for System.Management's ManagementObject: WMI is Windows', and Mono's Get() throws NotImplementedException.
// The program only binds to a WMI path and calls Get(); it reads nothing back.
namespace System.Management
{
    public class ManagementObject
    {
        public ManagementObject(string path)
        {
        }

        public void Get()
        {
        }
    }
}
