/*
 * Checks FormMain's startup state, its users page and its settings page. Every test opens its own
 * form through Ui.OpenFormMain and disposes it afterwards. The users test first replaces the Users
 * table's rows through Ui.Sql, so the list it reads back is fixed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImpulseVision.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void OpensWithUsersPageToolbarAndStatus()
        {
            using (FormMain form = Ui.OpenFormMain())
            {
                Assert.Equal(0, Ui.Get<TabControl>(form, "TbPage").SelectedIndex);
                // Only labels and buttons are kept, so separators and the camera combo box do not
                // enter the comparison.
                var tools = Ui.Get<ToolStrip>(form, "ToolsMenu").Items.Cast<ToolStripItem>().Where(i => i is ToolStripLabel || i is ToolStripButton);
                Assert.Equal(new[] { "Камера:", "Добавить", "Редактировать", "Удалить", "Информация о посещениях" }, tools.Select(i => i.Text));
                Assert.Equal("Готов", Ui.Get<ToolStripStatusLabel>(form, "TslStatus").Text);
            }
        }

        [Fact]
        public void UsersPageListsPeopleAndMovesTheHighlight()
        {
            // The rows are deleted first, so only these three people are listed and their IDs
            // cannot clash with earlier rows.
            Ui.Sql("delete from Users");
            Ui.Sql("insert into Users (ID, Lastname, Firstname, Patronymic, PassportSeria, PassportNum) values (@p0, @p1, @p2, @p3, @p4, @p5)", 1, "Петров", "Пётр", "Петрович", "1234", "567890");
            Ui.Sql("insert into Users (ID, Lastname, Firstname, Patronymic, PassportSeria, PassportNum) values (@p0, @p1, @p2, @p3, @p4, @p5)", 2, "Иванова", "Анна", "Сергеевна", "4321", "098765");
            Ui.Sql("insert into Users (ID, Lastname, Firstname, Patronymic, PassportSeria, PassportNum) values (@p0, @p1, @p2, @p3, @p4, @p5)", 3, "Smith", "John", null, "1111", "222222");
            using (FormMain form = Ui.OpenFormMain())
            {
                UserItem[] items = Ui.Get<TableLayoutPanel>(form, "TableUsers").Controls.Cast<UserItem>().ToArray();
                // SQL Server's NULL rule: no Patronymic gives an empty name.
                Assert.Equal(new[] { "", "Иванова Анна Сергеевна", "Петров Пётр Петрович" }, items.Select(i => i.LblNameUser.Text).OrderBy(t => t));
                Color selected = ColorTranslator.FromHtml("#C3EB78");
                // The first item is highlighted as soon as the form opens.
                Assert.Equal(selected, items[0].BackColor);

                Ui.Click(items[1]);
                Assert.Equal(selected, items[1].BackColor);
                Assert.NotEqual(selected, items[0].BackColor);

                // A click on the name label inside an item moves the highlight just as a click on
                // the item itself does.
                Ui.Click(items[2].LblNameUser);
                Assert.Equal(selected, items[2].BackColor);
                Assert.NotEqual(selected, items[1].BackColor);
            }
        }

        [Fact]
        public void SettingsPageLeadsBackToUsersPage()
        {
            using (FormMain form = Ui.OpenFormMain())
            {
                var page = Ui.Get<TabControl>(form, "TbPage");
                var tools = Ui.Get<ToolStrip>(form, "ToolsMenu");
                Ui.Get<ToolStripMenuItem>(form, "STools").PerformClick();
                Assert.Equal(2, page.SelectedIndex);
                // While the settings page is shown, the toolbar is disabled, and going back to the
                // users page enables it again.
                Assert.False(tools.Enabled);

                var toggle = Ui.Get<EgoldsToggleSwitch>(form, "SwSavePositionForm");
                Ui.Click(toggle);
                Assert.True(toggle.Checked);

                Ui.Get<ToolStripMenuItem>(form, "SUsers").PerformClick();
                Assert.Equal(0, page.SelectedIndex);
                Assert.True(tools.Enabled);
            }
        }
    }
}
