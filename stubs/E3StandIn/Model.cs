// Stands in for E3.series, the CAD program the library drives through COM: this is the in-memory
// model of E3's application and of its open project that the stand-in's COM classes read and change.
using System;
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public enum ObjectKind
    {
        Job, Sheet, Device, Pin, Symbol, Text, Graph, Attribute, Field, Signal, Net, NetSegment, StructureNode, Tree,
        Component, Connection, Board, Bundle, ConnectLine, Dimension, ExternalDocument, FunctionalPort, FunctionalUnit,
        Group, Layer, Module, ModulePort, Option, Outline, Slot, Supply, Testpoint, Variant
    }

    /// <summary>
    /// One object of the project: its id, kind, name, values and relations to other objects
    /// </summary>
    public class E3Object
    {
        internal E3Object(int id, ObjectKind kind, string name, int ownerId)
        {
            Id = id;
            Kind = kind;
            Name = name;
            OwnerId = ownerId;
            Gid = Guid.NewGuid().ToString("B").ToUpperInvariant();
        }

        public int Id { get; }
        public ObjectKind Kind { get; }
        public string Gid { get; }
        public string Name { get; set; }

        /// <summary>The object this one belongs to: the sheet of a symbol, the device of a pin, the owner of an attribute</summary>
        public int OwnerId { get; set; }

        /// <summary>Values by name, such as "Location", "Format" or "Value"</summary>
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        /// <summary>Related ids by relation name, such as "Pins", "Symbols" or "Attributes"</summary>
        public Dictionary<string, List<int>> Links { get; } = new Dictionary<string, List<int>>();

        public List<int> Link(string relation)
        {
            if (!Links.TryGetValue(relation, out var ids))
            {
                ids = Links[relation] = new List<int>();
            }
            return ids;
        }

        public T Get<T>(string name, T fallback = default(T)) => Values.TryGetValue(name, out var value) ? (T)value : fallback;

        public E3Object Set(string name, object value)
        {
            Values[name] = value;
            return this;
        }
    }

    /// <summary>
    /// The open project: its objects by id, settings, selections and what was exported
    /// </summary>
    public class E3Project : E3Object
    {
        private int lastId;

        internal E3Project(int id, string name, string path) : base(id, ObjectKind.Job, name, 0)
        {
            lastId = id;
            Path = path;
            Objects[id] = this;
        }

        public string Path { get; set; }
        public bool IsMultiuser { get; set; }
        public string MultiuserPath { get; set; } = "";
        public double GridSize { get; set; } = 4;
        public bool Saved { get; set; }
        public int ActiveSheetId { get; set; }
        public int ActiveTreeId { get; set; }
        public int ActiveSheetTreeId { get; set; }
        public int JumpedToId { get; set; }
        public Dictionary<string, object> Settings { get; } = new Dictionary<string, object>();
        public Dictionary<int, E3Object> Objects { get; } = new Dictionary<int, E3Object>();

        /// <summary>Selected ids by selection: "Devices", "Symbols", "Texts", "NetSegments", "TreeSheets", "TreeSheetsByFolder"</summary>
        public Dictionary<string, List<int>> Selections { get; } = new Dictionary<string, List<int>>();

        /// <summary>Files written by the exports, and the structure templates loaded</summary>
        public List<string> Files { get; } = new List<string>();

        public List<int> Selection(string name)
        {
            if (!Selections.TryGetValue(name, out var ids))
            {
                ids = Selections[name] = new List<int>();
            }
            return ids;
        }

        public E3Object Add(ObjectKind kind, string name = "", int ownerId = 0)
        {
            var item = new E3Object(++lastId, kind, name, ownerId);
            Objects[item.Id] = item;
            return item;
        }

        /// <summary>The object of that id when it is of that kind, else null</summary>
        public E3Object Find(int id, ObjectKind kind) => Objects.TryGetValue(id, out var item) && item.Kind == kind ? item : null;

        public E3Object Find(int id) => Objects.TryGetValue(id, out var item) ? item : null;

        public IEnumerable<E3Object> OfKind(ObjectKind kind) => Objects.Values.Where(o => o.Kind == kind).OrderBy(o => o.Id);

        public void Remove(int id)
        {
            Objects.Remove(id);
            foreach (var item in Objects.Values)
            {
                foreach (var ids in item.Links.Values)
                {
                    ids.Remove(id);
                }
            }
            foreach (var ids in Selections.Values)
            {
                ids.Remove(id);
            }
        }

        #region Attributes

        /// <summary>The attribute objects of the owner, by name or internal name when a name is given</summary>
        public IEnumerable<E3Object> Attributes(E3Object owner, string name = null)
            => owner.Link("Attributes").Select(Find)
                    .Where(a => a != null && (string.IsNullOrEmpty(name) || a.Name == name || a.Get<string>("InternalName") == name));

        public string GetAttributeValue(E3Object owner, string name) => Attributes(owner, name).FirstOrDefault()?.Get("Value", "") ?? "";

        /// <summary>Sets the value of the owner's attribute, creating the attribute when it is missing; returns its id</summary>
        public int SetAttributeValue(E3Object owner, string name, string value)
        {
            var attribute = Attributes(owner, name).FirstOrDefault();
            if (attribute == null)
            {
                attribute = Add(ObjectKind.Attribute, name, owner.Id).Set("InternalName", name);
                owner.Link("Attributes").Add(attribute.Id);
            }
            attribute.Set("Value", value);
            return attribute.Id;
        }

        public int DeleteAttribute(E3Object owner, string name)
        {
            var attribute = Attributes(owner, name).FirstOrDefault();
            if (attribute == null)
            {
                return 0;
            }
            Remove(attribute.Id);
            return 1;
        }

        #endregion
    }

    /// <summary>
    /// E3's application: its facts, databases, output window, triggers, the scripts it ran and the open project
    /// </summary>
    public class E3Model
    {
        public string UserName { get; set; } = Environment.UserName;
        public string FullName { get; set; } = "/opt/E3.series/E3.series.exe";
        public string Build { get; set; } = "24.11.0.0";
        public int ProcessId { get; set; } = Environment.ProcessId;
        public string ServerName { get; set; } = "";
        public int ServerPort { get; set; }
        public bool IsMultiuser { get; set; }
        public bool IsViewer { get; set; }
        public bool IsViewPlus { get; set; }
        public bool IsRedliner { get; set; }

        public string ComponentDatabase { get; set; } = "";
        public string ConfigurationDatabase { get; set; } = "";
        public string SymbolDatabase { get; set; } = "";
        public string ComponentDatabaseTableSchema { get; set; } = "";
        public string ConfigurationDatabaseTableSchema { get; set; } = "";
        public string SymbolDatabaseTableSchema { get; set; } = "";

        /// <summary>The lines of the output window</summary>
        public List<OutputLine> Output { get; } = new List<OutputLine>();

        /// <summary>Trigger files by trigger name</summary>
        public Dictionary<string, string> Triggers { get; } = new Dictionary<string, string>();

        /// <summary>The scripts run, each with its arguments</summary>
        public List<KeyValuePair<string, string>> ScriptsRun { get; } = new List<KeyValuePair<string, string>>();

        public E3Project Project { get; private set; }

        public E3Project OpenProject(string name, string path)
        {
            Project = new E3Project(1, name, path);
            return Project;
        }

        public void CloseProject() => Project = null;
    }

    public class OutputLine
    {
        public OutputLine(string kind, string text, int item, bool messageBox)
        {
            Kind = kind;
            Text = text;
            Item = item;
            MessageBox = messageBox;
        }

        /// <summary>"Message", "Info", "Warning" or "Error"</summary>
        public string Kind { get; }
        public string Text { get; }
        public int Item { get; }
        public bool MessageBox { get; }

        public override string ToString() => $"{Kind}: {Text}";
    }

    /// <summary>
    /// Base of the stand-in's COM classes: like E3's objects each holds a current id of its kind
    /// </summary>
    public abstract class StandInObject
    {
        protected StandInObject(E3Model model, ObjectKind kind)
        {
            Model = model;
            Kind = kind;
        }

        protected E3Model Model { get; }
        protected ObjectKind Kind { get; }
        protected E3Project Project => Model.Project;
        protected int Current { get; set; }

        /// <summary>The object at the current id, null when there is none</summary>
        protected E3Object Item => Project?.Find(Current) is E3Object item && IsOfKind(item) ? item : null;

        /// <summary>Whether this class can stand on the object (its own kind; some classes accept a second one)</summary>
        protected virtual bool IsOfKind(E3Object item) => item.Kind == Kind;

        public int GetId() => Item?.Id ?? 0;

        /// <summary>Moves to the object of that id; 0 (and no current object) when no object of this kind has it</summary>
        public int SetId(int id)
        {
            Current = Project?.Find(id) is E3Object item && IsOfKind(item) ? id : 0;
            return Current;
        }

        /// <summary>Makes the object the current one and returns its id</summary>
        protected int MoveTo(E3Object item)
        {
            Current = item.Id;
            return Current;
        }

        /// <summary>Returns the ids E3's way, an array whose element 0 is unused, and their count</summary>
        protected static int ToE3(IEnumerable<int> ids, out object array)
        {
            var list = ids.ToList();
            array = new object[] { null }.Concat(list.Cast<object>()).ToArray();
            return list.Count;
        }

        protected IEnumerable<int> Related(string relation) => Item?.Link(relation).ToList() ?? new List<int>();

        #region Attributes

        public int GetAttributeCount() => Item == null ? 0 : Project.Attributes(Item).Count();

        public int GetAttributeIds(ref object ids, string attnam = null)
            => Item == null ? 0 : ToE3(Project.Attributes(Item, attnam).Select(a => a.Id), out ids);

        public string GetAttributeValue(string name) => Item == null ? "" : Project.GetAttributeValue(Item, name);

        public int SetAttributeValue(string name, string value) => Item == null ? 0 : Project.SetAttributeValue(Item, name, value);

        public int DeleteAttribute(string name) => Item == null ? 0 : Project.DeleteAttribute(Item, name);

        public int HasAttribute(string name) => Item != null && Project.Attributes(Item, name).Any() ? 1 : 0;

        #endregion
    }
}
