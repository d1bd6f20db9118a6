/*
 * Checks Form1 on start. It shows a login window and sets the open flag, and after that window is
 * closed the 登  陆 button builds a new one. Its list box shows the PLC400 row of PLC400_TypeTree in
 * column order. A server address that does not answer shows 连接不成功 in the login window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static WindowsFormsApplication1.Tests.StandIn;

namespace WindowsFormsApplication1.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensTheLoginWindowAndOpensANewOneAfterItIsClosed()
		{
			using (new StandIn())
			{
				var main = new Form1();
				main.Show();
				// form3 is private, so it is read through Get.
				var login = Get<Form3>(main, "form3");
				Assert.True(login.Visible);
				Assert.Equal("打开", AppConfig.注册窗口启动标志);

				Call(login, "button_退出_Click");
				// 退出 sets the flag to 关闭, which makes the next 显示登陆窗口 build a new Form3.
				Assert.Equal("关闭", AppConfig.注册窗口启动标志);

				Call(main, "button_登陆_Click");
				var again = Get<Form3>(main, "form3");
				Assert.NotSame(login, again);
				Assert.True(again.Visible);
				Assert.Equal("打开", AppConfig.注册窗口启动标志);
			}
		}

		[Fact]
		public void MainWindowListsTheModelTreeOfPlc400InOrder()
		{
			using (var db = new StandIn())
			{
				string insert = "insert into PLC400_TypeTree values (" + string.Join(",", Enumerable.Range(0, 31).Select(i => "@p" + i)) + ")";
				// A PLC300 row of other1 … other30 goes in first, so the test shows that only the
				// PLC400 row is listed.
				db.Sql(insert, new[] { "PLC300" }.Concat(Enumerable.Range(1, 30).Select(i => "other" + i)).ToArray());
				string[] tree = Enumerable.Range(1, 30).Select(i => "机型" + i).ToArray();
				db.Sql(insert, new[] { "PLC400" }.Concat(tree).ToArray());

				var main = new Form1();
				main.Show();

				Assert.Equal(tree, Get<ListBox>(main, "listBox_机型").Items.Cast<string>());
			}
		}

		[Fact]
		public void ModelTreeWithNoServerAtTheAddressShowsConnectionFailed()
		{
			using (new StandIn())
			{
				// A free port with no listener makes the tree read fail to connect.
				PointAt("127.0.0.1," + FreePort());
				var main = new Form1();
				main.Show();

				Assert.Equal("连接不成功", Get<Label>(Get<Form3>(main, "form3"), "label_运行状态").Text);
			}
		}
	}
}
