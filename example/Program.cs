using System;
using System.Windows.Forms;

namespace Ewid.Gml.Extractor.Example
{
    /// <summary>
    /// Plays the host program's part: a plain host window, then the plug-in's start with the
    /// password that the user gives as the first argument and the host window's handle.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var host = new Form { Text = "Host", Width = 1000, Height = 600 };
            host.Show();

            DzialkaExtractorFrm.DzialkaExtractorStart(args.Length > 0 ? args[0] : string.Empty, host.Handle);

            Application.Run(host);
        }
    }
}
