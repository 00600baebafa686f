using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ImpulseVision
{
    public partial class FormAutorize : Form
    {
        public FormAutorize()
        {
            InitializeComponent();
        }

        #region Вход
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            if (TbxLogin.Text.Trim() == string.Empty || TbxPassword.Text == string.Empty)
            {
                MessageBox.Show("Укажите логин и пароль и повторите попытку!", "Ошибка авторизации!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!CheckAccount(TbxLogin.Text.Trim(), TbxPassword.Text))
            {
                MessageBox.Show("Неверный логин или пароль!", "Ошибка авторизации!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // FormMain показывает себя сама и при закрытии завершает программу.
            FormMain main = new FormMain();
            main.Show();
            Hide();
        }

        private bool CheckAccount(string login, string password)
        {
            using (SqlConnection SCon = new SqlConnection(Properties.Settings.Default.ImpulseVisionAppConnectionString))
            {
                SCon.Open();
                SqlCommand cmd = new SqlCommand("select ID from Accounts where Login = @login and Password = @password", SCon);
                cmd.Parameters.AddWithValue("@login", login);
                cmd.Parameters.AddWithValue("@password", password);
                return cmd.ExecuteScalar() != null;
            }
        }
        #endregion
    }
}
