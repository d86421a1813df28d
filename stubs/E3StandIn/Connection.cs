// Stands in for E3.series' connection object (e3Connection), the connections drawn on sheets, on the in-memory model.
using System;
using System.Linq;

namespace E3StandIn
{
    public class Connection : StandInObject, e3.e3Connection
    {
        public Connection(E3Model model) : base(model, ObjectKind.Connection)
        {
        }

        /// <summary>
        /// Draws a connection on the sheet through the points (E3 arrays x and y, from index 1): the connection and a net
        /// segment per pair of consecutive points; its id, 0 when the sheet does not exist or there are fewer than 2 points
        /// </summary>
        public int Create(int shti, int pnts, ref object x, ref object y, ref object PointTypArr)
        {
            var sheet = Project?.Find(shti, ObjectKind.Sheet);
            if (sheet == null || pnts < 2 || !(x is Array xs) || !(y is Array ys) || xs.Length <= pnts || ys.Length <= pnts)
            {
                return 0;
            }
            var points = Enumerable.Range(1, pnts).SelectMany(i => new[] { Convert.ToDouble(xs.GetValue(i)), Convert.ToDouble(ys.GetValue(i)) }).ToArray();
            var connection = Project.Add(ObjectKind.Connection).Set("SheetId", shti).Set("Points", points);
            for (var i = 1; i < pnts; i++)
            {
                var segment = Project.Add(ObjectKind.NetSegment).Set("SheetId", shti);
                connection.Link("NetSegments").Add(segment.Id);
                sheet.Link("NetSegments").Add(segment.Id);
            }
            return MoveTo(connection);
        }
    }
}
