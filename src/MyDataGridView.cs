/*
 * DataGridView with double buffering switched on in its constructor, which cuts flicker on
 * repaint.
 */
using System.Windows.Forms;

namespace TelneZo
{
    /// <summary>
    /// データグリッドビュー
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        public MyDataGridView() => DoubleBuffered = true;
    }
}
