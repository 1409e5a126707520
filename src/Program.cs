using System;
using System.Windows.Forms;

namespace SYVIVIO
{
    static class Program
    {
        /// <summary>
        /// The one optional argument has the form "file,standard", as the program hands its
        /// settings program ",GB": the text after the last comma is the standard, the text
        /// before it the parts-list file.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 0)
            {
                Application.Run(new FormTemplate());
                return;
            }
            int comma = args[0].LastIndexOf(',');
            Application.Run(new FormTemplate(args[0].Substring(comma + 1), args[0].Substring(0, Math.Max(comma, 0))));
        }
    }
}
