// Stands in for E3.series' structure node object (e3StructureNode), on the in-memory model.
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public class StructureNode : StandInObject, e3.e3StructureNode
    {
        public StructureNode(E3Model model) : base(model, ObjectKind.StructureNode)
        {
        }

        public string GetName() => Item?.Name ?? "";

        public int SetName(string name)
        {
            if (Item == null)
            {
                return 0;
            }
            Item.Name = name;
            return 1;
        }

        public string GetTypeName() => Item?.Get("TypeName", "") ?? "";
        public int GetStructureNodeIds(ref object ids) => Item == null ? 0 : ToE3(Related("StructureNodes"), out ids);

        /// <summary>The devices of the node and of all the nodes below it</summary>
        public int GetAllDeviceIds(ref object ids) => Item == null ? 0 : ToE3(AllDevices(Item).Distinct(), out ids);

        /// <summary>1 when the node allows every kind asked for (sheets, devices: the flags that are 1), else 0</summary>
        public int IsObjectTypeAllowed(int sheets, int devices)
            => Item != null && (sheets != 1 || Item.Get("AllowSheets", false)) && (devices != 1 || Item.Get("AllowDevices", false)) ? 1 : 0;

        private IEnumerable<int> AllDevices(E3Object node)
            => node.Link("Devices").Concat(node.Link("StructureNodes").Select(id => Project.Find(id, ObjectKind.StructureNode))
                                                                      .Where(n => n != null).SelectMany(AllDevices));
    }
}
