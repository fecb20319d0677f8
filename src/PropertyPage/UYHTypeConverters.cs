/*
 * Type converters of the display-variable properties shown in a property grid: plain values as
 * text, 16-bit values and addresses as hex, "x,y" positions, and small codes chosen from a list
 * whose entries read "<value> <meaning>".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace BizDraw.PropertyPage
{
    /// <summary>
    /// Converts a number to and from a drop-down entry "value meaning"; typed text only needs the
    /// leading number.
    /// </summary>
    public class UYHListConverter : TypeConverter
    {
        /// <summary>
        /// Every parsed value is converted to this type, and ConvertTo handles only values of
        /// exactly this type.
        /// </summary>
        private readonly Type valueType;
        /// <summary>
        /// When true the grid offers only the list entries; when false other typed numbers are
        /// accepted.
        /// </summary>
        private readonly bool exclusive;
        /// <summary>
        /// Each entry must begin with its number and no leading space, because ConvertTo matches
        /// the first token untrimmed.
        /// </summary>
        private readonly string[] items;

        public UYHListConverter(Type valueType, bool exclusive, params string[] items)
        {
            this.valueType = valueType;
            this.exclusive = exclusive;
            this.items = items;
        }

        /// <summary>
        /// Keeps the text before the first space, parses it as a long, then converts it to
        /// valueType: "64 25%" gives byte 64 and "-1 蓄电池" gives int -1. A non-number throws
        /// FormatException; 300 for a byte throws OverflowException.
        /// </summary>
        private object Parse(string s)
        {
            string head = s.Trim().Split(' ')[0];
            return Convert.ChangeType(long.Parse(head, CultureInfo.InvariantCulture), valueType, CultureInfo.InvariantCulture);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            // Any string goes through Parse, so typed text may be a full entry or just its number;
            // other values go to the base converter.
            return s != null ? Parse(s) : base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value of another type, for example a boxed int given to a byte converter, falls
            // through to the base converter.
            if (destinationType == typeof(string) && value != null && value.GetType() == valueType)
            {
                string n = Convert.ToString(value, CultureInfo.InvariantCulture);
                // Shows the first entry whose number text equals the value: byte 128 becomes "128
                // 50%", while a value with no entry, such as 200, is shown as "200".
                foreach (string item in items)
                {
                    if (item.Split(' ')[0] == n)
                        return item;
                }
                return n;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return exclusive;
        }

        /// <summary>
        /// The standard values are the parsed numbers, not the entry strings, and the grid shows
        /// each one through ConvertTo.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<object> values = new List<object>();
            foreach (string item in items)
                values.Add(Parse(item));
            return new StandardValuesCollection(values);
        }
    }

    /// <summary>True / False.</summary>
    public class UYHBoolTypeConverter : BooleanConverter
    {
    }

    /// <summary>1 mains power, -1 battery.</summary>
    public class UYHIntTypeConverter : UYHListConverter
    {
        public UYHIntTypeConverter()
            : base(typeof(int), false, "1 交直流电", "-1 蓄电池")
        {
        }
    }

    /// <summary>Plain byte as decimal text.</summary>
    public class UYHBYTETypeConverter : ByteConverter
    {
    }

    /// <summary>Plain byte as decimal text.</summary>
    public class UYHMove_ModeTypeConverter : ByteConverter
    {
    }

    /// <summary>
    /// A ushort as four hex digits; a string property (a VP address) is checked as hex and kept
    /// as four upper-case digits.
    /// </summary>
    public class UYHHEXTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null)
                return base.ConvertFrom(context, culture, value);
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                s = s.Substring(2);
            // After trimming and dropping a 0x or 0X prefix, the rest is read as hex: "0x1a" gives
            // 26. Empty text throws FormatException, and a value above FFFF, such as 10000, throws
            // OverflowException.
            ushort v = ushort.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // A string property, known only when the grid passes a descriptor, gets the value back
            // as four upper-case digits ("001A"); otherwise the ushort itself is returned.
            if (context != null && context.PropertyDescriptor != null && context.PropertyDescriptor.PropertyType == typeof(string))
                return v.ToString("X4");
            return v;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only ushort values are written as X4 text: 26 becomes "001A".
            if (destinationType == typeof(string) && value is ushort)
                return ((ushort)value).ToString("X4");
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Checks a position typed as "x,y" (two 16-bit numbers) and keeps it as "x,y".</summary>
    public class UYHPositionTypeConverter : StringConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null)
                return base.ConvertFrom(context, culture, value);
            // Exactly one comma is required: "1,2,3" and "12" throw FormatException.
            string[] xy = s.Split(',');
            if (xy.Length != 2)
                throw new FormatException(s);
            // Each part is trimmed and parsed as a ushort in the current culture, so " 007 , 8" is
            // stored as "7,8" and 70000 throws OverflowException.
            return ushort.Parse(xy[0].Trim()) + "," + ushort.Parse(xy[1].Trim());
        }
    }

    /// <summary>
    /// Byte background mode, exclusive: only 0, 1 or 2 can be chosen.
    /// </summary>
    public class UYHBackModeTypeConverter : UYHListConverter
    {
        public UYHBackModeTypeConverter()
            : base(typeof(byte), true, "0 覆盖背景图片", "1 背景图片叠加模式 1", "2 背景图片叠加模式 2")
        {
        }
    }

    /// <summary>Icon brightness, 255 = full.</summary>
    public class UYHICONLightTypeConverter : UYHListConverter
    {
        /// <summary>
        /// Not exclusive: any byte may be typed, and one without an entry, such as 200, shows as
        /// its bare number.
        /// </summary>
        public UYHICONLightTypeConverter()
            : base(typeof(byte), false, "0 0%", "64 25%", "128 50%", "191 75%", "255 100%")
        {
        }
    }

    /// <summary>Background brightness, 255 = full.</summary>
    public class UYHBackLightTypeConverter : UYHListConverter
    {
        public UYHBackLightTypeConverter()
            : base(typeof(byte), false, "0 0%", "64 25%", "128 50%", "191 75%", "255 100%")
        {
        }
    }

    /// <summary>Background filter strength 0..63.</summary>
    public class UYHFilter_SetTypeConverter : UYHListConverter
    {
        /// <summary>
        /// Exclusive list of the bytes 0 to 63; the entries carry no meaning text, so each one
        /// shows as its number.
        /// </summary>
        public UYHFilter_SetTypeConverter()
            : base(typeof(byte), true, Range(64))
        {
        }

        private static string[] Range(int n)
        {
            string[] s = new string[n];
            for (int i = 0; i < n; i++)
                s[i] = i.ToString();
            return s;
        }
    }

    public class UYH_ICON_Format : UYHListConverter
    {
        public UYH_ICON_Format()
            : base(typeof(byte), true, "0 ICON", "1 JPEG")
        {
        }
    }
}
