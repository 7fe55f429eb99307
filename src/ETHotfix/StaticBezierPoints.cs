/*
 * Plain data for a numbered flight path: an id plus an ordered list of points, each holding x, y
 * and an angle.
 */
using System.Collections.Generic;
namespace ETHotfix
{
    public class BezierPoints
    {
        public int id;
        public List<Point> points;
    }

    public class Point
    {
        public double x;
        public double y;
        public double angle;
    }

    
    

}
