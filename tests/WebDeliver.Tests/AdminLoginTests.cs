/*
 * End-to-end tests of administrator login against the running site. They cover successful sign-in
 * and menu contents, captcha rejection and single use, login behind a proxy, failed logins, pages
 * guarded against visitors without a login, and logout. Each test starts from a new Browser, so no
 * login carries over between tests.
 */
using System;
using Xunit;

namespace WebDeliver.Tests
{
    /// <summary>
    /// Shares the site fixture with the other site test classes, which xUnit then runs one at a
    /// time.
    /// </summary>
    [Collection("site")]
    public class AdminLoginTests
    {
        readonly Site site;
        public AdminLoginTests(Site site) { this.site = site; }

        [Fact]
        public void LoginReachesMainBoardAndMenuListsChannels()
        {
            var browser = new Browser(site);
            browser.AdminLogin("示例管理员", "admin123");
            // A successful login ends on mainboard.aspx.
            Assert.EndsWith("/AboutAdmin/mainboard.aspx", browser.Url.AbsolutePath);
            Assert.Contains("Admin/admin_admin.aspx", browser.Html);
            string menu = browser.Get("/AboutAdmin/menu.aspx");
            // Each channel name must appear in the menu as link text followed by a line break.
            foreach (string channel in new[] { "管理员列表", "添加管理员", "操作员列表", "添加操作员", "修改密码" })
                Assert.Contains(">" + channel + "</a><br", menu);
            // Login is expected to have stored a last-login address for administrator 1.
            Assert.NotEqual("", site.Sql("SELECT tLastLoginIp FROM Admin_Infor WHERE nId=1"));
        }

        [Fact]
        public void WrongCaptchaShowsMessage()
        {
            var browser = new Browser(site);
            browser.Get("/AboutAdmin/login.aspx");
            string code = browser.Captcha();
            // Sends a code that surely differs from the real one: 1111 when the captcha is 0000,
            // otherwise 0000.
            browser.Post("Login1$username", "示例管理员", "Login1$password", "admin123", "Login1$check", code == "0000" ? "1111" : "0000", "Login1$Button1", "登录");
            Assert.Contains("验证码输入错误", browser.Html);
        }

        [Fact]
        public void CaptchaServesOneAttempt()
        {
            var browser = new Browser(site);
            browser.Get("/AboutAdmin/login.aspx");
            string code = browser.Captcha();
            // This first attempt, with a wrong password, uses up the captcha.
            browser.Post("Login1$username", "示例管理员", "Login1$password", "wrong", "Login1$check", code, "Login1$Button1", "登录");
            browser.Post("Login1$username", "示例管理员", "Login1$password", "admin123", "Login1$check", code, "Login1$Button1", "登录");
            // Reusing the same code must fail as a captcha error even with the right password.
            Assert.Contains("验证码输入错误", browser.Html);
        }

        [Fact]
        public void LoginThroughAProxyWithoutForwardedFor()
        {
            var browser = new Browser(site);
            // A Via header with no X-Forwarded-For must not stop the login.
            browser.Headers.Add("Via", "1.1 proxy");
            browser.AdminLogin("示例管理员", "admin123");
            Assert.EndsWith("/AboutAdmin/mainboard.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public void WrongPasswordDoesNotLogIn()
        {
            var browser = new Browser(site);
            browser.AdminLogin("示例管理员", "wrong");
            // A wrong password leaves the browser on login.aspx.
            Assert.EndsWith("/AboutAdmin/login.aspx", browser.Url.AbsolutePath);
            browser.Get("/AboutAdmin/menu.aspx");
            // Protected pages send a visitor without a login to logine.aspx.
            Assert.EndsWith("/AboutAdmin/logine.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public void PagesWithoutLoginLandOnLogine()
        {
            var browser = new Browser(site);
            foreach (string page in new[] { "menu.aspx", "Admin/admin_admin.aspx", "Admin/admin_admin_add.aspx", "AdminUser/admin_User.aspx", "AdminUser/admin_User_edit.aspx?id=1", "Admin/admin_admin_passedit.aspx" })
            {
                browser.Get("/AboutAdmin/" + page);
                Assert.EndsWith("/AboutAdmin/logine.aspx", browser.Url.AbsolutePath);
                // logine.aspx is expected to link back to login.aspx.
                Assert.Contains("login.aspx", browser.Html);
            }
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            var browser = new Browser(site);
            browser.AdminLogin("示例管理员", "admin123");
            browser.Get("/AboutAdmin/logout.aspx");
            // Logout lands on login.aspx, and afterwards menu.aspx is guarded again.
            Assert.EndsWith("/AboutAdmin/login.aspx", browser.Url.AbsolutePath);
            browser.Get("/AboutAdmin/menu.aspx");
            Assert.EndsWith("/AboutAdmin/logine.aspx", browser.Url.AbsolutePath);
        }
    }
}
