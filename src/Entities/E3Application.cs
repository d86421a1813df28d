/*
 * Wraps the E3 application COM object handed to add-ins and is the root wrapper, so its Parent is
 * null. It reports modes and server details, writes to the output window, reads triggers and runs
 * scripts by delegating to the COM object, turning its int flags into bools. CreateJobObject and
 * CreateUserMenuItem build child wrappers that take this instance as parent and read its COM
 * object. The process and window members treat the application's id as a Windows process id and
 * query that process through System.Diagnostics and native calls.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Helpers.Native;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Wraps E3's application object, as E3 hands it to add-ins
    /// </summary>
    public class E3Application : ComWrapper, IApplication
    {
        public E3Application(e3.e3Application application) : base(null, () => application)
        {
        }

        /// <summary>
        /// The cast uses as, so this yields null once Dispose has cleared the wrapped object, and
        /// the members below would then throw NullReferenceException.
        /// </summary>
        public e3.e3Application ComObject => UntypedComObject as e3.e3Application;

        #region IE3IdentificatedReadonly, IE3NamedReadonly

        public int Id => GetId();

        public int GetId() => ComObject.GetId();

        public string Name => GetName();

        public string GetName() => ComObject.GetName();

        public string FullName => ComObject.GetFullName();

        #endregion

        #region Project

        public bool IsProjectOpened() => ComObject.IsProjectOpened();

        /// <summary>
        /// Creates the job object, when <paramref name="wait"/> is true after E3 has a project open
        /// </summary>
        public IJob CreateJobObject(bool wait = true)
        {
            // With wait true this polls every 100 ms until E3 reports an open project, blocking
            // the calling thread with no time limit; with false the job is created at once.
            while (wait && !IsProjectOpened())
            {
                Thread.Sleep(100);
            }
            // The job receives this instance as its parent.
            return new E3Job(this);
        }

        public IUserMenuItem CreateUserMenuItem() => new E3UserMenuItem(this);

        #endregion

        #region Modes

        /// <summary>
        /// E3 returns an int; only 1 counts as true, so any other value reads as false.
        /// </summary>
        public bool IsMultiuser() => ComObject.IsMultiuser() == 1;

        public bool IsViewer() => ComObject.IsViewer() == 1;

        public bool IsViewerPlus() => ComObject.IsViewPlus() == 1;

        public bool IsRedliner() => ComObject.IsRedliner() == 1;

        public string GetBuild() => ComObject.GetBuild();

        public string GetServerName() => ComObject.GetServerName();

        public int GetServerPort() => ComObject.GetServerPort();

        #endregion

        #region Output window

        public void PutMessage(string message, int id = 0) => ComObject.PutMessage(message, id);

        /// <summary>
        /// The bool becomes E3's 1 or 0 flag, which is passed before the message, unlike in
        /// PutMessage.
        /// </summary>
        public void PutInfo(string message, int id = 0, bool showMessageBox = false) => ComObject.PutInfo(showMessageBox ? 1 : 0, message, id);

        public void PutWarning(string message, int id = 0, bool showMessageBox = false) => ComObject.PutWarning(showMessageBox ? 1 : 0, message, id);

        public void PutError(string message, int id = 0, bool showMessageBox = false) => ComObject.PutError(showMessageBox ? 1 : 0, message, id);

        public void WriteMessage(string message, MessageType messageType = MessageType.Message, int id = 0, bool showMessageBox = false)
        {
            // Message, and any value outside the listed cases, goes to PutMessage, which ignores
            // showMessageBox.
            switch (messageType)
            {
                case MessageType.Info:
                    PutInfo(message, id, showMessageBox);
                    break;
                case MessageType.Warning:
                    PutWarning(message, id, showMessageBox);
                    break;
                case MessageType.Error:
                    PutError(message, id, showMessageBox);
                    break;
                default:
                    PutMessage(message, id);
                    break;
            }
        }

        #endregion

        #region Triggers and scripts

        public string GetTrigger(string triggerName)
        {
            // E3 writes the trigger's file name into this ref argument; a result that is not a
            // string comes back as null.
            object fileName = null;
            ComObject.GetTrigger(triggerName, ref fileName);
            return fileName as string;
        }

        /// <summary>
        /// The enum member's name is passed as the trigger name.
        /// </summary>
        public string GetTrigger(TriggerNameEnum triggerName) => GetTrigger(triggerName.ToString());

        public int Run(string fileName, string arguments = "")
        {
            // Boxed into a local object because the COM call takes its arguments by ref.
            object args = arguments;
            return ComObject.Run(fileName, ref args);
        }

        #endregion

        #region Process and window

        /// <summary>
        /// The application's id doubles as its Windows process id for the process lookups below.
        /// </summary>
        public int ProcessId => GetId();

        /// <summary>
        /// Scans all running processes instead of calling GetProcessById, which throws when no
        /// process has that id.
        /// </summary>
        public bool IsApplicationRunning() => Process.GetProcesses().Any(p => p.Id == ProcessId);

        public IntPtr MainWindowHandle
        {
            get
            {
                // The Process object is disposed right after its main window handle is read.
                using (var process = Process.GetProcessById(ProcessId))
                {
                    return process.MainWindowHandle;
                }
            }
        }

        public bool Is64Bit()
        {
            using (var process = Process.GetProcessById(ProcessId))
            {
                // True only when the OS is 64-bit, the WOW64 query succeeds and the process is not
                // a 32-bit one running under WOW64.
                return Environment.Is64BitOperatingSystem && WinApi.IsWow64Process(process.Handle, out bool isWow64) && !isWow64;
            }
        }

        public void BringToFront()
        {
            WinApi.ShowWindow(MainWindowHandle, 9);
            // MainWindowHandle is read again here, so the process is looked up a second time.
            WinApi.SetForegroundWindow(MainWindowHandle);
        }

        public void RefreshDrawing() => ComObject.RefreshDrawing();

        public bool IsCursorOnE3Application() => ComObject.IsCursorOnE3Application();

        public bool IsCursorOnDrawing() => ComObject.IsCursorOnDrawing();

        #endregion
    }
}
