namespace BizDraw.Controls
{
    /// <summary>
    /// A named workspace command; TDocumentSpace keeps a (never filled) table of them.
    /// </summary>
    public class Command
    {
    }
}
