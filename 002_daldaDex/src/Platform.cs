using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Newtonsoft.Json;

namespace daldaDex
{
    static class Platform
    {
        /// <summary>
        /// Firmware folder beside the executing assembly, not the working directory or user data
        /// path.
        /// </summary>
        public static string FirmwareFolder
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Firmware");
            }
        }        
    }
}
