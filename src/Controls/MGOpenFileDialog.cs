using System;
using System.Windows.Forms;

namespace BravaTec.Controls
{
    /// <summary>
    /// Hands on to Windows Forms' OpenFileDialog. Filter is a bare pattern such as "*.jpg".
    /// </summary>
    public class MGOpenFileDialog : IDisposable
    {
        readonly OpenFileDialog m_Dialog = new OpenFileDialog();
        string m_Filter;

        public string Filter
        {
            get { return m_Filter; }
            set { m_Filter = value; m_Dialog.Filter = value + "|" + value; }
        }

        public string FileName
        {
            get { return m_Dialog.FileName; }
        }

        public DialogResult ShowDialog()
        {
            return m_Dialog.ShowDialog();
        }

        public void Dispose()
        {
            m_Dialog.Dispose();
        }
    }
}
