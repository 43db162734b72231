// Stand-in for the NVIDIA and ATI graphics drivers, a device that can't be had here.
// Each call reads the environment anew: GFX_VENDOR is the adapter's vendor (NVIDIA or ATI;
// anything else is an unknown vendor) and GFX_MODE the current raw ALRIRIO_ASD_DISPLAY value.
using System;

namespace GfxDriver
{
    public static class Adapter
    {
        public static string Vendor()
        {
            return Environment.GetEnvironmentVariable("GFX_VENDOR");
        }

        public static int DisplayMode()
        {
            return int.Parse(Environment.GetEnvironmentVariable("GFX_MODE"));
        }
    }
}
