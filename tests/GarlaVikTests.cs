/*
 * Tests GarlaVik's Form1 and the VGAClass program from outside, through private members read by
 * reflection, the HKLM BIOS value, and the GFX_VENDOR and GFX_MODE environment variables that
 * GfxDriver.Adapter reads. A device change signalled through ManagementEventWatcher must start the
 * check timer. The timer's tick is expected to store a reduced display mode in DisplayMode.
 * Programs that exit or keep running are started as separate mono processes.
 */
using System;
using System.Diagnostics;
using System.Management;
using Form1 = GarlaVik.Form1;
using VGAClass;
using Xunit;
using static Shared;

public class GarlaVikTests
{
    const string Bios = @"HARDWARE\DESCRIPTION\System\BIOS";

    /// <summary>
    /// A Form1 made behind the platform check, with the vendor that the driver stand-in reports.
    /// Its WMI watcher stays started, so the form keeps its handle and is not disposed.
    /// </summary>
    static Form1 OnAlririo(string vendor)
    {
        Environment.SetEnvironmentVariable("GFX_VENDOR", vendor);
        Form1 form = null;
        WithValue(Bios, "SystemManufacturer", "Alririo", delegate { form = new Form1(); });
        // Showing the form creates the window handle that BeginInvoke in DeviceChanged needs.
        form.Show();
        return form;
    }

    static void SetMode(ALRIRIO_ASD_DISPLAY mode)
    {
        // The mode is written as the enum's integer because Adapter.DisplayMode parses GFX_MODE
        // with int.Parse.
        Environment.SetEnvironmentVariable("GFX_MODE", ((int)mode).ToString());
    }

    [Fact]
    public void DeviceChangeReadsTheDisplayModeAfterTheCheckTimer()
    {
        SetMode(ALRIRIO_ASD_DISPLAY.ASD_CLONE2_EXTERNAL);
        Form1 form = OnAlririo("NVIDIA");
        System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(form, "nVidiaCheckTimer");
        Assert.False(timer.Enabled);
        // The handler runs on a pool thread and only posts Start to the form thread, so the timer
        // is enabled only once PumpUntil lets the message loop run.
        ManagementEventWatcher.SignalDeviceChange();
        PumpUntil(() => timer.Enabled);
        Assert.True(timer.Enabled);
        // The test expects the tick to stop the timer, so a disabled timer means DisplayMode has
        // been set. Here CLONE2_EXTERNAL must reduce to RES2_EXTERNAL.
        PumpUntil(() => !timer.Enabled);
        Assert.Equal((int)ASD_GFX_MODE.RES2_EXTERNAL, Field<int>(form, "DisplayMode"));
    }

    /// <summary>
    /// Internal and primary-single modes expect RES_INTERNAL, and clone-external and
    /// secondary-single expect RES_EXTERNAL. The CLONE2 pair keep their side in RES2, and the cast
    /// 42 expects RES_INTERNAL. ATI and Intel expect the same as NVIDIA.
    /// </summary>
    [Theory]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_MODE_FIRST, ASD_GFX_MODE.RES_INTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_PRIMARY_SINGLE, ASD_GFX_MODE.RES_INTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_CLONE_INTERNAL, ASD_GFX_MODE.RES_INTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_CLONE_EXTERNAL, ASD_GFX_MODE.RES_EXTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_SECONDARY_SINGLE, ASD_GFX_MODE.RES_EXTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_CLONE2_INTERNAL, ASD_GFX_MODE.RES2_INTERNAL)]
    [InlineData("NVIDIA", ALRIRIO_ASD_DISPLAY.ASD_CLONE2_EXTERNAL, ASD_GFX_MODE.RES2_EXTERNAL)]
    [InlineData("NVIDIA", (ALRIRIO_ASD_DISPLAY)42, ASD_GFX_MODE.RES_INTERNAL)]
    [InlineData("ATI", ALRIRIO_ASD_DISPLAY.ASD_SECONDARY_SINGLE, ASD_GFX_MODE.RES_EXTERNAL)]
    [InlineData("Intel", ALRIRIO_ASD_DISPLAY.ASD_CLONE2_INTERNAL, ASD_GFX_MODE.RES2_INTERNAL)]
    public void CheckReducesTheRawModeOfTheVendorsDriver(string vendor, ALRIRIO_ASD_DISPLAY raw, ASD_GFX_MODE expected)
    {
        Form1 form = OnAlririo(vendor);
        SetMode(raw);
        // GFX_MODE is set after the form exists, and Adapter reads it anew on each call. The
        // private tick handler is invoked directly, with a null sender, so no wait on the timer is
        // needed.
        typeof(Form1).GetMethod("nVidiaCheckTimer_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        Assert.Equal((int)expected, Field<int>(form, "DisplayMode"));
    }

    [Fact]
    public void EndsWithAnErrorOffAlririoHardware()
    {
        // Without SystemManufacturer, the check is expected to call Environment.Exit(1). The
        // program gets its own process because that exit would end the test runner.
        WithValue(Bios, "SystemManufacturer", null, delegate
        {
            Process garlaVik = StartUnderMono("GarlaVik.exe");
            Assert.True(garlaVik.WaitForExit(30000));
            Assert.NotEqual(0, garlaVik.ExitCode);
        });
    }
}

public class VGAClassTests
{
    [Fact]
    public void StartsAndKeepsRunningUntilEnded()
    {
        Process vgaClass = StartUnderMono("VGAClass.exe");
        try
        {
            // VGAClass must still be running after three seconds, and the finally block kills it
            // whether or not this passes.
            Assert.False(vgaClass.WaitForExit(3000));
        }
        finally
        {
            vgaClass.Kill();
        }
    }
}
