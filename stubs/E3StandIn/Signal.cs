// Stands in for E3.series' signal object (e3Signal), on the in-memory model.
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public class Signal : StandInObject, e3.e3Signal
    {
        public Signal(E3Model model) : base(model, ObjectKind.Signal)
        {
        }

        public string GetName() => Item?.Name ?? "";

        /// <summary>Renames the signal and its pins' signal name; 0 when another signal has that name</summary>
        public int SetName(string name)
        {
            if (Item == null || Project.OfKind(ObjectKind.Signal).Any(s => s.Name == name && s.Id != Item.Id))
            {
                return 0;
            }
            foreach (var pin in Pins().ToList())
            {
                pin.Set("SignalName", name);
            }
            Item.Name = name;
            return 1;
        }

        public int GetPinCount() => Item == null ? 0 : Pins().Count();
        public int GetPinIds(ref object ids) => Item == null ? 0 : ToE3(Pins().Select(p => p.Id), out ids);

        /// <summary>Moves to the signal of that name and returns its id; 0 (and no current object) when there is none</summary>
        public int Search(string name) => SetId(Project?.OfKind(ObjectKind.Signal).FirstOrDefault(s => s.Name == name)?.Id ?? 0);

        private IEnumerable<E3Object> Pins() => Project.OfKind(ObjectKind.Pin).Where(p => p.Get("SignalName", "") == Item.Name);
    }
}
