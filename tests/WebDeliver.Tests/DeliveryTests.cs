/*
 * Delivery tests for the range search, delivery-note creation, paging and the per-postcode summary
 * page. Customers are inserted directly into tCustList. Each test uses its own postcode block
 * (300…, 310…, 320…, 330…), so rows from other tests never fall inside its range.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebDeliver.Tests
{
    [Collection("site")]
    public class DeliveryTests
    {
        readonly Site site;
        public DeliveryTests(Site site) { this.site = site; }

        // Customers for a test of its own postcode range: name, address, postcode, quantity, type.
        void Customers(params string[] rows)
        {
            // Each row is five values, so the loop steps by five and joins one slice into a single
            // quoted VALUES list; no value may contain a quote.
            for (int i = 0; i < rows.Length; i += 5)
                site.Sql("INSERT INTO tCustList (tName, tAddress, tPostCode, iQty, tType) VALUES ('" + string.Join("','", rows, i, 5) + "')");
        }

        static string Gen(Browser browser, string from, string to, string type, string sort)
        {
            browser.Get("/WebApp/Deliver_Gen.aspx");
            // type and sort are radio button ids such as rdbType0 or rdbSort2.
            return browser.Post("txtPostcode1", from, "txtPostcode2", to, "Type", type, "Sort", sort, "btnOK", "查询");
        }

        [Fact]
        public void QueryByRangeTypeAndSortOrder()
        {
            // 丙 is 赠阅 and 丁 lies outside 300001–300003, so a 订阅 search over that range returns
            // only 甲 and 乙.
            Customers("乙", "A路", "300002", "1", "订阅", "甲", "B路", "300001", "1", "订阅", "丙", "C路", "300003", "1", "赠阅", "丁", "D路", "300009", "1", "订阅");
            var browser = CustomerTests.Operator(site, "发货员甲");
            string byName = Gen(browser, "300001", "300003", "rdbType1", "rdbSort1");
            // rdbSort1 orders by name, and 乙 sorts before 甲 by character code.
            Assert.True(byName.IndexOf(">乙<") < byName.IndexOf(">甲<"));
            Assert.DoesNotContain(">丙<", byName);
            Assert.DoesNotContain(">丁<", byName);
            // rdbSort2 orders by address: A路 (乙), B路 (甲), C路 (丙).
            string byAddress = Gen(browser, "300001", "300003", "rdbType0", "rdbSort2");
            Assert.True(byAddress.IndexOf(">甲<") > byAddress.IndexOf(">乙<"));
            Assert.True(byAddress.IndexOf(">丙<") > byAddress.IndexOf(">甲<"));
            // Three rows fall in range once the type filter is off.
            Assert.Contains("总记录数：<b>3</b>", byAddress);
        }

        [Fact]
        public void ConfirmMakesOneRecordForEachCheckedRow()
        {
            Customers("收一", "E路", "310001", "2", "订阅", "收二", "F路", "310002", "3", "订阅", "收三", "G路", "310003", "4", "订阅");
            var browser = CustomerTests.Operator(site, "发货员乙");
            string html = Gen(browser, "310001", "310003", "rdbType0", "rdbSort2");
            // Collects the names of the three row checkboxes.
            string[] boxes = Regex.Matches(html, "name=\"([^\"]*SelectCheckBox)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(3, boxes.Length);

            // Confirming with no row checked must fail.
            browser.Post("txtRemark", "十二月发货", "btnConfirm", "生成发货单");
            Assert.Contains("生成失败", browser.Html);
            browser.Post(boxes[0], "on", boxes[2], "on", "txtRemark", "", "btnConfirm", "生成发货单");
            // Checked rows with an empty remark must be refused without writing any record.
            Assert.Contains("alert('备注不能为空！')", browser.Html);
            Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM tDeList WHERE tUser='发货员乙'"));

            // Rows 0 and 2 are 收一 and 收三, the first and third by address.
            browser.Post(boxes[0], "on", boxes[2], "on", "txtRemark", "十二月发货", "btnConfirm", "生成发货单");
            Assert.Contains("生成成功", browser.Html);
            // One tDeList row per checked customer, read back sorted by address.
            Assert.Equal("收一|十二月发货\n收三|十二月发货", site.Sql("SELECT c.tName, d.tRemark FROM tDeList d JOIN tCustList c ON c.tNo=d.tNo WHERE d.tUser='发货员乙' ORDER BY c.tAddress"));
            string id = site.Sql("SELECT tNo FROM tCustList WHERE tName='收一'");
            // The edit page shows the customer's delivery records.
            Assert.Contains("十二月发货", browser.Get("/WebApp/Deliver_Edit.aspx?id=" + id));
        }

        [Fact]
        public void SecondPageOfALongList()
        {
            // Twelve customers, 长10 to 长21, with postcodes 320010 to 320021 and addresses that
            // sort in the same order.
            for (int i = 10; i < 22; i++) Customers("长" + i, "H路" + i, "3200" + i, "1", "订阅");
            var browser = CustomerTests.Operator(site, "发货员丙");
            string html = Gen(browser, "320000", "320099", "rdbType0", "rdbSort2");
            // Twelve rows over two pages means the first page stops before 长21.
            Assert.Contains("总页数：<b>2</b>", html);
            Assert.DoesNotContain(">长21<", html);
            // The page-2 pager link may be HTML-encoded or not. The two alternatives each capture
            // its event target, and the first group that matched is used.
            string pager = Regex.Match(html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">2<|__doPostBack\\('([^']*)',''\\)\">2<").Groups.Cast<Group>().Skip(1).First(g => g.Success).Value;
            html = browser.Post("__EVENTTARGET", pager);
            Assert.Contains(">长21<", html);
            // Page 2 must not repeat the first row.
            Assert.DoesNotContain(">长10<", html);
            Assert.Contains("当前页：<font color=\"red\"><b>2</b>", html);
        }

        [Fact]
        public void SummaryCountsAndTotalsByPostcode()
        {
            // At 330001 two customers hold quantities 2 and 5, and 330002 has one with 4. 330003
            // lies outside the searched range.
            Customers("汇一", "I路", "330001", "2", "订阅", "汇二", "J路", "330001", "5", "赠阅", "汇三", "K路", "330002", "4", "订阅", "汇四", "L路", "330003", "9", "订阅");
            var browser = CustomerTests.Operator(site, "汇总员");
            browser.Get("/WebApp/Deliver_Sum.aspx");
            string all = browser.Post("txtPostcode1", "330001", "txtPostcode2", "330002", "Type", "rdbType0", "btnOK", "查询");
            // 330001 shows count 2 and total 7.
            Assert.Matches("330001</td><td>2</td><td>7</td>", all);
            Assert.Matches("330002</td><td>1</td><td>4</td>", all);
            Assert.DoesNotContain("330003", all.Replace("value=\"330002\"", ""));
            // Only the type is posted, so the range is expected to carry over from the previous
            // search.
            string subscribed = browser.Post("Type", "rdbType1", "btnOK", "查询");
            // Only the 订阅 customer with quantity 2 is left at 330001.
            Assert.Matches("330001</td><td>1</td><td>2</td>", subscribed);
        }
    }
}
