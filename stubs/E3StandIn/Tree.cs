// Stands in for E3.series' tree object (e3Tree), a tree of the project window, on the in-memory model.
namespace E3StandIn
{
    /// <summary>A tree: what is selected in it, from its Links "SelectedDevices", "SelectedSheets", ...</summary>
    public class Tree : StandInObject, e3.e3Tree
    {
        public Tree(E3Model model) : base(model, ObjectKind.Tree)
        {
        }

        public int GetSelectedDeviceIds(ref object ids) => Selected("SelectedDevices", ref ids);
        public int GetSelectedAllDeviceIds(ref object ids) => Selected("SelectedAllDevices", ref ids);
        public int GetSelectedAllDeviceIdsByFolder(ref object ids) => Selected("SelectedAllDevicesByFolder", ref ids);
        public int GetSelectedCableIds(ref object ids) => Selected("SelectedCables", ref ids);
        public int GetSelectedSheetIds(ref object ids) => Selected("SelectedSheets", ref ids);
        public int GetSelectedSheetIdsByFolder(ref object ids) => Selected("SelectedSheetsByFolder", ref ids);
        public int GetSelectedTerminalIds(ref object ids) => Selected("SelectedTerminals", ref ids);

        private int Selected(string relation, ref object ids) => Item == null ? 0 : ToE3(Related(relation), out ids);
    }
}
