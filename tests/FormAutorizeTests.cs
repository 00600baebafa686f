/*
 * Checks the login form against the Accounts table. The test seeds a single account through
 * Ui.Sql, then tries an empty pair, a wrong password and the right one. It expects the first two
 * to give only warnings and the last to open one FormMain while hiding the login form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImpulseVision.Tests
{
    public class FormAutorizeTests
    {
        [Fact]
        public void RightPairOpensFormMainAndWrongOneWarns()
        {
            Ui.Sql("delete from Accounts");
            Ui.Sql("insert into Accounts (ID, Login, Password) values (@p0, @p1, @p2)", 1, "operator", "secret");
            Ui.Start();
            using (var form = new FormAutorize())
            {
                form.Show();
                var login = Ui.Get<EgoldsGoogleTextBox>(form, "TbxLogin");
                var password = Ui.Get<EgoldsGoogleTextBox>(form, "TbxPassword");
                var button = Ui.Get<Button>(form, "BtnLogin");

                // With both boxes still empty, this click gives the first warning; the wrong
                // password gives the second.
                button.PerformClick();
                login.Text = "operator";
                password.Text = "wrong";
                button.PerformClick();
                Assert.Equal(new[] { "Укажите логин и пароль и повторите попытку!", "Неверный логин или пароль!" }, Ui.TakeMessages());
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormMain);
                Assert.True(form.Visible);

                password.Text = "secret";
                button.PerformClick();
                // Single also fails if the login opened more than one FormMain.
                FormMain main = Application.OpenForms.OfType<FormMain>().Single();
                Assert.False(form.Visible);
                main.Dispose();
            }
        }
    }
}
