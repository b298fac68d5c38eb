using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// リッチテキストボックス
    /// </summary>
    public class MyRichTextBox : RichTextBox
    {
    }
}
