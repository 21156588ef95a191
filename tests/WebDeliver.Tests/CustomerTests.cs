/*
 * Customer tests through the operator pages. They cover adding customers with automatic pinyin
 * spellings, listing same-name customers while typing, editing, and searching by name part and
 * type. Each test logs in as its own new operator and uses customer names no other test uses, so
 * the shared database does not disturb the results.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace WebDeliver.Tests
{
    [Collection("site")]
    public class CustomerTests
    {
        readonly Site site;
        public CustomerTests(Site site) { this.site = site; }

        internal static Browser Operator(Site site, string name)
        {
            // Creates the operator with password pw through OperatorTests, then returns its
            // logged-in browser.
            OperatorTests.Add(site, name, "pw");
            return OperatorTests.Login(site, name, "pw");
        }

        internal static string Field(string html, string id)
        {
            // Finds the input with that id first, then reads its value; a missing tag or value
            // gives an empty string.
            string tag = Regex.Match(html, "<input [^>]*id=\"" + id + "\"[^>]*>").Value;
            return Regex.Match(tag, "value=\"([^\"]*)\"").Groups[1].Value;
        }

        // Types a name on Deliver_Add.aspx (the box posts back on change), then saves the customer.
        internal static string Add(Browser browser, string name, string company, string address, string postcode, string qty, string type)
        {
            browser.Get("/WebApp/Deliver_Add.aspx");
            // Naming the text box in __EVENTTARGET makes the server treat the post as that box's
            // change event.
            browser.Post("DeliverDetail1$txtName", name, "__EVENTTARGET", "DeliverDetail1$txtName");
            browser.Post("DeliverDetail1$txtCompany", company, "__EVENTTARGET", "DeliverDetail1$txtCompany");
            // Keeps the page after the company change, which holds both spellings, to hand back to
            // the caller.
            string typed = browser.Html;
            // An empty __EVENTTARGET lets the save button's click run instead. 赠阅 picks rdbType2
            // and any other type picks rdbType1.
            browser.Post("__EVENTTARGET", "", "DeliverDetail1$txtAddress", address, "DeliverDetail1$txtPostcode", postcode, "DeliverDetail1$txtQty", qty,
                "DeliverDetail1$Type", type == "赠阅" ? "rdbType2" : "rdbType1", "DeliverDetail1$txtDate", "2026-12-01", "DeliverDetail1$btnOK", "保存");
            return typed;
        }

        static string Query(Browser browser, string name, string type)
        {
            browser.Get("/WebApp/Deliver_Query.aspx");
            // Posts only the name box and the type radio choice, for example rdbType0 for all
            // types.
            return browser.Post("txtName", name, "Type", type, "btnOK", "查询");
        }

        [Fact]
        public void AddCustomersWithSpelling()
        {
            var browser = Operator(site, "客户员甲");
            string typed = Add(browser, "张三A1", "北京市朝阳区发行投递管理中心", "朝阳路1号", "100001", "2", "订阅");
            // Han characters become initials while A and 1 pass through unchanged.
            Assert.Equal("ZSA1", Field(typed, "DeliverDetail1_txtSpellName"));
            // Expects the initials of only the first ten characters of the fourteen-character
            // company name.
            Assert.Equal("BJSCYQFXTD", Field(typed, "DeliverDetail1_txtSpellCompany"));
            // Saving lands on the query page.
            Assert.EndsWith("/WebApp/Deliver_Query.aspx", browser.Url.AbsolutePath);
            Add(browser, "李四", "", "海淀路2号", "100002", "3", "赠阅");
            // Spelling, type, quantity and the saving operator's name are checked directly in
            // tCustList.
            Assert.Equal("LS|赠阅|3|客户员甲", site.Sql("SELECT tSpellName, tType, iQty, tUser FROM tCustList WHERE tName='李四'"));
        }

        [Fact]
        public void TypingANameListsCustomersOfThatName()
        {
            var browser = Operator(site, "客户员乙");
            Add(browser, "王同名", "", "同名路1号", "100011", "1", "订阅");
            browser.Get("/WebApp/Deliver_Add.aspx");
            // The name-change postback alone should already list the existing customer's address.
            Assert.Contains("同名路1号", browser.Post("DeliverDetail1$txtName", "王同名", "__EVENTTARGET", "DeliverDetail1$txtName"));
        }

        [Fact]
        public void EditUpdatesTheCustomer()
        {
            var browser = Operator(site, "客户员丙");
            Add(browser, "赵修改", "", "旧地址", "100021", "1", "订阅");
            string id = site.Sql("SELECT tNo FROM tCustList WHERE tName='赵修改'");
            // The search result links to the edit page by tNo.
            Assert.Contains("Deliver_Edit.aspx?id=" + id, Query(browser, "赵修改", "rdbType0"));
            browser.Get("/WebApp/Deliver_Edit.aspx?id=" + id);
            Assert.Equal("旧地址", Field(browser.Html, "DeliverDetail1_txtAddress"));
            // Changes the address and switches the type to 赠阅.
            browser.Post("DeliverDetail1$txtAddress", "新地址", "DeliverDetail1$Type", "rdbType2", "DeliverDetail1$btnOK", "保存");
            // The rdbType2 filter must now find the customer.
            string found = Query(browser, "赵修改", "rdbType2");
            Assert.Contains("新地址", found);
            // A plain visit to the query page refills the name box with the last searched name.
            Assert.Equal("赵修改", Field(browser.Get("/WebApp/Deliver_Query.aspx"), "txtName"));
        }

        [Fact]
        public void QueryByNamePartTypeAndNoMatch()
        {
            var browser = Operator(site, "客户员丁");
            Add(browser, "钱查询订", "", "查询路1号", "100031", "1", "订阅");
            Add(browser, "钱查询赠", "", "查询路2号", "100032", "1", "赠阅");
            // 钱查询 is part of both names, so a search over all types shows both addresses.
            string all = Query(browser, "钱查询", "rdbType0");
            Assert.Contains("查询路1号", all);
            Assert.Contains("查询路2号", all);
            // Filtering on 赠阅 keeps only the second customer.
            string given = Query(browser, "钱查询", "rdbType2");
            Assert.DoesNotContain("查询路1号", given);
            Assert.Contains("查询路2号", given);
            // A name matching nobody lists neither address.
            Assert.DoesNotContain("查询路", Query(browser, "没有这个人", "rdbType0"));
        }
    }
}
