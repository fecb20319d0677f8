/*
 * Carries a code together with one input value, stored as a float, an int or a string depending on
 * the constructor used.
 */
using System;

namespace BizDraw.Controls
{
    public class InputData_digit
    {
        public UInt16 Tp_Code;
        public float fDate;
        public int nData;
        public string strInput;
        public InputData_digit(UInt16 code, float f)
        {
            Tp_Code = code;
            fDate = f;
        }
        public InputData_digit(UInt16 code, int n)
        {
            Tp_Code = code;
            nData = n;
        }
        public InputData_digit(UInt16 code, string n)
        {
            Tp_Code = code;
            strInput = n;
        }
        /// <summary>
        /// strInput starts as null, and concatenating null with a char gives a one-character
        /// string, so the result is just n.
        /// </summary>
        public InputData_digit(UInt16 code, char n)
        {
            Tp_Code = code;
            strInput += n;
        }
    }
}
