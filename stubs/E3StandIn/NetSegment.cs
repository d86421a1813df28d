// Stands in for E3.series' net segment object (e3NetSegment), on the in-memory model.
namespace E3StandIn
{
    public class NetSegment : StandInObject, e3.e3NetSegment
    {
        public NetSegment(E3Model model) : base(model, ObjectKind.NetSegment)
        {
        }

        public int GetNetId() => Item?.Get("NetId", 0) ?? 0;
        public int GetNodeIds(ref object ids) => Item == null ? 0 : ToE3(Related("Nodes"), out ids);
    }
}
