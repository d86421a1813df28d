using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Enums;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void ApplicationFacts()
        {
            var e3 = new Application();
            e3.Model.Build = "24.41.1";
            e3.Model.ServerName = "dbserver";
            e3.Model.ServerPort = 1521;
            e3.Model.IsMultiuser = true;
            e3.Model.IsViewPlus = true;
            var application = new E3Application(e3);

            // Id and ProcessId are both expected to be the test process's own id, while Name and
            // FullName come from the model.
            Assert.Equal(Environment.ProcessId, application.Id);
            Assert.Equal(Environment.ProcessId, application.ProcessId);
            Assert.Equal(e3.Model.UserName, application.Name);
            Assert.Equal(e3.Model.FullName, application.FullName);
            Assert.Equal("24.41.1", application.GetBuild());
            Assert.Equal("dbserver", application.GetServerName());
            Assert.Equal(1521, application.GetServerPort());
            Assert.True(application.IsMultiuser());
            // IsViewPlus is set but IsViewer stays false, so viewer and viewer-plus are reported
            // apart.
            Assert.False(application.IsViewer());
            Assert.True(application.IsViewerPlus());
            Assert.False(application.IsRedliner());
            // No project is open at first; opening one on the model shows through the wrapper at
            // once.
            Assert.False(application.IsProjectOpened());
            e3.Model.OpenProject("Demo", "/projects/demo.e3s");
            Assert.True(application.IsProjectOpened());
            Assert.True(application.IsApplicationRunning());
            Assert.Equal(Environment.Is64BitProcess, application.Is64Bit());

            application.Dispose();
            // After Dispose the wrapper no longer holds its COM object.
            Assert.Null(application.ComObject);
        }

        [Fact]
        public void OutputWindow()
        {
            var e3 = new Application();
            var application = new E3Application(e3);

            application.WriteMessage("plain");
            application.WriteMessage("info", MessageType.Info, 7);
            application.WriteMessage("warning", MessageType.Warning, 0, true);
            application.WriteMessage("error", MessageType.Error, 9, true);
            application.PutMessage("old plain", 1);
            application.PutInfo("old info");
            application.PutWarning("old warning", 2, true);
            application.PutError("old error");

            // The newer WriteMessage calls and the older Put* calls land in one output list, in
            // call order, each prefixed by its type.
            Assert.Equal(new[] { "Message: plain", "Info: info", "Warning: warning", "Error: error", "Message: old plain", "Info: old info", "Warning: old warning", "Error: old error" },
                         e3.Model.Output.Select(l => l.ToString()));
            // The item is 0 when none is given; only PutMessage (1) and PutWarning (2) pass one
            // among the old calls.
            Assert.Equal(new[] { 0, 7, 0, 9, 1, 0, 2, 0 }, e3.Model.Output.Select(l => l.Item));
            Assert.Equal(new[] { false, false, true, true, false, false, true, false }, e3.Model.Output.Select(l => l.MessageBox));
        }

        [Fact]
        public void TriggersAndScripts()
        {
            var e3 = new Application();
            e3.Model.Triggers["AfterPrint"] = "/scripts/after-print.vbs";
            e3.Model.Triggers["Custom"] = "/scripts/custom.vbs";
            var application = new E3Application(e3);
            // Run needs an existing file: the temp file exists, while the same path with
            // ".missing" does not and gives 0.
            var script = Path.GetTempFileName();

            Assert.Equal("/scripts/after-print.vbs", application.GetTrigger(TriggerNameEnum.AfterPrint));
            Assert.Equal("/scripts/custom.vbs", application.GetTrigger("Custom"));
            // A trigger that was never set reads as an empty string.
            Assert.Equal("", application.GetTrigger(TriggerNameEnum.BeforePrint));
            Assert.Equal(1, application.Run(script, "-quiet"));
            Assert.Equal(0, application.Run(script + ".missing"));
            // Only the successful run is recorded, as path and arguments.
            Assert.Equal(new[] { script + " -quiet" }, e3.Model.ScriptsRun.Select(r => r.Key + " " + r.Value));
            File.Delete(script);
        }

        [Fact]
        public void CreateJobObjectWithoutWaitGivesNoProjectUntilOneIsOpen()
        {
            var e3 = new Application();
            // Without waiting, the job is returned at once with no project, yet it sees a project
            // opened later.
            var job = new E3Application(e3).CreateJobObject(false);

            Assert.False(job.IsProjectLoaded());
            e3.Model.OpenProject("Late", "/projects/late.e3s");
            Assert.True(job.IsProjectLoaded());
        }

        [Fact]
        public void CreateJobObjectWaitsUntilAProjectIsOpen()
        {
            var e3 = new Application();
            // The project opens about 300 ms later on another task. CreateJobObject() with its
            // default waits for it, so the task has finished when it returns and the job carries
            // the project's name.
            var opening = Task.Delay(300).ContinueWith(_ => e3.Model.OpenProject("Late", "/projects/late.e3s"));

            var job = new E3Application(e3).CreateJobObject();

            Assert.True(opening.IsCompleted);
            Assert.Equal("Late", job.Name);
        }
    }
}
