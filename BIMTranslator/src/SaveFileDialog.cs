using System.Windows.Forms;

namespace BIMTranslator
{
    /// <summary>
    /// The add-in's window for saving into a folder; it shows the folder it was given.
    /// </summary>
    public class SaveFileDialog : Form
    {
        public SaveFileDialog(string folder)
        {
            Text = "Save File";
            Controls.Add(new TextBox { Text = folder, ReadOnly = true, Dock = DockStyle.Top });
        }
    }
}
