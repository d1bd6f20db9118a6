/*
 * A login dialog that checks a typed name and password against a SQL Server user table, and falls
 * back to two text pages loaded into hidden web browsers when the database gives no answer. The
 * login button enables a 500 ms lookup timer that copies the matching row into AppConfig fields,
 * stops itself and starts the upload timer, which writes back an incremented login count and the
 * date. After more than 10 empty reads or SQL failures, the lookup hands over to the web-page
 * timer instead. All results pass through AppConfig statics and the hidden dataGrid1, and success
 * is signalled only by hiding the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Timers ;
using System.Windows.Forms ;


using Microsoft.Win32 ;

using System.Net.Sockets;


namespace WindowsFormsApplication1
{
	public class Form3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label_密码;
		private System.Windows.Forms.Label label_用户名;
		private System.Windows.Forms.Button button_退出;
		private System.Windows.Forms.Button button_确定;
		private System.Windows.Forms.TextBox textBox_密码;
		private System.Windows.Forms.TextBox textBox_用户名;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Hidden grid used as a buffer: each query's DataTable is bound here and the values are
		/// then read back by row 0 and cell index.
		/// </summary>
		private System.Windows.Forms.DataGridView dataGrid1  ;
		/// <summary>
		/// Hidden browser whose loaded page body text is parsed as a space-separated list of user
		/// names; webBrowser2 holds the matching password list.
		/// </summary>
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Label label_运行状态;
		private System.Windows.Forms.Timer VIP_上传登次数及日期下载次数等信息;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button_注册;
		private System.Windows.Forms.Timer VIP_判断用户名并读取登陆次数等信息;
		private System.Windows.Forms.Timer VIP_网页判断用户名;
		private System.Windows.Forms.WebBrowser webBrowser2;
		//------------------------------------------------------------------


		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		//******************************************************************
		public Form3()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose passes true; the container owns the three timers, so
			// disposing it stops them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
			this.label5 = new System.Windows.Forms.Label();
			this.label_密码 = new System.Windows.Forms.Label();
			this.label_用户名 = new System.Windows.Forms.Label();
			this.button_退出 = new System.Windows.Forms.Button();
			this.button_确定 = new System.Windows.Forms.Button();
			this.textBox_密码 = new System.Windows.Forms.TextBox();
			this.textBox_用户名 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGrid1 = new System.Windows.Forms.DataGridView();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.label_运行状态 = new System.Windows.Forms.Label();
			this.VIP_上传登次数及日期下载次数等信息 = new System.Windows.Forms.Timer(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.button_注册 = new System.Windows.Forms.Button();
			this.VIP_判断用户名并读取登陆次数等信息 = new System.Windows.Forms.Timer(this.components);
			this.VIP_网页判断用户名 = new System.Windows.Forms.Timer(this.components);
			this.webBrowser2 = new System.Windows.Forms.WebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.ForeColor = System.Drawing.Color.MediumSeaGreen;
			this.label5.Location = new System.Drawing.Point(164, 49);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(180, 19);
			this.label5.TabIndex = 17;
			this.label5.Text = "百博PLC-400在线编程系统";
			this.label5.Click += new System.EventHandler(this.label5_Click);
			// 
			// label_密码
			// 
			this.label_密码.AutoSize = true;
			this.label_密码.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_密码.ForeColor = System.Drawing.Color.Red;
			this.label_密码.Location = new System.Drawing.Point(302, 139);
			this.label_密码.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_密码.Name = "label_密码";
			this.label_密码.Size = new System.Drawing.Size(65, 17);
			this.label_密码.TabIndex = 16;
			this.label_密码.Text = "label_密码";
			// 
			// label_用户名
			// 
			this.label_用户名.AutoSize = true;
			this.label_用户名.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_用户名.ForeColor = System.Drawing.Color.Red;
			this.label_用户名.Location = new System.Drawing.Point(302, 100);
			this.label_用户名.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_用户名.Name = "label_用户名";
			this.label_用户名.Size = new System.Drawing.Size(77, 17);
			this.label_用户名.TabIndex = 15;
			this.label_用户名.Text = "label_用户名";
			// 
			// button_退出
			// 
			this.button_退出.Location = new System.Drawing.Point(299, 185);
			this.button_退出.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.button_退出.Name = "button_退出";
			this.button_退出.Size = new System.Drawing.Size(75, 32);
			this.button_退出.TabIndex = 14;
			this.button_退出.Text = "退  出";
			this.button_退出.UseVisualStyleBackColor = true;
			this.button_退出.Click += new System.EventHandler(this.button_退出_Click);
			// 
			// button_确定
			// 
			this.button_确定.BackColor = System.Drawing.Color.LimeGreen;
			this.button_确定.Location = new System.Drawing.Point(80, 185);
			this.button_确定.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.button_确定.Name = "button_确定";
			this.button_确定.Size = new System.Drawing.Size(75, 32);
			this.button_确定.TabIndex = 13;
			this.button_确定.Text = "登  陆";
			this.button_确定.UseVisualStyleBackColor = false;
			this.button_确定.Click += new System.EventHandler(this.button_确定_Click);
			// 
			// textBox_密码
			// 
			this.textBox_密码.Location = new System.Drawing.Point(154, 131);
			this.textBox_密码.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.textBox_密码.Name = "textBox_密码";
			this.textBox_密码.PasswordChar = '*';
			this.textBox_密码.Size = new System.Drawing.Size(135, 21);
			this.textBox_密码.TabIndex = 12;
			// 
			// textBox_用户名
			// 
			this.textBox_用户名.Location = new System.Drawing.Point(154, 92);
			this.textBox_用户名.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.textBox_用户名.Name = "textBox_用户名";
			this.textBox_用户名.Size = new System.Drawing.Size(135, 21);
			this.textBox_用户名.TabIndex = 11;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(99, 135);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 17);
			this.label2.TabIndex = 10;
			this.label2.Text = "密码：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(99, 95);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 17);
			this.label1.TabIndex = 9;
			this.label1.Text = "用户名：";
			// 
			// dataGrid1
			// 
			this.dataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid1.Location = new System.Drawing.Point(9, 23);
			this.dataGrid1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.RowTemplate.Height = 27;
			this.dataGrid1.Size = new System.Drawing.Size(34, 39);
			this.dataGrid1.TabIndex = 18;
			this.dataGrid1.Visible = false;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Location = new System.Drawing.Point(15, 95);
			this.webBrowser1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(15, 16);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(46, 49);
			this.webBrowser1.TabIndex = 19;
			this.webBrowser1.Visible = false;
			// 
			// label_运行状态
			// 
			this.label_运行状态.AutoSize = true;
			this.label_运行状态.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_运行状态.Location = new System.Drawing.Point(155, 69);
			this.label_运行状态.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_运行状态.Name = "label_运行状态";
			this.label_运行状态.Size = new System.Drawing.Size(164, 17);
			this.label_运行状态.TabIndex = 20;
			this.label_运行状态.Text = "注册用户才能在线编程及下载";
			// 
			// VIP_上传登次数及日期下载次数等信息
			// 
			this.VIP_上传登次数及日期下载次数等信息.Interval = 1000;
			this.VIP_上传登次数及日期下载次数等信息.Tick += new System.EventHandler(this.VIP_上传登次数及日期下载次数等信息_Tick);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.MediumSeaGreen;
			this.label3.Location = new System.Drawing.Point(110, 17);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(221, 26);
			this.label3.TabIndex = 22;
			this.label3.Text = "百博热水工控仪表客户端";
			// 
			// button_注册
			// 
			this.button_注册.BackColor = System.Drawing.Color.Yellow;
			this.button_注册.Location = new System.Drawing.Point(190, 185);
			this.button_注册.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.button_注册.Name = "button_注册";
			this.button_注册.Size = new System.Drawing.Size(75, 32);
			this.button_注册.TabIndex = 23;
			this.button_注册.Text = "注  册";
			this.button_注册.UseVisualStyleBackColor = false;
			this.button_注册.Click += new System.EventHandler(this.button_注册_Click);
			// 
			// VIP_判断用户名并读取登陆次数等信息
			// 
			this.VIP_判断用户名并读取登陆次数等信息.Interval = 500;
			this.VIP_判断用户名并读取登陆次数等信息.Tick += new System.EventHandler(this.VIP_判断用户名并读取登陆次数等信息_Tick);
			// 
			// VIP_网页判断用户名
			// 
			this.VIP_网页判断用户名.Interval = 500;
			this.VIP_网页判断用户名.Tick += new System.EventHandler(this.VIP_网页判断用户名_Tick);
			// 
			// webBrowser2
			// 
			this.webBrowser2.Location = new System.Drawing.Point(15, 158);
			this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser2.Name = "webBrowser2";
			this.webBrowser2.Size = new System.Drawing.Size(46, 59);
			this.webBrowser2.TabIndex = 24;
			this.webBrowser2.Visible = false;
			// 
			// Form3
			// 
			this.AcceptButton = this.button_确定;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 248);
			this.Controls.Add(this.webBrowser2);
			this.Controls.Add(this.button_注册);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_运行状态);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label_密码);
			this.Controls.Add(this.label_用户名);
			this.Controls.Add(this.button_退出);
			this.Controls.Add(this.button_确定);
			this.Controls.Add(this.textBox_密码);
			this.Controls.Add(this.textBox_用户名);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(454, 281);
			this.MinimizeBox = false;
			this.Name = "Form3";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "系统登陆";
			this.Load += new System.EventHandler(this.Form3_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//********************************************************************************
		private void Form3_Load(object sender, System.EventArgs e)
		{
			// The designer leaves the red error labels showing their own names, so they are
			// blanked before the user sees the form.
			this.TopMost =  true ;
			label_用户名.Text ="" ;
			label_密码.Text = "" ;

            //网页判断用户名及密码-----------------------------------------
            string url1_dz = "http://www.vendor-portal.example/plc400/yhm.txt";
            string url2_dz = "http://www.vendor-portal.example/plc400/mm.txt";
            // Starting navigation at load gives the pages time to arrive, but the fallback tick
            // later points both browsers at a different pair of pages.
            webBrowser1.Url = new Uri(url1_dz);
            webBrowser2.Url = new Uri(url2_dz);
            //网页判断用户名及密码-----------------------------------------
        }
		//******************************************************************************
        private void 数据库登陆版()
        {
            // Resets the form, then on the first call only fills both boxes with fixed values and
            // starts the upload timer directly, without the lookup timer.
            textBox_用户名.Enabled = true;
            textBox_密码.Enabled = true;
            label_用户名.Text = "";
            label_密码.Text = "";
            textBox_用户名.Text = "";
            textBox_密码.Text = "";
            label_运行状态.Text = "";
            dataGrid1.Visible = false;

            // The flag is set inside the branch, so any later call, while it stays set, only
            // performs the reset above.
            if (AppConfig.直接登陆标志 == "")
            {
                label_运行状态.Visible = false;
                AppConfig.直接登陆标志 = "已登陆";


                label_用户名.Text = "";
                label_密码.Text = "";
                label_运行状态.Text = "";
                label_运行状态.Text = "";
                textBox_用户名.Enabled = false;
                textBox_密码.Enabled = false;
                textBox_用户名.Text = "pelvatec";
                textBox_密码.Text = "12345";



                //检查用户名和密码框是否输入
                if (textBox_用户名.Text == "")
                {
                    label_用户名.Text = "* 请输入用户名";
                }
                else if (textBox_密码.Text == "")
                {
                    label_密码.Text = "* 请输入密码";
                }
                else
                {
                    label_运行状态.Text = "请稍候......";
                    // Both read flags are cleared before the upload timer starts.
                    AppConfig.SQL_1_ReadOK = "";
                    AppConfig.SQL_2_ReadOK = "";
                    VIP_上传登次数及日期下载次数等信息.Enabled = true;
                    AppConfig.注册或有登陆 = "";
                }
            }
            else
            {

            }
        }
		//********************************************************************************
		private void button_确定_Click(object sender, System.EventArgs e)
		{
			// Earlier messages are cleared so that only the result of this attempt is shown.
			label_用户名.Text ="" ;
			label_密码.Text = "" ;
			label_运行状态.Text = "" ;

			//检查用户名和密码框是否输入
			if (textBox_用户名.Text == "")
			{
				label_用户名.Text = "* 请输入用户名" ;
			}
			else if (textBox_密码.Text == "")
			{
				label_密码.Text = "* 请输入密码" ;
			}
			else
			{
				label_运行状态.Text = "请稍候......" ;
				// The lookup timer keeps firing every 500 ms until one of its branches disables
				// it; clicking again while it runs only re-enables it.
				VIP_判断用户名并读取登陆次数等信息.Enabled = true ;
				AppConfig.注册或有登陆 = "" ; 
			}
		}
		//********************************************************************************
		private void button_退出_Click(object sender, System.EventArgs e)
		{
			// OnClosing sets the same flag, so it is also set when the window is closed another
			// way.
			AppConfig.注册窗口启动标志 = "关闭" ;
			Close();
		}
		//********************************************************************************
		public void 读取树状数据()
		{
			string myConnectString = "";   // Serversql Conn

			// Only "1" and "2" choose a server, and each uses its own address, database, timeout
			// and account fields.
			if (AppConfig.SQL_1_2_DataSel == "1")
			{
				myConnectString = "Data Source=" + AppConfig.SQL_1_Address  + ";Database=" + AppConfig.SQL_1_Database + ";Connect Timeout=" + AppConfig.SQL_1_Timeout + ";User ID=" + AppConfig.SQL_1_UserID + ";Password=" + AppConfig.SQL_1_Password ;		
			}
			else if (AppConfig.SQL_1_2_DataSel == "2")
			{
				myConnectString = "Data Source=" + AppConfig.SQL_2_Address  + ";Database=" + AppConfig.SQL_2_Database + ";Connect Timeout=" + AppConfig.SQL_2_Timeout + ";User ID=" + AppConfig.SQL_2_UserID + ";Password=" + AppConfig.SQL_2_Password ;		
			}

			SqlConnection  myConnection = new SqlConnection( myConnectString);

			try
			{
				// 打开SQL数据库   
				myConnection.Open();    

   				string xxm = "PLC400";

   				// xxm is a constant, so the concatenated filter only ever selects the row whose
   				// PLC400 column equals it.
   				string mySql = "select PCLA1,PCLA2,PCLA3,PCLB1,PCLB2,PCLB3,PCLC1,PCLC2,PCLC3,PCLD1,PCLD2,PCLD3,PCLE1,PCLE2,PCLE3,PCLF1,PCLF2,PCLF3,PCLG1,PCLG2,PCLG3,PCLH1,PCLH2,PCLH3,PCLI1,PCLI2,PCLI3,PCLJ1,PCLJ2,PCLJ3 from [PLC400_TypeTree] "
					+ " where ( PLC400 ='" + xxm + "' ) " ;

				SqlCommand myCom = new SqlCommand(mySql,myConnection);
				DataTable dt1 = new DataTable();
                SqlDataAdapter da1 = new SqlDataAdapter(myCom);
				// Fill loads the whole result, and the code reads values from the grid rather than
				// from the reader.
				da1.Fill(dt1);  //重新加载数据源，和数据更新，只和数据有关

				dataGrid1.DataSource = dt1;


				// The query runs a second time here only to test whether a row exists.
				SqlDataReader objReader = myCom.ExecuteReader();
				try
				{
					if(objReader.Read())
					{
						AppConfig.SQLErrNum = 0;  

						// The cells follow the select list in groups of three per letter, so group
						// k (A=0) uses cells 3k to 3k+2; for example PCLD2 is 3*3+1 = cell 10.
						AppConfig.PcLA1 = dataGrid1.Rows[0].Cells[0].Value.ToString();
						AppConfig.PcLA2 = dataGrid1.Rows[0].Cells[1].Value.ToString();
						AppConfig.PcLA3 = dataGrid1.Rows[0].Cells[2].Value.ToString();

						AppConfig.PcLB1 = dataGrid1.Rows[0].Cells[3].Value.ToString();
						AppConfig.PcLB2 = dataGrid1.Rows[0].Cells[4].Value.ToString();
						AppConfig.PcLB3 = dataGrid1.Rows[0].Cells[5].Value.ToString();

						AppConfig.PcLC1 = dataGrid1.Rows[0].Cells[6].Value.ToString();
						AppConfig.PcLC2 = dataGrid1.Rows[0].Cells[7].Value.ToString();
						AppConfig.PcLC3 = dataGrid1.Rows[0].Cells[8].Value.ToString();

						AppConfig.PcLD1 = dataGrid1.Rows[0].Cells[9].Value.ToString();
						AppConfig.PcLD2 = dataGrid1.Rows[0].Cells[10].Value.ToString();
						AppConfig.PcLD3 = dataGrid1.Rows[0].Cells[11].Value.ToString();

						AppConfig.PcLE1 = dataGrid1.Rows[0].Cells[12].Value.ToString();
						AppConfig.PcLE2 = dataGrid1.Rows[0].Cells[13].Value.ToString();
						AppConfig.PcLE3 = dataGrid1.Rows[0].Cells[14].Value.ToString();

						AppConfig.PcLF1 = dataGrid1.Rows[0].Cells[15].Value.ToString();
						AppConfig.PcLF2 = dataGrid1.Rows[0].Cells[16].Value.ToString();
						AppConfig.PcLF3 = dataGrid1.Rows[0].Cells[17].Value.ToString();

						AppConfig.PcLG1 = dataGrid1.Rows[0].Cells[18].Value.ToString();
						AppConfig.PcLG2 = dataGrid1.Rows[0].Cells[19].Value.ToString();
						AppConfig.PcLG3 = dataGrid1.Rows[0].Cells[20].Value.ToString();

						AppConfig.PcLH1 = dataGrid1.Rows[0].Cells[21].Value.ToString();
						AppConfig.PcLH2 = dataGrid1.Rows[0].Cells[22].Value.ToString();
						AppConfig.PcLH3 = dataGrid1.Rows[0].Cells[23].Value.ToString();

						AppConfig.PcLI1 = dataGrid1.Rows[0].Cells[24].Value.ToString();
						AppConfig.PcLI2 = dataGrid1.Rows[0].Cells[25].Value.ToString();
						AppConfig.PcLI3 = dataGrid1.Rows[0].Cells[26].Value.ToString();

						AppConfig.PcLJ1 = dataGrid1.Rows[0].Cells[27].Value.ToString();
						AppConfig.PcLJ2 = dataGrid1.Rows[0].Cells[28].Value.ToString();
						AppConfig.PcLJ3 = dataGrid1.Rows[0].Cells[29].Value.ToString();
					}
					else
					{
						// With no row, the error counter rises, and only the fourth miss in a row
						// (>3) sets Mode 0 and shows the busy message before the counter is reset.
						AppConfig.SQLErrNum += 1 ;
						if (AppConfig.SQLErrNum > 3)
						{
							AppConfig.SQLErrNum = 0 ;
							AppConfig.Mode = 0 ;
							label_运行状态.Text = "服务器忙,请稍候再试！" ;
						}
					}
				}
				finally 
				{
					if (objReader != null) objReader.Dispose();
				}
			}
				//如果数据库服务器或数据库不存在的话就会出现异常 程序会走到这里
				catch (SqlException )
				{
					// A failed connection or query sets Mode 0 at once, with no retry counting.
					label_运行状态.Text = "连接不成功" ;
					AppConfig.Mode = 0 ;
				}

					//如果程序也没有正常关闭数据库的话我们就手动关一下
					if(myConnection.State ==ConnectionState.Open)
					{
						myConnection.Close();
					}
		}
		//**********************************************************************
		private void label5_Click(object sender, System.EventArgs e)
		{

		}
		//******************************************************************************
		protected override void OnClosing(CancelEventArgs e)
		{
			// Runs for every close path, including the title-bar button.
			AppConfig.注册窗口启动标志 = "关闭" ;
		}
		//******************************************************************************
		private void button_注册_Click(object sender, System.EventArgs e)  //注册
		{
			// The registration form opens non-modally, and this form is only hidden, so it stays
			// alive.
			注册FORM form = new 注册FORM();
			form.Show();
			this.Hide() ;
		}
		//********************************************************************************
		private void VIP_判断用户名并读取登陆次数等信息_Tick(object sender, System.EventArgs e)
		{
            //数据库-----------------------------------------VIP账户-----------------------------
			string myConnectString = "Data Source=" + AppConfig.SQL_1_AddressDefault  + ";Database=" + AppConfig.SQL_1_DatabaseDefault + ";Connect Timeout=" + AppConfig.SQL_1_TimeoutDefault + ";User ID=" + AppConfig.SQL_1_UserIDDefault + ";Password=" + AppConfig.SQL_1_PasswordDefault ;		
			// Always uses the default server-1 settings, whatever SQL_1_2_DataSel holds.
			SqlConnection  myConnection = new SqlConnection( myConnectString);
            //数据库




			try
			{
				// 打开SQL数据库   
				myConnection.Open();    

   				// A row comes back whenever the name exists, but the password column holds a value
   				// only when the trailing-space-trimmed stored and typed passwords are equal;
   				// otherwise it is NULL.
   				string mySql = "select 用户名,case when rtrim(密码) = rtrim(@password) then 密码 end as 密码,公司,姓名,电话,QQ号码,收件地址,注册日期,最后登陆日期,登陆次数,程序下载次数,审核,用户提示字符,说明书下载次数 from [PLC400_User] "
					+ " where ( 用户名 = @userName ) " ;   //密码只在相符时才读回

				SqlCommand myCom = new SqlCommand(mySql,myConnection);
				// Both typed values are passed as parameters, so they never become part of the SQL
				// text.
				myCom.Parameters.AddWithValue("@userName", textBox_用户名.Text);
				myCom.Parameters.AddWithValue("@password", textBox_密码.Text);
				DataTable dt1 = new DataTable();
                SqlDataAdapter da1 = new SqlDataAdapter(myCom);
				da1.Fill(dt1);  //重新加载数据源，和数据更新，只和数据有关

				dataGrid1.DataSource = dt1;

				// A second execution of the same command, used only to test whether the name
				// exists.
				SqlDataReader objReader = myCom.ExecuteReader();
				try
				{
					if(objReader.Read())
					{
						AppConfig.SQLErrNum = 0;
						//++++账户
						AppConfig.SQL_1_用户名 = dataGrid1.Rows[0].Cells[0].Value.ToString();
						// When the password did not match, the cell holds DBNull, whose ToString
						// gives an empty string, so the check below fails for any non-empty typed
						// password.
						AppConfig.SQL_1_密码 = dataGrid1.Rows[0].Cells[1].Value.ToString();
						AppConfig.SQL_1_公司 = dataGrid1.Rows[0].Cells[2].Value.ToString();
						AppConfig.SQL_1_姓名 = dataGrid1.Rows[0].Cells[3].Value.ToString();
						AppConfig.SQL_1_电话 = dataGrid1.Rows[0].Cells[4].Value.ToString();
						AppConfig.SQL_1_QQ号码 = dataGrid1.Rows[0].Cells[5].Value.ToString();
						AppConfig.SQL_1_收件地址 = dataGrid1.Rows[0].Cells[6].Value.ToString();
						AppConfig.SQL_1_注册日期 = dataGrid1.Rows[0].Cells[7].Value.ToString();
						AppConfig.SQL_1_最后登陆日期 = dataGrid1.Rows[0].Cells[8].Value.ToString();
						AppConfig.SQL_1_登陆次数 = dataGrid1.Rows[0].Cells[9].Value.ToString();
						AppConfig.SQL_1_程序下载次数 = dataGrid1.Rows[0].Cells[10].Value.ToString();
						AppConfig.SQL_1_审核  = dataGrid1.Rows[0].Cells[11].Value.ToString();

						AppConfig.SQL_1_用户提示字符 = dataGrid1.Rows[0].Cells[12].Value.ToString();
						AppConfig.SQL_1_说明书下载次数  = dataGrid1.Rows[0].Cells[13].Value.ToString()  ;
						//++++账户

						if (string.Equals(AppConfig.SQL_1_密码.TrimEnd(), textBox_密码.Text.TrimEnd(), StringComparison.Ordinal))
						{
							// The lookup stops before the upload starts, so no second lookup
							// overlaps it; hiding the form is the success signal.
							VIP_判断用户名并读取登陆次数等信息.Enabled = false ;
							VIP_上传登次数及日期下载次数等信息.Enabled = true ;

							this.Hide() ;
						}
						else
						{
							//++++账户
							AppConfig.SQL_1_用户名 = "" ;
							AppConfig.SQL_1_密码 = "" ;
							AppConfig.SQL_1_公司 = "" ;
							AppConfig.SQL_1_姓名 = "" ;
							AppConfig.SQL_1_电话 = "" ;
							AppConfig.SQL_1_QQ号码 = "" ;
							AppConfig.SQL_1_收件地址 = "" ;
							AppConfig.SQL_1_注册日期 = "" ;
							AppConfig.SQL_1_最后登陆日期 = "";
							AppConfig.SQL_1_登陆次数 = "" ;
							AppConfig.SQL_1_程序下载次数 = "" ;
							AppConfig.SQL_1_审核 = "" ;
							AppConfig.SQL_1_用户提示字符 = "" ;
							AppConfig.SQL_1_说明书下载次数 = "" ;
							//++++账户

							VIP_判断用户名并读取登陆次数等信息.Enabled = false ;
							// A wrong password stops polling at once, with no retry and no web
							// fallback.
							label_运行状态.Text = "用户名或密码错误！" ;
						}
					}
					else
					{
						// An unknown name is counted, and on the 11th miss (>10, about 5.5 s at
						// 500 ms) polling hands over to the web-page check.
						AppConfig.VIP账户判断用户名超时计数器 += 1;
						if (AppConfig.VIP账户判断用户名超时计数器>10)
						{
							AppConfig.VIP账户判断用户名超时计数器 = 0 ;
							//++++账户
							AppConfig.SQL_1_用户名 = "" ;
							AppConfig.SQL_1_密码 = "" ;
							AppConfig.SQL_1_公司 = "" ;
							AppConfig.SQL_1_姓名 = "" ;
							AppConfig.SQL_1_电话 = "" ;
							AppConfig.SQL_1_收件地址 = "" ;
							AppConfig.SQL_1_注册日期 = "" ;
							AppConfig.SQL_1_最后登陆日期 = "";
							AppConfig.SQL_1_登陆次数 = "" ;
							AppConfig.SQL_1_程序下载次数 = "" ;
							AppConfig.SQL_1_审核 = "" ;
							AppConfig.SQL_1_用户提示字符 = "" ;
							//++++账户

							VIP_判断用户名并读取登陆次数等信息.Enabled = false ;
							VIP_网页判断用户名.Enabled = true ;
						}
					}
				}
				finally 
				{
					if (objReader != null) objReader.Dispose();
				}
			}
				//如果数据库服务器或数据库不存在的话就会出现异常 程序会走到这里
			catch (SqlException )
			{
				// A separate counter tracks SQL failures; each failed tick can also block for up
				// to the connect timeout before it counts.
				AppConfig.VIP账户登陆超时计数器 += 1;
				if (AppConfig.VIP账户登陆超时计数器>10)
				{
					AppConfig.VIP账户登陆超时计数器 = 0 ;
					//++++账户
					AppConfig.SQL_1_用户名 = "" ;
					AppConfig.SQL_1_密码 = "" ;
					AppConfig.SQL_1_公司 = "" ;
					AppConfig.SQL_1_姓名 = "" ;
					AppConfig.SQL_1_电话 = "" ;
					AppConfig.SQL_1_收件地址 = "" ;
					AppConfig.SQL_1_注册日期 = "" ;
					AppConfig.SQL_1_最后登陆日期 = "";
					AppConfig.SQL_1_登陆次数 = "" ;
					AppConfig.SQL_1_程序下载次数 = "" ;
					AppConfig.SQL_1_审核 = "" ;
					AppConfig.SQL_1_用户提示字符 = "" ;
					//++++账户

					VIP_判断用户名并读取登陆次数等信息.Enabled = false ;
					VIP_网页判断用户名.Enabled = true ;

				}
			}
			finally
			{
				//如果程序也没有正常关闭数据库的话我们就手动关一下
				if(myConnection.State ==ConnectionState.Open)
				{
					// Runs on every path, including after the catch.
					myConnection.Close();
				}
			}
		}
		//********************************************************************************
		private void VIP_网页判断用户名_Tick(object sender, System.EventArgs e)
		{
            // Each tick reassigns both pages, and the Document checks below make the tick wait
            // until both bodies exist.
            string url1_dz = "http://www.vendor-portal.example/khd/zl/yhm.txt";
            string url2_dz = "http://www.vendor-portal.example/khd/zl/mm.txt";

			webBrowser1.Url=new Uri(url1_dz);
			webBrowser2.Url=new Uri(url2_dz);
			if (webBrowser1.Document == null || webBrowser1.Document.Body == null || webBrowser2.Document == null || webBrowser2.Document.Body == null)
			{
				return ;   //网页还没有载入, 下次再读
			}

			string webstring1 = webBrowser1.Document.Body.InnerText ;   //选中那个读那个
			string webstring2 = webBrowser2.Document.Body.InnerText ;   //选中那个读那个
			// The first characters of each page must equal a fixed marker before the lists are
			// trusted.
			string webstring3 = webstring1.Substring(0, 8)  ;   //选中那个读那个   用户名
			if (webstring3 != "pelvatec" )
			{	
				AppConfig.登陆超时计数器 += 1 ;
				if (AppConfig.登陆超时计数器 >10)
				{
				}
			}
			else
			{
				webstring3 = webstring2.Substring(0, 5)  ;   //选中那个读那个   密码
				if (webstring3 != "12345")
				{	
					AppConfig.登陆超时计数器 += 1 ;
					if (AppConfig.登陆超时计数器 >10)
					{
					}
				}
				else
				{
					// Replacing CRLF with spaces turns each line into one word, so
					// "M\r\nalice\r\nbob\r\nOK" splits into [M, alice, bob, OK]; the final "OK"
					// marks a page that has loaded in full.
					webstring1 = webstring1.Replace("\r\n", " ");    //将读到的\r\n换成空格" "
					webstring2 = webstring2.Replace("\r\n", " ");    //将读到的\r\n换成空格" "
					string [] words = webstring1.Split(' ');   
					if (words[words.Length-1] == "OK")
					{
						webstring3 = webstring2.Substring(0, 5)  ;   //选中那个读那个
						if (webstring3 == "12345")
						{
							string [] words2 = webstring2.Split(' ');
							if (words2[words2.Length-1] == "OK")
							{
								// Polling stops once both pages are valid, whether or not the
								// credentials match.
								VIP_网页判断用户名.Enabled = false ;

								for (int m1 = 0 ; m1 <  words.Length ; m1++)
								{
									// The two lists are matched by position: the name at index m1
									// pairs with the password at the same index in the second
									// page, so in the example above bob is paired with words2[2].
									if (words[m1] == textBox_用户名.Text)
									{
										if (words2[m1] == textBox_密码.Text)
										{
											// Web success fills only these fields and does not
											// start the upload timer.
											AppConfig.用户名 = textBox_用户名.Text ;
											AppConfig.SQL_1_审核 = "审核";
											AppConfig.SQL_1_用户名 = textBox_用户名.Text ;
											this.Hide() ;   //关登陆窗口
											return ;
										}
									}
								}
								// Reached only when no name and password pair matched; the timer
								// is already stopped.
								label_运行状态.Text = "用户名或密码错误！" ;
							}
						}
					}
				}
			}
		}
		//********************************************************************************
		private void VIP_上传登次数及日期下载次数等信息_Tick(object sender, System.EventArgs e)
		{
			// Empty text and the literal "NULL" both count as zero logins.
			if (AppConfig.SQL_1_登陆次数 == "NULL" || AppConfig.SQL_1_登陆次数 == "" )
			{
				AppConfig.SQL_1_登陆次数 = "0";
			}
			int n1;
			// For example, "7" becomes 8 and is stored back as "8".
			n1 = System.Convert.ToInt32(AppConfig.SQL_1_登陆次数) ;   ////字符转为int型数字 
			n1++;
			AppConfig.SQL_1_登陆次数 = System.Convert.ToString(n1) ;

			DateTime dt;
			dt = System.DateTime.Now;   //日期年月日

			// "d" gives the short date in the current culture, with no time.
			AppConfig.SQL_1_最后登陆日期  = dt.ToString("d") ; //"d"是不包含时间, "G"是包含时间

			//================================================
			string myConnectString = "Data Source=" + AppConfig.SQL_1_AddressDefault  + ";Database=" + AppConfig.SQL_1_DatabaseDefault + ";Connect Timeout=" + AppConfig.SQL_1_TimeoutDefault + ";User ID=" + AppConfig.SQL_1_UserIDDefault + ";Password=" + AppConfig.SQL_1_PasswordDefault ;		
			SqlConnection  myConnection = new SqlConnection( myConnectString);
			string mySql = "update [PLC400_User] set "
				+ " 登陆次数= @loginCount"
				+ ",最后登陆日期= @lastLoginDate"
				+ " where ( 用户名 = @userName ) ";

			SqlCommand myCommand = new SqlCommand(mySql,myConnection);
			myCommand.Parameters.AddWithValue("@loginCount", AppConfig.SQL_1_登陆次数);
			myCommand.Parameters.AddWithValue("@lastLoginDate", AppConfig.SQL_1_最后登陆日期);
			// The user name comes from the row that the lookup tick copied.
			myCommand.Parameters.AddWithValue("@userName", AppConfig.SQL_1_用户名);
			try
			{
				myConnection.Open();
				myCommand.ExecuteNonQuery();
				// Success stops the timer, so the count is written only once.
				VIP_上传登次数及日期下载次数等信息.Enabled = false ;
			}
			catch (SqlException )
			{
				// Restores the count before the increment, so the retry yields the same value: "7"
				// becomes 8, fails, goes back to "7", and the retry gives 8 again.
				AppConfig.SQL_1_登陆次数 = System.Convert.ToString(n1 - 1) ;   //没有上传成功, 重试时不再加1
			}
			if(myConnection.State ==ConnectionState.Open)
			{
				myConnection.Close();
			}
			//================================================
			//================================================
			AppConfig.VIP账户上传登陆次数及时期超时计数器 += 1 ;
			if (AppConfig.VIP账户上传登陆次数及时期超时计数器 > 3)
			{
				AppConfig.VIP账户上传登陆次数及时期超时计数器 =0;
				VIP_上传登次数及日期下载次数等信息.Enabled = false ;
			}
 		}
	}
}
