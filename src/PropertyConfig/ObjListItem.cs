/*
 * Pairs a DrawObject with a name, and ToString returns that name for display.
 */
using BizDraw.Objects;

namespace BizDraw.PropertyConfig
{
    public class ObjListItem
    {
        public DrawObject obj;
        public string Name;
        public override string  ToString()
        {
            return Name.ToString ();
        }
    }
}
