using System;
using System.Windows.Forms;

namespace GearsTrain
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // 起動のたびにパスワード画面を表示する。「試用する」(Yes)のみ本体に進む
            DialogResult result;
            using (FormPassword formPassword = new FormPassword())
            {
                result = formPassword.ShowDialog(this);
            }
            Properties.Settings.Default.Save();
            if (result != DialogResult.Yes)
            {
                Close();
            }
        }
    }
}
