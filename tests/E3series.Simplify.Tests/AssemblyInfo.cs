using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using Xunit;

// GDI+ (libgdiplus) and the E3 stand-in hold process-wide state: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace E3series.Simplify.Tests
{
    internal static class Display
    {
        // GDI+ opens the X display on its first use, and a first connection made just after an Xvfb started
        // can be refused: open it before the tests run, trying again for a few seconds
        [ModuleInitializer]
        internal static void Open()
        {
            for (int attempt = 0; attempt < 50; attempt++)
            {
                try
                {
                    Graphics.FromHwnd(IntPtr.Zero).Dispose();
                    return;
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
