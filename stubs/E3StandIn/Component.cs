// Stands in for E3.series' component object (e3Component), a component of the project, on the in-memory model.
namespace E3StandIn
{
    public class Component : StandInObject, e3.e3Component
    {
        public Component(E3Model model) : base(model, ObjectKind.Component)
        {
        }

        public string GetName() => Item?.Name ?? "";
        public string GetVersion() => Item?.Get("Version", "") ?? "";
        public string GetModelName() => Item?.Get("ModelName", "") ?? "";
    }
}
