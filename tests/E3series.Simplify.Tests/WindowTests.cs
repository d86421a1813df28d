/*
 * Tests the E3Application window helpers against a user32.dll whose extra StandIn_ exports let the
 * test set window classes and the cursor and read back posted messages. Each test instance calls
 * StandIn_Reset first, so the foreground window, cursor and message log left by earlier facts do
 * not carry over.
 */
using System;
using System.Runtime.InteropServices;
using E3series.Simplify.Entities;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class WindowTests
    {
        // The stand-in user32's own functions, for setting up its windows and reading what was posted
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern void StandIn_SetWindowClass(IntPtr hWnd, string className);

        [DllImport("user32.dll")]
        private static extern void StandIn_SetCursor(int x, int y, IntPtr hWndUnder);

        [DllImport("user32.dll")]
        private static extern int StandIn_GetPostedMessageCount();

        [DllImport("user32.dll")]
        private static extern bool StandIn_GetPostedMessage(int index, out IntPtr hWnd, out uint msg, out IntPtr wParam, out IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern void StandIn_Reset();

        private readonly E3Application application = new E3Application(new Application());

        public WindowTests()
        {
            StandIn_Reset();
        }

        [Fact]
        public void E3Window()
        {
            // An unrelated handle starts in the foreground, so BringToFront has to change it.
            SetForegroundWindow((IntPtr)0x42);

            application.BringToFront();
            // RefreshDrawing is expected to post exactly two messages to the main window, with
            // message codes 256 and 257, wParam 116 and lParam 1.
            application.RefreshDrawing();

            Assert.Equal(application.MainWindowHandle, GetForegroundWindow());
            Assert.Equal(2, StandIn_GetPostedMessageCount());
            for (int i = 0; i < 2; i++)
            {
                StandIn_GetPostedMessage(i, out IntPtr hWnd, out uint msg, out IntPtr wParam, out IntPtr lParam);
                Assert.Equal((application.MainWindowHandle, 256u + (uint)i, 116, 1), (hWnd, msg, (int)wParam, (int)lParam));
            }
        }

        [Fact]
        public void CursorIsNotOnTheDrawingOverAnotherWindowClass()
        {
            var view = (IntPtr)0x51;
            // The cursor sits over a window of class Edit, so IsCursorOnDrawing must report false.
            StandIn_SetWindowClass(view, "Edit");
            StandIn_SetCursor(100, 200, view);

            Assert.False(application.IsCursorOnDrawing());
        }

        [Fact]
        public void CursorIsNotOnE3WhenTheForegroundWindowBelongsToNoProcess()
        {
            // As the fact's name states, this foreground handle belongs to no process, which must
            // make IsCursorOnE3Application report false.
            SetForegroundWindow((IntPtr)0x42);

            Assert.False(application.IsCursorOnE3Application());
        }
    }
}
