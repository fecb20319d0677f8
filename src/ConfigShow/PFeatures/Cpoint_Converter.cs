/*
 * Shows a Cpoint as "x,y" and reads it back from that text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using BizDraw.ConfigInput;

namespace BizDraw.ConfigShow.PFeatures
{
    public class Cpoint_Converter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string input is handled here; other source types go to the base converter.
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null)
                return base.ConvertFrom(context, culture, value);
            string[] xy = s.Split(',');
            // Exactly one comma is required: "12,34" and " 12 , 34 " give (12,34), while "12" or
            // "1,2,3" throw FormatException carrying the text.
            if (xy.Length != 2)
                throw new FormatException(s);
            Cpoint p = new Cpoint();
            // Each part must fit 0-65535; "70000" throws OverflowException rather than wrapping.
            p.X = ushort.Parse(xy[0].Trim());
            p.Y = ushort.Parse(xy[1].Trim());
            return p;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Cpoint)
            {
                Cpoint p = (Cpoint)value;
                // The output has no spaces and reads back through ConvertFrom unchanged.
                return p.X + "," + p.Y;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
