/*
 * Back-office tests driven through the administrator pages. They add administrators with chosen
 * channels, check the menu each one gets, delete administrators while keeping the last senior one,
 * change an administrator's own password, and add, edit and delete operators. Rows are created
 * under names unique to each test and read back with site.Sql. As the expected strings show,
 * site.Sql joins columns with | and rows with a newline. AddAdmin and AddOperator are internal so
 * other test classes can call them.
 */
using System;
using Xunit;

namespace WebDeliver.Tests
{
    [Collection("site")]
    public class BackOfficeTests
    {
        readonly Site site;
        public BackOfficeTests(Site site) { this.site = site; }

        /// <summary>
        /// Logs in as the seeded administrator, the one with nId 1 that the delete test keeps.
        /// </summary>
        Browser Admin()
        {
            var browser = new Browser(site);
            browser.AdminLogin("示例管理员", "admin123");
            return browser;
        }

        // Adds an administrator through admin_admin_add.aspx, ticking the channels with these codes.
        internal static string AddAdmin(Browser browser, string name, string password, string power, params string[] channels)
        {
            // Loads the form first so the channel checkbox names can be read from its HTML.
            browser.Get("/AboutAdmin/Admin/admin_admin_add.aspx");
            // Post takes alternating field names and values; count and word carry the name and
            // password.
            var fields = new System.Collections.Generic.List<string> { "count", name, "word", password, "email", "a@example.com", "power", power, "Button1", "添加" };
            foreach (string code in channels)
                fields.AddRange(new[] { System.Text.RegularExpressions.Regex.Match(browser.Html, "name=\"([^\"]+)\" value=\"" + code + "\"").Groups[1].Value, code });
            return browser.Post(fields.ToArray());
        }

        internal static string AddOperator(Browser browser, string name, string password, string valid)
        {
            browser.Get("/AboutAdmin/AdminUser/admin_User_add.aspx");
            // valid is posted as the rblIsValid choice; email, mobile and power 1 are fixed.
            return browser.Post("tUserName", name, "tPassword", password, "tUserEmail", "op@example.com", "tMobile", "13800000000", "nUserPower", "1", "rblIsValid", valid, "Button1", "添加");
        }

        [Fact]
        public void AdministratorListShowsPowerAndDeleteLinks()
        {
            string html = Admin().Get("/AboutAdmin/Admin/admin_admin.aspx");
            Assert.Contains("示例管理员", html);
            // The list must label the power of the seeded administrator.
            Assert.Contains("高级操作员", html);
            Assert.Contains("admin_admin_del.aspx?id=1", html);
        }

        [Fact]
        public void AddedAdministratorLogsInAndSeesOnlyItsChannels()
        {
            var browser = Admin();
            // Adds with channels A01 and A03; the second add, with the same name, must be refused.
            Assert.Contains("管理员添加成功", AddAdmin(browser, "普通管理员", "pw1", "0", "A01", "A03"));
            Assert.Contains("此用户名已经存在", AddAdmin(browser, "普通管理员", "pw1", "0"));
            var ordinary = new Browser(site);
            ordinary.AdminLogin("普通管理员", "pw1");
            string menu = ordinary.Get("/AboutAdmin/menu.aspx");
            // With only those channels, the menu shows the two list links but neither adding
            // administrators nor changing the password.
            Assert.Contains("管理员列表</a><br", menu);
            Assert.Contains("操作员列表</a><br", menu);
            Assert.DoesNotContain("添加管理员</a><br", menu);
            Assert.DoesNotContain("修改密码</a><br", menu);
        }

        [Fact]
        public void DeleteRefusesOnlyTheLastSeniorAdministrator()
        {
            var browser = Admin();
            AddAdmin(browser, "普通管理员二", "pw2", "0");
            // An ordinary administrator can be deleted.
            Assert.Contains("删除成功", browser.Get("/AboutAdmin/Admin/admin_admin_del.aspx?id=" + site.Sql("SELECT nId FROM Admin_Infor WHERE tAdminName='普通管理员二'")));
            AddAdmin(browser, "高级管理员二", "pw2", "2");
            string id = site.Sql("SELECT nId FROM Admin_Infor WHERE tAdminName='高级管理员二'");
            // A second senior administrator can be deleted while the seeded one remains.
            Assert.Contains("删除成功", browser.Get("/AboutAdmin/Admin/admin_admin_del.aspx?id=" + id));
            // nId 1 is now the only power-2 administrator, so its deletion must be refused and its
            // row kept.
            Assert.Contains("不能删除最后一个高级管理员", browser.Get("/AboutAdmin/Admin/admin_admin_del.aspx?id=1"));
            Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM Admin_Infor WHERE nId=1"));
        }

        [Fact]
        public void AdministratorWithoutTheListsCannotEditOrDelete()
        {
            var browser = Admin();
            AddOperator(browser, "操作员丙", "p", "1");
            // This administrator gets channel A05 alone.
            AddAdmin(browser, "无权管理员", "pw3", "0", "A05");
            AddAdmin(browser, "普通管理员三", "pw3", "0");
            string id = site.Sql("SELECT nId FROM tUser WHERE tUserName='操作员丙'");
            var other = new Browser(site);
            other.AdminLogin("无权管理员", "pw3");
            other.Get("/AboutAdmin/AdminUser/admin_User_edit.aspx?id=" + id);
            // Editing an operator without the list channel sends the administrator to logine.aspx.
            Assert.EndsWith("/AboutAdmin/logine.aspx", other.Url.AbsolutePath);
            other.Get("/AboutAdmin/AdminUser/admin_User_del.aspx?id=" + id);
            other.Get("/AboutAdmin/Admin/admin_admin_del.aspx?id=" + site.Sql("SELECT nId FROM Admin_Infor WHERE tAdminName='普通管理员三'"));
            // Both delete requests must have left their rows: 1|1 means one operator row and one
            // administrator row.
            Assert.Equal("1|1", site.Sql("SELECT (SELECT COUNT(*) FROM tUser WHERE nId=" + id + "), (SELECT COUNT(*) FROM Admin_Infor WHERE tAdminName='普通管理员三')"));
        }

        [Fact]
        public void ChangeOwnPassword()
        {
            AddAdmin(Admin(), "改密管理员", "old", "0", "A05");
            var browser = new Browser(site);
            browser.AdminLogin("改密管理员", "old");
            browser.Get("/AboutAdmin/Admin/admin_admin_passedit.aspx");
            // Each attempt fetches the page again, so every post starts from a freshly rendered
            // form.
            Assert.Contains("确认密码与新密码不同", browser.Post("wordo", "old", "wordn", "new", "wordnr", "other", "Button1", "修改"));
            browser.Get("/AboutAdmin/Admin/admin_admin_passedit.aspx");
            Assert.Contains("旧密码输入错误", browser.Post("wordo", "bad", "wordn", "new", "wordnr", "new", "Button1", "修改"));
            browser.Get("/AboutAdmin/Admin/admin_admin_passedit.aspx");
            Assert.Contains("密码修改成功", browser.Post("wordo", "old", "wordn", "new", "wordnr", "new", "Button1", "修改"));
            var again = new Browser(site);
            again.AdminLogin("改密管理员", "new");
            // The new password must work from a fresh browser.
            Assert.EndsWith("/AboutAdmin/mainboard.aspx", again.Url.AbsolutePath);
        }

        [Fact]
        public void OperatorsAreAddedListedEditedAndDeleted()
        {
            var browser = Admin();
            Assert.Contains("操作员添加成功", AddOperator(browser, "操作员甲", "p1", "1"));
            // A second operator with the same name must be refused.
            Assert.Contains("此操作员姓名已经存在", AddOperator(browser, "操作员甲", "p1", "1"));
            string id = site.Sql("SELECT nId FROM tUser WHERE tUserName='操作员甲'");
            string list = browser.Get("/AboutAdmin/AdminUser/admin_User.aspx");
            Assert.Contains("操作员甲", list);
            Assert.Contains("13800000000", list);
            // The list must show the new operator's mobile number and an edit link carrying its
            // nId.
            Assert.Contains("admin_User_edit.aspx?id=" + id, list);

            browser.Get("/AboutAdmin/AdminUser/admin_User_edit.aspx?id=" + id);
            Assert.Contains("op@example.com", browser.Html);
            // Only the password and mobile fields are given new values.
            Assert.Contains("操作员编辑成功", browser.Post("tPassword", "p2", "tMobile", "13900000000", "Button1", "保存"));
            Assert.Contains("13900000000", browser.Get("/AboutAdmin/AdminUser/admin_User.aspx"));

            Assert.Contains("删除成功", browser.Get("/AboutAdmin/AdminUser/admin_User_del.aspx?id=" + id));
            // After deletion the operator no longer appears in the list.
            Assert.DoesNotContain("操作员甲", browser.Get("/AboutAdmin/AdminUser/admin_User.aspx"));
        }

        [Fact]
        public void EditWithEmptyPasswordKeepsThePassword()
        {
            var browser = Admin();
            AddOperator(browser, "操作员乙", "keep", "1");
            string id = site.Sql("SELECT nId FROM tUser WHERE tUserName='操作员乙'");
            browser.Get("/AboutAdmin/AdminUser/admin_User_edit.aspx?id=" + id);
            Assert.Contains("操作员编辑成功", browser.Post("tPassword", "", "Button1", "保存"));
            // OperatorTests.Login ending on Deliver_Query.aspx shows that the old password still
            // works after a save with an empty one.
            Assert.EndsWith("/WebApp/Deliver_Query.aspx", OperatorTests.Login(site, "操作员乙", "keep").Url.AbsolutePath);
        }
    }
}
