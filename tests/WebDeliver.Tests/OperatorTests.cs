/*
 * Tests operator sign-in, rejection, password change and logout against the running site shared
 * through the "site" collection. Every test first adds its operators through the back office with
 * `Add`, under names no other test here uses, because the database lives as long as the shared
 * site. It then drives the pages with `Login` and `Browser` and checks where redirects end and
 * what the pages show.
 */
using System;
using Xunit;

namespace WebDeliver.Tests
{
    [Collection("site")]
    public class OperatorTests
    {
        readonly Site site;
        public OperatorTests(Site site) { this.site = site; }

        /// <summary>
        /// Each call makes a fresh browser with its own cookies, so the result carries that
        /// operator's session. The Get must come first, because Post sends the form of the last
        /// page read. `Url` ends where the redirects stop, which is what the tests check.
        /// </summary>
        internal static Browser Login(Site site, string name, string password)
        {
            var browser = new Browser(site);
            browser.Get("/WebApp/login.aspx");
            // Post leaves out submit inputs, so the button's name and value are passed here,
            // letting the page tell which button was clicked.
            browser.Post("UserLogin1$username", name, "UserLogin1$password", password, "UserLogin1$LoginHavier", "登录");
            return browser;
        }

        // Adds an operator through the back office, as an administrator does.
        internal static void Add(Site site, string name, string password, string valid = "1")
        {
            var admin = new Browser(site);
            admin.AdminLogin("示例管理员", "admin123");
            BackOfficeTests.AddOperator(admin, name, password, valid);
        }

        [Fact]
        public void LoginFromLoginPageAndHeader()
        {
            Add(site, "登录员", "pw");
            var browser = Login(site, "登录员", "pw");
            Assert.EndsWith("/WebApp/Deliver_Query.aspx", browser.Url.AbsolutePath);
            Assert.Contains("登录员</span>", browser.Get("/WebApp/index.aspx"));

            // A second browser with no session signs in through the login form in the index page
            // header, whose fields carry the indexhead1 prefix.
            var header = new Browser(site);
            header.Get("/WebApp/index.aspx");
            header.Post("indexhead1$username", "登录员", "indexhead1$password", "pw", "indexhead1$LoginHavier", "登录");
            Assert.EndsWith("/WebApp/Deliver_Query.aspx", header.Url.AbsolutePath);
            string home = header.Get("/WebApp/index.aspx");
            Assert.Contains("登录员</span>", home);
            // Once signed in, the header no longer shows its password field and links to
            // Deliver_Gen.aspx.
            Assert.DoesNotContain("indexhead1$password", home);
            Assert.Contains("Deliver_Gen.aspx", home);
        }

        [Fact]
        public void WrongPasswordAndInvalidOperatorLandOnLogine()
        {
            Add(site, "无效员", "pw", "0");
            // An invalid operator with the right password lands on the same logine.aspx page as a
            // wrong password does.
            Assert.EndsWith("/WebApp/logine.aspx", Login(site, "无效员", "pw").Url.AbsolutePath);
            Add(site, "有效员", "pw");
            Assert.EndsWith("/WebApp/logine.aspx", Login(site, "有效员", "bad").Url.AbsolutePath);
        }

        [Fact]
        public void OwnPassword()
        {
            Add(site, "改密员", "old");
            var browser = Login(site, "改密员", "old");
            // The page is read again before every post, since Post replays the form of the current
            // page and the previous post left the response page in it.
            browser.Get("/WebApp/user_PassUpdt.aspx");
            Assert.Contains("确认密码与新密码不同", browser.Post("userboard_PassUpdt1$wordo", "old", "userboard_PassUpdt1$wordn", "new", "userboard_PassUpdt1$wordnr", "x", "userboard_PassUpdt1$Button1", "修改"));
            browser.Get("/WebApp/user_PassUpdt.aspx");
            Assert.Contains("旧密码输入错误", browser.Post("userboard_PassUpdt1$wordo", "bad", "userboard_PassUpdt1$wordn", "new", "userboard_PassUpdt1$wordnr", "new", "userboard_PassUpdt1$Button1", "修改"));
            browser.Get("/WebApp/user_PassUpdt.aspx");
            Assert.Contains("密码修改成功", browser.Post("userboard_PassUpdt1$wordo", "old", "userboard_PassUpdt1$wordn", "new", "userboard_PassUpdt1$wordnr", "new", "userboard_PassUpdt1$Button1", "修改"));
            // Only the new password works after the change.
            Assert.EndsWith("/WebApp/Deliver_Query.aspx", Login(site, "改密员", "new").Url.AbsolutePath);
            Assert.EndsWith("/WebApp/logine.aspx", Login(site, "改密员", "old").Url.AbsolutePath);
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            Add(site, "退出员", "pw");
            var browser = Login(site, "退出员", "pw");
            browser.Get("/WebApp/logout.aspx");
            Assert.EndsWith("/WebApp/login.aspx", browser.Url.AbsolutePath);
            // After logout, a page that needs a session sends the same cookies back to login.aspx.
            browser.Get("/WebApp/user_PassUpdt.aspx");
            Assert.EndsWith("/WebApp/login.aspx", browser.Url.AbsolutePath);
        }
    }
}
