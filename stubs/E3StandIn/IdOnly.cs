// Stands in for E3.series' objects of which the library uses only the id (e3Board, e3Bundle, ...), on the in-memory model.
namespace E3StandIn
{
    public class Board : StandInObject, e3.e3Board { public Board(E3Model model) : base(model, ObjectKind.Board) { } }
    public class Bundle : StandInObject, e3.e3Bundle { public Bundle(E3Model model) : base(model, ObjectKind.Bundle) { } }
    public class ConnectLine : StandInObject, e3.e3ConnectLine { public ConnectLine(E3Model model) : base(model, ObjectKind.ConnectLine) { } }
    public class Dimension : StandInObject, e3.e3Dimension { public Dimension(E3Model model) : base(model, ObjectKind.Dimension) { } }
    public class ExternalDocument : StandInObject, e3.e3ExternalDocument { public ExternalDocument(E3Model model) : base(model, ObjectKind.ExternalDocument) { } }
    public class FunctionalPort : StandInObject, e3.e3FunctionalPort { public FunctionalPort(E3Model model) : base(model, ObjectKind.FunctionalPort) { } }
    public class FunctionalUnit : StandInObject, e3.e3FunctionalUnit { public FunctionalUnit(E3Model model) : base(model, ObjectKind.FunctionalUnit) { } }
    public class Group : StandInObject, e3.e3Group { public Group(E3Model model) : base(model, ObjectKind.Group) { } }
    public class Layer : StandInObject, e3.e3Layer { public Layer(E3Model model) : base(model, ObjectKind.Layer) { } }
    public class Module : StandInObject, e3.e3Module { public Module(E3Model model) : base(model, ObjectKind.Module) { } }
    public class ModulePort : StandInObject, e3.e3ModulePort { public ModulePort(E3Model model) : base(model, ObjectKind.ModulePort) { } }
    public class Option : StandInObject, e3.e3Option { public Option(E3Model model) : base(model, ObjectKind.Option) { } }
    public class Outline : StandInObject, e3.e3Outline { public Outline(E3Model model) : base(model, ObjectKind.Outline) { } }
    public class Slot : StandInObject, e3.e3Slot { public Slot(E3Model model) : base(model, ObjectKind.Slot) { } }
    public class Supply : StandInObject, e3.e3Supply { public Supply(E3Model model) : base(model, ObjectKind.Supply) { } }
    public class Testpoint : StandInObject, e3.e3Testpoint { public Testpoint(E3Model model) : base(model, ObjectKind.Testpoint) { } }
    public class Variant : StandInObject, e3.e3Variant { public Variant(E3Model model) : base(model, ObjectKind.Variant) { } }
}
