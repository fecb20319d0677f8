/*
 * The base form of the batch-settings dialogs (cfg_AsciiInput, cfg_DisText, cfg_ICOBit,
 * cfg_Varinput): a plain form; each dialog lays itself out.
 */
using System.Windows.Forms;

namespace BizDraw.PropertyConfig
{
    public class MyNewForm : Form
    {
    }
}
