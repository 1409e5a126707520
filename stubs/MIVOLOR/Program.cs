// Stand-in for MIVOLOR.exe, the template settings program that FormTemplate's 设置 button starts.
// It appends the arguments it was started with, as one line, to MIVOLOR.log beside itself.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        // Started as "<folder>\MIVOLOR.exe", Mono keeps the backslash in the path.
        string self = typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "MIVOLOR.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
