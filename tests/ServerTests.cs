/*
 * These tests cover the registration checks, which run before any server call. They also check
 * that closing the form resets the program's own tables in dat.dll without touching an opened
 * template. Finally they read a handmade IP-location file through each of its record layouts.
 * MakeIpFile builds that file byte by byte, and the theory points the form's private ipfilePath at
 * it through reflection before calling GetIPLocation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;
using Xunit;

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// Close, the registration panel behind the refusing server, the IP location.
    /// </summary>
    public class ServerTests : FormTests
    {

        [Fact]
        public void RegistrationPanelChecksNameCompanyAddressThenTheServerRefuses()
        {
            string[] fields = { "tbName", "tbCompany", "tbAdr", "tbPhone" };
            string[] expected = { "请输入姓名!", "请输入公司!", "请输入公司地址", "验证码不正确，请输入正确验证码或重新验证!" };
            // Each round clicks register with the fields filled so far, so the message names the
            // first empty field. Once all four are filled, the server's refusal about the
            // verification code appears.
            for (int i = 0; i < fields.Length; i++)
            {
                Harness.Run(() => Harness.Click(form, "btZhuCe_Click"));
                Assert.Equal(new[] { expected[i] }, Harness.Messages);
                Harness.Get<TextBox>(form, fields[i]).Text = "x";
            }
            // Because registration failed, the menu stays disabled.
            Assert.False(Harness.Get<MenuStrip>(form, "menuStrip").Enabled);
        }

        [Fact]
        public void CloseResetsTheProgramsTablesButNeverAnOpenedTemplate()
        {
            string file = TemplateTests.MakeTemplate("tsp_close.dat", "/nowhere.xls",
                "insert into Target values('Text1','Text',0,0,9,9,'A',9,'品名',1,1)");
            // The template's Excel path does not exist, so opening runs under Harness.Run, which
            // answers any dialog that opening raises.
            Harness.Run(() => Harness.Call(form, "OpenModFile", file));
            // These changes touch only dat.dll.
            PubFun.Query("Data Source=dat.dll", "update DataType set DataType=3");
            PubFun.Query("Data Source=dat.dll", "insert into Target(TarName) values('Old')");
            form.Close();
            // After closing, the template file still has its one Target row and DataType 3, while
            // dat.dll has no Target rows and DataType 0. The counts come back as 64-bit integers,
            // hence the L suffixes.
            Assert.Equal(1L, PubFun.Query("Data Source=" + file, "select count(*) from Target").Rows[0][0]);
            Assert.Equal(3L, PubFun.Query("Data Source=" + file, "select DataType from DataType").Rows[0][0]);
            Assert.Equal(0L, PubFun.Query("Data Source=dat.dll", "select count(*) from Target").Rows[0][0]);
            Assert.Equal(0L, PubFun.Query("Data Source=dat.dll", "select DataType from DataType").Rows[0][0]);
        }

        /// <summary>
        /// A small adrip.dat in the QQWry layout: 1.0.0.0-1.0.0.255 stored plainly, 2.0.0.0-2.0.0.255
        /// by redirect mode 1, 3.0.0.0-3.0.0.255 by mode 2 with its area redirected too.
        /// </summary>
        private static string MakeIpFile()
        {
            Encoding gbk = Encoding.GetEncoding("GBK");
            // The first 8 bytes are left zero and filled later with the offsets of the first and
            // last index entries.
            List<byte> b = new List<byte>(new byte[8]);
            // put writes the low n bytes of v in little-endian order. str writes GBK bytes
            // followed by a zero terminator.
            Action<long, int> put = (v, n) => { for (int i = 0; i < n; i++) b.Add((byte)(v >> (8 * i))); };
            Action<string> str = s => { b.AddRange(gbk.GetBytes(s)); b.Add(0); };
            // A country and area pair stored back to back, which is what a mode 1 redirect points
            // at.
            int shared = b.Count;
            str("美国");
            str("加州");
            // A country and an area stored apart, so that mode 2 can point at each one separately.
            int country = b.Count;
            str("日本");
            int area = b.Count;
            str("东京");
            int r1 = b.Count;
            // Every record starts with the 4-byte end address of its range, followed here by the
            // two strings in plain form.
            put(0x010000FF, 4); str("中国"); str("北京");
            int r2 = b.Count;
            // Mode byte 1 and a 3-byte offset replace both strings.
            put(0x020000FF, 4); b.Add(1); put(shared, 3);
            int r3 = b.Count;
            // Mode byte 2 and an offset replace the country. The area that follows is redirected
            // the same way.
            put(0x030000FF, 4); b.Add(2); put(country, 3); b.Add(2); put(area, 3);
            int first = b.Count;
            // Each index entry is 7 bytes, a 4-byte start address and a 3-byte record offset,
            // sorted by address. The third entry therefore begins at first + 14.
            put(0x01000000, 4); put(r1, 3);
            put(0x02000000, 4); put(r2, 3);
            put(0x03000000, 4); put(r3, 3);
            byte[] data = b.ToArray();
            BitConverter.GetBytes(first).CopyTo(data, 0);
            BitConverter.GetBytes(first + 14).CopyTo(data, 4);
            string file = Path.Combine(Path.GetTempPath(), "tsp_adrip.dat");
            File.WriteAllBytes(file, data);
            return file;
        }

        [Theory]
        [InlineData("1.0.0.7", "中国", "北京")]
        [InlineData("2.0.0.200", "美国", "加州")]
        [InlineData("3.0.0.0", "日本", "东京")]
        [InlineData("9.9.9.9", "", "")]
        public void IpLocationReadsEachRedirectMode(string ip, string country, string area)
        {
            // Points the form's private ipfilePath at the freshly built file.
            typeof(TemplateSetting).GetField("ipfilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, MakeIpFile());
            IPLocation location = (IPLocation)Harness.Call(form, "GetIPLocation", ip);
            Assert.Equal(country, location.country);
            Assert.Equal(area, location.area);
        }
    }
}
