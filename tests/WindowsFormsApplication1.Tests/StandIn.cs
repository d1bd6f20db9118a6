// Test helpers: the SQL Server stand-in of stubs/ on a free port with a new database file made
// from src/schema.sql, SQL against it, and reflection into the forms' private members.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1.Tests
{
	public sealed class StandIn : IDisposable
	{
		private readonly Process process;
		private readonly string database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		private readonly string address;

		public StandIn()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "stubs", "sqlserver_standin.py")))
			{
				root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
			}
			int port = FreePort();
			address = "127.0.0.1," + port;
			process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\" \"{3}\"",
				Path.Combine(root, "stubs", "sqlserver_standin.py"), port, database, Path.Combine(root, "src", "schema.sql")))
				{ UseShellExecute = false, RedirectStandardOutput = true });
			process.StandardOutput.ReadLine();  // the stand-in prints one line once it listens
			PointAt(address);
		}

		/// <summary>Points the program at an address, as Program.Main does with SQL_1_ADDRESS, before any window is open.</summary>
		public static void PointAt(string address)
		{
			AppConfig.SQL_1_AddressDefault = address;
			AppConfig.SQL_1_Address = address;
			AppConfig.注册窗口启动标志 = "";
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>Runs one statement with the values as @p0, @p1 …; returns the rows it reads, a null for each NULL.</summary>
		public List<string[]> Sql(string sql, params string[] values)
		{
			using (var connection = new SqlConnection("Data Source=" + address + ";Database=test;User ID=test;Password=test;Connect Timeout=2"))
			using (var command = new SqlCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
				{
					command.Parameters.AddWithValue("@p" + i, values[i]);
				}
				connection.Open();
				var rows = new List<string[]>();
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetString(i)).ToArray());
					}
				}
				return rows;
			}
		}

		public static T Get<T>(object form, string field)
		{
			return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>Runs a private event handler, such as a button's Click or a timer's Tick.</summary>
		public static void Call(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Runs a handler, closing each modal MessageBox that it shows; returns how many it closed.</summary>
		public static int CallClosingMessageBoxes(object form, string handler)
		{
			int closed = 0;
			using (var timer = new Timer { Interval = 200 })
			{
				timer.Tick += delegate
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					{
						box.Close();
						closed++;
					}
				};
				timer.Start();
				Call(form, handler);
			}
			return closed;
		}

		/// <summary>Logs in through a new login window as the program does: 登  陆, then the lookup and upload timers.</summary>
		public static Form3 LogIn(string user, string password)
		{
			var login = new Form3();
			login.Show();
			Get<TextBox>(login, "textBox_用户名").Text = user;
			Get<TextBox>(login, "textBox_密码").Text = password;
			Call(login, "button_确定_Click");
			if (Get<Timer>(login, "VIP_判断用户名并读取登陆次数等信息").Enabled)
			{
				Call(login, "VIP_判断用户名并读取登陆次数等信息_Tick");
			}
			if (Get<Timer>(login, "VIP_上传登次数及日期下载次数等信息").Enabled)
			{
				Call(login, "VIP_上传登次数及日期下载次数等信息_Tick");
			}
			return login;
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				form.Dispose();
			}
			process.Kill();
			process.WaitForExit();
			File.Delete(database);
		}
	}
}
