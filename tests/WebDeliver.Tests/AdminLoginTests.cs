using System;
using Xunit;

namespace WebDeliver.Tests
{
    [Collection("site")]
    public class AdminLoginTests
    {
        readonly Site site;
        public AdminLoginTests(Site site) { this.site = site; }

        [Fact]
        public void CaptchaIsAGif()
        {
            byte[] gif = new Browser(site).Bytes("/AboutAdmin/CheckImage.aspx");
            Assert.Equal("GIF87a", System.Text.Encoding.ASCII.GetString(gif, 0, 6));
        }

        [Fact]
        public void LoginReachesMainBoardAndMenuListsChannels()
        {
            var browser = new Browser(site);
            browser.AdminLogin("示例管理员", "admin123");
            Assert.EndsWith("/AboutAdmin/mainboard.aspx", browser.Url.AbsolutePath);
            string menu = browser.Get("/AboutAdmin/menu.aspx");
            foreach (string channel in new[] { "管理员列表", "添加管理员", "操作员列表", "添加操作员", "修改密码" })
                Assert.Contains(">" + channel + "</a>", menu);
        }
    }
}
