/*
 * Shows a password prompt whose buttons get their DialogResult in Load, so when it is shown
 * modally, Password closes it with OK and Trial with Yes. A non-empty entry is first copied into
 * the user settings property; an empty one leaves that value unchanged.
 */
using System;
using System.Windows.Forms;

namespace GearsTrain
{
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
            buttonPassword.DialogResult = DialogResult.OK;
            buttonTrial.DialogResult = DialogResult.Yes;
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            if (textBoxPassword.Text != "")
            {
                Properties.Settings.Default.prUserPassword = textBoxPassword.Text;
            }
        }

        private void buttonTrial_Click(object sender, EventArgs e)
        {
            // DialogResult.Yesで終了する
        }
    }
}
