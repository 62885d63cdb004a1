using System;
using System.Configuration;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// Login: the ID picks the register masks; Admin needs the AdminPassword setting. On success
    /// the register map and monitor data are created and the main form runs until it closes.
    /// </summary>
    partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
            cbId.DataSource = Enum.GetValues(typeof(Define.LoginIds));
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Define.LoginIds id = (Define.LoginIds)cbId.SelectedItem;
            if (id == Define.LoginIds.Admin && (tbPassword.Text == string.Empty || tbPassword.Text != ConfigurationManager.AppSettings["AdminPassword"]))
            {
                MessageBox.Show(this, "Wrong password.", "Login");
                return;
            }

            Define.LoginId = id;
            DefineIc.RegControl = new RegisterController();
            DefineIc.MonData = new MonitorData();
            Hide();
            using (FormMain frm = new FormMain())
            {
                frm.ShowDialog();
            }
            Close();
        }
    }
}
