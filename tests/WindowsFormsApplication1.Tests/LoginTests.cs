/*
 * Tests the login window against a StandIn database. A right password hides the window, raises
 * 登陆次数 by one and stores today's date. A wrong password or an empty name is refused and leaves the
 * account unchanged. An unknown user is handed to a web check timer.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static WindowsFormsApplication1.Tests.StandIn;

namespace WindowsFormsApplication1.Tests
{
	public class LoginTests
	{
		/// <summary>
		/// Reads back the login counter and last-login date that a login is expected to update.
		/// </summary>
		private const string Account = "select 登陆次数, 最后登陆日期 from PLC400_User where 用户名 = @p0";

		[Fact]
		public void RightPasswordHidesTheWindowAndCountsTheLogin()
		{
			using (var db = new StandIn())
			{
				db.Sql("insert into PLC400_User (用户名, 密码, 登陆次数) values (@p0, @p1, @p2)", "zhang", "pw1", "4");

				var login = LogIn("zhang", "pw1");

				Assert.False(login.Visible);
				// The seeded count "4" becomes "5", and the date is compared in the short date
				// format "d".
				Assert.Equal(new[] { "5", DateTime.Now.ToString("d") }, db.Sql(Account, "zhang")[0]);
			}
		}

		[Fact]
		public void WrongPasswordOrEmptyUserNameIsRefused()
		{
			using (var db = new StandIn())
			{
				db.Sql("insert into PLC400_User (用户名, 密码, 登陆次数) values (@p0, @p1, @p2)", "zhang", "pw1", "4");

				var login = LogIn("zhang", "pw2");
				Assert.Equal("用户名或密码错误！", Get<Label>(login, "label_运行状态").Text);
				Assert.True(login.Visible);
				// The count stays at "4" and the date stays null, so no login was recorded.
				Assert.Equal(new[] { "4", null }, db.Sql(Account, "zhang")[0]);
				Assert.Equal(DBNull.Value, Get<DataGridView>(login, "dataGrid1").Rows[0].Cells[1].Value);  // the stored password stays on the server

				login = LogIn("", "pw1");
				Assert.Equal("* 请输入用户名", Get<Label>(login, "label_用户名").Text);
				// The lookup timer is never started, so an empty name never reaches the database.
				Assert.False(Get<Timer>(login, "VIP_判断用户名并读取登陆次数等信息").Enabled);
			}
		}

		[Fact]
		public void UnknownUserFallsBackToTheWebListsThatWaitForTheirPages()
		{
			using (new StandIn())
			{
				var login = LogIn("nobody", "pw1");
				var web = Get<Timer>(login, "VIP_网页判断用户名");
				// Ticks the lookup timer up to 11 times until it switches to the web timer; the
				// bound ends the loop if it never does.
				for (int i = 0; i < 11 && !web.Enabled; i++)
				{
					Call(login, "VIP_判断用户名并读取登陆次数等信息_Tick");
				}
				Assert.True(web.Enabled);

				Call(login, "VIP_网页判断用户名_Tick");  // Mono's WebBrowser loads no page: Document stays null
				// With no page loaded, the web timer keeps running and the login window stays
				// open.
				Assert.True(web.Enabled);
				Assert.True(login.Visible);
			}
		}
	}
}
