// Stand-in for the maker's display-switch programs Restore.exe, XGA.exe and SVGA.exe, which drive
// the display, a device. Built once and copied under the three names, it records which one ran:
// it prints its name and appends it to DisplaySwitch.log beside it.
using System;
using System.IO;
using System.Reflection;

static class DisplaySwitch
{
    static void Main()
    {
        // Started as "<BaseFolder>\ePresentation\XGA.exe", backslashes and all, which Mono keeps.
        string self = Assembly.GetEntryAssembly().Location.Replace('\\', Path.DirectorySeparatorChar);
        string name = Path.GetFileName(self);
        Console.WriteLine(name);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(self), "DisplaySwitch.log"), name + Environment.NewLine);
    }
}
