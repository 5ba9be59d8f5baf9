/*
 * Shows a single checkbox that passes each change of its state to init.setstartup, and adds fade
 * effects for opening and closing.
 */
using System.Windows.Forms;

namespace seldetra
{
    public class Form1 : Form
    {
        public Form1()
        {
            CheckBox box = new CheckBox { Text = "Start ZENLELIX Synch with Windows", AutoSize = true };
            box.CheckedChanged += (x, y) => init.setstartup(box.Checked);
            Controls.Add(box);
            this.FadeOnStart();
            this.FadeOnClose();
        }
    }
}
