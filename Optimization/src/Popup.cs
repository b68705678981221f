using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Optimization
{
    /// <summary>
    /// The note shown after an optimization is saved. Once "Visa inte igen" is ticked, the file
    /// nopop.txt is written and the note is not shown again.
    /// </summary>
    public class Popup : Form
    {
        private readonly string _noPopPath;
        private readonly CheckBox chkNoPop;

        public Popup(string noPopPath)
        {
            _noPopPath = noPopPath;
            Text = "Optimering";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 120);

            var lblNote = new Label { Text = "Optimeringen är sparad.", Location = new Point(12, 15), AutoSize = true };
            chkNoPop = new CheckBox { Text = "Visa inte igen", Location = new Point(12, 80), AutoSize = true };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 78) };
            Controls.AddRange(new Control[] { lblNote, chkNoPop, btnOk });
            AcceptButton = btnOk;
        }

        public new DialogResult ShowDialog()
        {
            if (File.Exists(_noPopPath))
                return DialogResult.None;
            DialogResult result = base.ShowDialog();
            if (chkNoPop.Checked)
                File.WriteAllText(_noPopPath, "");
            return result;
        }
    }
}
