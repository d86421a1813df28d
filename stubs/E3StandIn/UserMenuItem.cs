// Stands in for E3.series' user menu item object (e3UserMenuItem): items of E3's menus are not modelled, so it has no id.
namespace E3StandIn
{
    public class UserMenuItem : e3.e3UserMenuItem
    {
        public int GetId() => 0;
        public int SetId(int id) => 0;
    }
}
