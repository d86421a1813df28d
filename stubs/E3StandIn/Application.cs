// Stands in for E3.series' application object (e3Application), on the in-memory model.
namespace E3StandIn
{
    public class Application : e3.e3Application
    {
        public Application() : this(new E3Model())
        {
        }

        public Application(E3Model model)
        {
            Model = model;
        }

        /// <summary>The model behind this application, for the setup of tests and examples</summary>
        public E3Model Model { get; }

        public string GetName() => Model.UserName;
        public string GetFullName() => Model.FullName;
        public int GetId() => Model.ProcessId;
        public object CreateJobObject() => new Job(Model);
        public int GetJobCount() => Model.Project == null ? 0 : 1;

        public int PutMessage(string text, int item = 0) => Put("Message", 0, text, item);
        public int PutInfo(int ok, string text, int item = 0) => Put("Info", ok, text, item);
        public int PutWarning(int ok, string text, int item = 0) => Put("Warning", ok, text, item);
        public int PutError(int ok, string text, int item = 0) => Put("Error", ok, text, item);

        private int Put(string kind, int ok, string text, int item)
        {
            Model.Output.Add(new OutputLine(kind, text, item, ok != 0));
            return Model.Output.Count;
        }

        public string GetComponentDatabase() => Model.ComponentDatabase;
        public string GetConfigurationDatabase() => Model.ConfigurationDatabase;
        public string GetSymbolDatabase() => Model.SymbolDatabase;
        public string GetComponentDatabaseTableSchema() => Model.ComponentDatabaseTableSchema;
        public string GetConfigurationDatabaseTableSchema() => Model.ConfigurationDatabaseTableSchema;
        public string GetSymbolDatabaseTableSchema() => Model.SymbolDatabaseTableSchema;
        public string GetServerName() => Model.ServerName;
        public int GetServerPort() => Model.ServerPort;
        public int IsMultiuser() => Model.IsMultiuser ? 1 : 0;
        public int IsViewer() => Model.IsViewer ? 1 : 0;
        public int IsViewPlus() => Model.IsViewPlus ? 1 : 0;
        public string GetBuild() => Model.Build;
        public int IsRedliner() => Model.IsRedliner ? 1 : 0;
        public object CreateMenuItemObject() => new UserMenuItem();

        /// <summary>Gives the trigger's file; 1 when the trigger is set, else 0</summary>
        public int GetTrigger(string name, ref object filename)
        {
            bool found = Model.Triggers.TryGetValue(name, out var file);
            filename = found ? file : "";
            return found ? 1 : 0;
        }

        /// <summary>Runs the script: records it with its arguments; 0 when the file does not exist</summary>
        public int Run(string filename, ref object arguments)
        {
            if (!System.IO.File.Exists(filename))
            {
                return 0;
            }
            // Nothing is executed in this stub: the script is only recorded, with arguments that
            // are not a string kept as "", unlike E3, whose Run executes the script.
            Model.ScriptsRun.Add(new System.Collections.Generic.KeyValuePair<string, string>(filename, arguments as string ?? ""));
            return 1;
        }
    }
}
