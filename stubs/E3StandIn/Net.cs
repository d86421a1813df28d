// Stands in for E3.series' net object (e3Net), on the in-memory model.
namespace E3StandIn
{
    public class Net : StandInObject, e3.e3Net
    {
        public Net(E3Model model) : base(model, ObjectKind.Net)
        {
        }

        public int GetNetSegmentIds(ref object ids) => Item == null ? 0 : ToE3(Related("NetSegments"), out ids);
        public int IsSignalTransferred() => Item?.Get("TransferSignal", false) == true ? 1 : 0;

        /// <summary>Sets whether the net transfers its signal; the old value</summary>
        public int SetTransferSignal(int value)
        {
            var old = IsSignalTransferred();
            Item?.Set("TransferSignal", value != 0);
            return old;
        }
    }
}
