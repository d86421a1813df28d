/*
 * Wraps a connection COM object of an E3 job. Besides id handling, it builds a connection on a
 * sheet from a list of points by turning the points into object arrays for the COM Create call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    /// <summary>
    ///     Leitung
    /// </summary>
    public class E3Connection : ComWrapper, IConnection
    {
        public E3Connection(E3Job job) : base(job, () => job.ComObject.CreateConnectionObject())
        {
        }

        public new e3.e3Connection ComObject => UntypedComObject as e3.e3Connection;

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }

        public int SetId(string globalId)
        {
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            return Parent.GetGidOfId(Id);
        }
        
        public int Create(int sheetId, IList<PointStruct> points)
        {
            // Arrays get one extra slot: index 0 stays null and the points fill indexes 1 to
            // Count. For example, points (0,0) and (10,5) give xs = [null, 0, 10], ys = [null, 0,
            // 5] and a count of 2. An empty list gives one-element arrays and a count of 0.
            var pointsX = new object[points.Count + 1];
            for (var i = 0; i < points.Count; i++)
            {
                pointsX[i + 1] = points[i].X;
            }
            var pointsY = new object[points.Count + 1];
            for (var i = 0; i < points.Count; i++)
            {
                pointsY[i + 1] = points[i].Y;
            }

            // The COM method takes these arguments by ref as object, so the arrays are boxed into
            // object locals first.
            object xs = pointsX;
            object ys = pointsY;
            // Type.Missing fills the last by-ref argument, which is left unspecified.
            object missing = Type.Missing;
            return ComObject.Create(sheetId, points.Count, ref xs, ref ys, ref missing);
        }
    
    }
}
