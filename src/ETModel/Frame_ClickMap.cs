/*
 * A clicked map point.
 */
namespace ETModel
{
    public class Frame_ClickMap
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }
}
