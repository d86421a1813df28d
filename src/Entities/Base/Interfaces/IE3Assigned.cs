/*
 * Contract for reading and setting an object's location and assignment strings; the setters return
 * an int.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3Assigned
    {
        string Location { get; set; }
        string Assignment { get; set; }
        string GetLocation();
        string GetAssignment();
        int SetLocation(string location);
        int SetAssignment(string assignment);
    }
}
