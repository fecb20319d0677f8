/*
 * Names a drawing tool and its toolbox image; Order places it in the toolbox.
 */
using System;

namespace BizDraw.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ToolAtributeAttribute : Attribute
    {
        public ToolAtributeAttribute(string name, string image)
        {
            Name = name;
            Image = image;
        }

        public string Name { get; private set; }
        public string Image { get; private set; }
        public int Order { get; set; }
    }
}
