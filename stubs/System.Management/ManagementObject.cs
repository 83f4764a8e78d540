// Stand-in for WMI's System.Management, which Mono does not provide.
// noSy asks only one thing of it: the FreeSpace of a win32_logicaldisk,
// which this answers with the free space that System.IO.DriveInfo reports,
// and disposes it after.
using System.IO;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        private string drive;
        private ulong freeSpace;

        // path is of the form: win32_logicaldisk.deviceid="c:"
        public ManagementObject(string path)
        {
            drive = path.Substring(path.IndexOf('"') + 1).TrimEnd('"').TrimEnd(':');
            if (drive.Length == 1 && char.IsLetter(drive[0]))
            {
                drive = drive + ":\\";
            }
        }

        public void Get()
        {
            freeSpace = (ulong)new DriveInfo(drive).AvailableFreeSpace;
        }

        public void Dispose()
        {
        }

        public object this[string propertyName]
        {
            get
            {
                if (propertyName == "FreeSpace")
                {
                    return freeSpace;
                }
                // Other property names give null here, unlike System.Management, which throws.
                return null;
            }
        }
    }
}
