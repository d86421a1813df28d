/*
 * Wraps a user menu item COM object that the application creates; the application is kept as
 * parent and the typed object is exposed.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Item of E3's user menu
    /// </summary>
    public class E3UserMenuItem : ComWrapper, IUserMenuItem
    {
        public E3UserMenuItem(E3Application application) : base(application, () => application.ComObject.CreateMenuItemObject())
        {
        }

        public e3.e3UserMenuItem ComObject => UntypedComObject as e3.e3UserMenuItem;
    }
}
