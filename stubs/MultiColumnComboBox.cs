// Stand-in for the MultiColumnComboBoxDemo control (not served): a plain ComboBox bound to a
// table; ColumnWidthCollection holds a width per column (0 hides it from the drop-down text).
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiColumnComboBoxDemo
{
    public class MultiColumnComboBox : ComboBox
    {
        private readonly List<int> m_ColumnWidths = new List<int>();

        public MultiColumnComboBox()
        {
            for (int i = 0; i < 16; i++)
                m_ColumnWidths.Add(-1);
        }

        public IList<int> ColumnWidthCollection
        {
            get { return m_ColumnWidths; }
        }
    }
}
