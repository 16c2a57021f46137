namespace BravoRo
{
    /// <summary>
    /// A list entry that shows a text and keeps a value beside it.
    /// </summary>
    public class ComboBoxItem
    {
        private string m_Text;
        private string m_Data;

        public ComboBoxItem(string text, string data)
        {
            m_Text = text;
            m_Data = data;
        }

        public string GetData()
        {
            return m_Data;
        }

        public override string ToString()
        {
            return m_Text;
        }
    }
}
