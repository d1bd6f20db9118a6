/*
 * Drives the registration window 注册FORM, reached through the login window's 注  册 button, and
 * checks what button保存_Click writes to PLC400_User. Logging in as pelvatec with 12345 registers
 * new users. A logged-in user edits their own profile, and the user name box is disabled. A broken
 * field rule writes its message into that field's label and saves nothing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static WindowsFormsApplication1.Tests.StandIn;

namespace WindowsFormsApplication1.Tests
{
	public class RegistrationTests
	{
		/// <summary>
		/// Columns follow the order Fill takes, without the confirmation and with 登陆次数 last.
		/// </summary>
		private const string User = "select 用户名, 密码, 公司, 姓名, 电话, QQ号码, 收件地址, 登陆次数 from PLC400_User where 用户名 = @p0";

		/// <summary>Logs in, then opens the registration window with the login window's 注  册 button.</summary>
		private static 注册FORM Open(string user, string password)
		{
			// Only the login window's 注  册 button opens the registration form; Single fails if
			// none or more than one is open.
			Call(LogIn(user, password), "button_注册_Click");
			return Application.OpenForms.OfType<注册FORM>().Single();
		}

		private static void Fill(注册FORM form, params string[] values)
		{
			// Order: user, password, confirmation, company, name, phone, QQ, address; values must
			// hold at least eight items or the indexing throws.
			string[] boxes = { "用户名textBox", "密码textBox", "确认密码textBox", "单位名称textBox", "姓名textBox", "手机号码textBox", "QQ号码textBox", "收货地址textBox" };
			for (int i = 0; i < boxes.Length; i++)
			{
				Get<TextBox>(form, boxes[i]).Text = values[i];
			}
		}

		[Fact]
		public void PublicAccountRegistersANewUser()
		{
			using (var db = new StandIn())
			{
				var form = Open("pelvatec", "12345");
				Fill(form, "li", "pw", "pw", "公司甲", "李四", "13800000000", "123456", "地址一");

				Assert.Equal(1, CallClosingMessageBoxes(form, "button保存_Click"));
				// The new user's login count starts at "1".
				Assert.Equal(new[] { "li", "pw", "公司甲", "李四", "13800000000", "123456", "地址一", "1" }, db.Sql(User, "li")[0]);
			}
		}

		[Fact]
		public void RegistrationThatTheServerFailsShowsTheErrorAndSavesNothing()
		{
			using (var db = new StandIn())
			{
				var form = Open("pelvatec", "12345");
				Fill(form, "li", "pw", "pw", "公司甲", "李四", "13800000000", "123456", "地址一");
				// The name check has already passed, so only the insert meets the free port with
				// no server behind it; one message box appears and no row is written.
				AppConfig.SQL_1_Address = "127.0.0.1," + FreePort();  // the server is gone after the name check

				Assert.Equal(1, CallClosingMessageBoxes(form, "button保存_Click"));
				Assert.Empty(db.Sql(User, "li"));
			}
		}

		[Fact]
		public void ExistingNameIsNotRegisteredAgain()
		{
			using (var db = new StandIn())
			{
				var form = Open("pelvatec", "12345");
				Fill(form, "pelvatec", "pw", "pw", "公司甲", "李四", "13800000000", "123456", "地址一");

				Call(form, "button保存_Click");

				Assert.Equal("用户名已存在", Get<Label>(form, "用户名label").Text);
				// Only the seeded pelvatec row remains, and its password is unchanged.
				Assert.Equal(new[] { "12345" }, db.Sql("select 密码 from PLC400_User").Single());
			}
		}

		[Fact]
		public void FieldRulesStopTheSave()
		{
			using (var db = new StandIn())
			{
				var form = Open("pelvatec", "12345");
				// Each case holds a label name, its expected text, then eight field values that
				// break exactly one rule: a confirmation that differs, a 10-digit phone, a 4-digit
				// QQ number, an empty address.
				string[][] cases =
				{
					new[] { "确认密码label", "两次输入密码不一致", "li", "pw", "pw2", "公司甲", "李四", "13800000000", "123456", "地址一" },
					new[] { "手机号码label", "请输入正确的手机号码", "li", "pw", "pw", "公司甲", "李四", "1380000000", "123456", "地址一" },
					new[] { "QQ号码label", "请输入正确的QQ号码", "li", "pw", "pw", "公司甲", "李四", "13800000000", "1234", "地址一" },
					new[] { "收货地址label", "请输入地址", "li", "pw", "pw", "公司甲", "李四", "13800000000", "123456", "" },
				};
				foreach (var c in cases)
				{
					// The same form is reused, and each Fill overwrites all eight boxes, so
					// earlier rounds leave nothing behind.
					Fill(form, c.Skip(2).ToArray());
					Call(form, "button保存_Click");
					Assert.Equal(c[1], Get<Label>(form, c[0]).Text);
				}
				// None of the four cases saved the user li.
				Assert.Empty(db.Sql(User, "li"));
			}
		}

		[Fact]
		public void UserSavesOwnProfile()
		{
			using (var db = new StandIn())
			{
				// Fourteen columns, with 登陆次数 seeded at "3".
				db.Sql("insert into PLC400_User values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
					"zhang", "pw1", "公司甲", "张三", "13800000000", "123456", "地址一", "1/1/2026", "1/1/2026", "3", "0", "NULL", "NULL", "0");
				// The login raises the count from 3 to 4, which is why the saved row shows "4".
				var form = Open("zhang", "pw1");
				Assert.False(Get<TextBox>(form, "用户名textBox").Enabled);
				// The confirmation must equal pw1 for the save to pass the password rule.
				Get<TextBox>(form, "确认密码textBox").Text = "pw1";
				Get<TextBox>(form, "单位名称textBox").Text = "公司乙";

				Assert.Equal(1, CallClosingMessageBoxes(form, "button保存_Click"));
				Assert.Equal(new[] { "zhang", "pw1", "公司乙", "张三", "13800000000", "123456", "地址一", "4" }, db.Sql(User, "zhang")[0]);
			}
		}
	}
}
