/*
 * Contract for the application-level wrapper around an e3.e3Application object, disposable and
 * exposing a read-only id and name. It reports the session's state (project open, multiuser,
 * viewer modes, server, process id, bitness, cursor position), hands out IJob and IUserMenuItem
 * objects, and writes to the message output. WriteMessage, taking a MessageType, is the messaging
 * entry point; the four Put methods are marked obsolete in its favour.
 */
using System;
using e3;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IApplication : IComObjectProvider<e3.e3Application>, IDisposable, IE3IdentificatedReadonly, IE3NamedReadonly
    {
        bool IsProjectOpened();
        bool IsMultiuser();
        /// <summary>
        /// The wait flag defaults to true; the returned IJob holds the factory methods for sheets,
        /// devices, symbols and the other entity wrappers.
        /// </summary>
        IJob CreateJobObject(bool wait = true);
        IUserMenuItem CreateUserMenuItem();
        bool IsViewer();
        bool IsViewerPlus();
        bool IsRedliner();
        [System.Obsolete("Используйте метод WriteMessage()")]
        void PutMessage(string message, int id = 0);
        [System.Obsolete("Используйте метод WriteMessage()")]
        void PutInfo(string message, int id = 0, bool showMessageBox = false);
        [System.Obsolete("Используйте метод WriteMessage()")]
        void PutWarning(string message, int id = 0, bool showMessageBox = false);
        [System.Obsolete("Используйте метод WriteMessage()")]
        void PutError(string message, int id = 0, bool showMessageBox = false);
        string GetBuild();
        string FullName { get; }
        string GetTrigger(string triggerName);
        int Run(string fileName, string arguments = "");
        string GetServerName();
        int GetServerPort();
        bool IsApplicationRunning();
        int ProcessId { get; }
        bool Is64Bit();
        void RefreshDrawing();
        void BringToFront();  
        void WriteMessage(string message, MessageType messageType = MessageType.Message, int id = 0, bool showMessageBox = false);
        IntPtr MainWindowHandle { get; }
        bool IsCursorOnE3Application();
        bool IsCursorOnDrawing();
        /// <summary>
        /// Overload of GetTrigger that takes a TriggerNameEnum in place of a free-form trigger name
        /// string.
        /// </summary>
        string GetTrigger(TriggerNameEnum triggerName);
    }
}
