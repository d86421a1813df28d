// Stands in for E3.series: sets up the in-memory project for tests and the example: attributes, signals, nets, net segments, structure nodes, fields.
using System.Linq;

namespace E3StandIn
{
    public static class NetsSetup
    {
        /// <summary>Sets the owner's attribute (creating it) with that value and unit; the attribute</summary>
        public static E3Object AddAttribute(this E3Project project, E3Object owner, string name, string value, string unit = "")
            => project.Find(project.SetAttributeValue(owner, name, value)).Set("Unit", unit);

        /// <summary>A signal; its pins are those whose "SignalName" is its name</summary>
        public static E3Object AddSignal(this E3Project project, string name) => project.Add(ObjectKind.Signal, name);

        public static E3Object AddNet(this E3Project project, string name, bool transferSignal = false)
            => project.Add(ObjectKind.Net, name).Set("TransferSignal", transferSignal);

        /// <summary>A segment of the net on the sheet (null: none) connecting the nodes (pins)</summary>
        public static E3Object AddNetSegment(this E3Project project, E3Object net, E3Object sheet, params E3Object[] nodes)
        {
            var segment = project.Add(ObjectKind.NetSegment, "", net.Id).Set("NetId", net.Id).Set("SheetId", sheet?.Id ?? 0);
            segment.Link("Nodes").AddRange(nodes.Select(n => n.Id));
            net.Link("NetSegments").Add(segment.Id);
            sheet?.Link("NetSegments").Add(segment.Id);
            return segment;
        }

        /// <summary>A structure node below the parent (null: a root node)</summary>
        public static E3Object AddStructureNode(this E3Project project, E3Object parent, string name, string typeName,
                                                bool allowSheets, bool allowDevices)
        {
            var node = project.Add(ObjectKind.StructureNode, name, parent?.Id ?? 0)
                              .Set("TypeName", typeName).Set("AllowSheets", allowSheets).Set("AllowDevices", allowDevices);
            parent?.Link("StructureNodes").Add(node.Id);
            return node;
        }

        /// <summary>Puts the devices in the structure node; the node</summary>
        public static E3Object AddToStructureNode(this E3Project project, E3Object node, params E3Object[] devices)
        {
            node.Link("Devices").AddRange(devices.Select(d => d.Id));
            return node;
        }

        /// <summary>A field, not placed (place it with the field object's Place)</summary>
        public static E3Object AddField(this E3Project project, string name) => project.Add(ObjectKind.Field, name);
    }
}
