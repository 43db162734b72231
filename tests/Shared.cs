using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The tests share the registry and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Shared
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Runs body with the HKLM value set, or removed where value is null, and puts back what was there.
    /// </summary>
    public static void WithValue(string key, string name, string value, Action body)
    {
        RegistryKey k = Registry.LocalMachine.CreateSubKey(key);
        object before = k.GetValue(name);
        try
        {
            if (value == null) k.DeleteValue(name, false); else k.SetValue(name, value);
            body();
        }
        finally
        {
            if (before == null) k.DeleteValue(name, false); else k.SetValue(name, before);
        }
    }

    /// <summary>
    /// Pumps the form thread's messages until done holds, for at most 20 seconds.
    /// </summary>
    public static void PumpUntil(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < 20)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    public static Process StartUnderMono(string program)
    {
        return Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) + "\"") { UseShellExecute = false });
    }
}
