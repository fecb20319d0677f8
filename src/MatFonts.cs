/*
 * A dot-matrix font file of the project (*.hzk, *.dzk in the output folder), known to the screen
 * by the number its file name starts with.
 */
namespace BizDraw
{
    public class MatFonts
    {
        public MatFonts(byte id, string fileName)
        {
            ID = id;
            FileName = fileName;
        }

        public byte ID { get; private set; }
        public string FileName { get; private set; }

        public override string ToString()
        {
            return FileName;
        }
    }
}
