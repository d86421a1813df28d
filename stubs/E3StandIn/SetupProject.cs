// Stands in for E3.series' project set up by hand: components, trees and selections for tests.
using System.Linq;

namespace E3StandIn
{
    public static class ProjectSetup
    {
        /// <summary>A component of the project</summary>
        public static E3Object AddComponent(this E3Project project, string name, string version = "", string modelName = "")
            => project.Add(ObjectKind.Component, name).Set("Version", version).Set("ModelName", modelName);

        /// <summary>A tree of the project window</summary>
        public static E3Object AddTree(this E3Project project, string name) => project.Add(ObjectKind.Tree, name);

        /// <summary>Selects the objects in the project's selection ("Devices", "Symbols", "Texts", "NetSegments", "TreeSheets", ...)</summary>
        public static void Select(this E3Project project, string selectionName, params E3Object[] items)
            => project.Selection(selectionName).AddRange(items.Select(i => i.Id));

        /// <summary>Selects the objects in the tree under the relation ("SelectedDevices", "SelectedSheets", ...); the tree</summary>
        public static E3Object SelectInTree(this E3Project project, E3Object tree, string relation, params E3Object[] items)
        {
            tree.Link(relation).AddRange(items.Select(i => i.Id));
            return tree;
        }
    }
}
