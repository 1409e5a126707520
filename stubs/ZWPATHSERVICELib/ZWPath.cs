// Stand-in for ZWPATHSERVICELib.ZWPath, the CAD host's path service (a COM library of the host).
// The host's install folder is taken to be the program's own folder.
using System;
using System.IO;

namespace ZWPATHSERVICELib
{
    public class ZWPath
    {
        /// <summary>
        /// The named folder under the install folder, ending in a separator: "Edpslib\\" gives
        /// "&lt;program folder&gt;/Edpslib/".
        /// </summary>
        public string this[string name]
        {
            get
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name.Replace('\\', Path.DirectorySeparatorChar));
                return path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
        }

        public string StyleDir { get; set; }
    }
}
