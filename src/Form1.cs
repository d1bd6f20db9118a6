/*
 * Shows a login window as soon as the main window loads, then has that login window read the model
 * tree and lists thirty AppConfig model names in a list box. The 登  陆 button shows the login
 * window again. The shared flag AppConfig.注册窗口启动标志 decides whether a new Form3 is built or the
 * current one is reused.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button_登陆;
		private System.Windows.Forms.ListBox listBox_机型;
		private Form3 form3;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent()
		{
			this.button_登陆 = new System.Windows.Forms.Button();
			this.listBox_机型 = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// button_登陆
			// 
			this.button_登陆.Location = new System.Drawing.Point(12, 12);
			this.button_登陆.Name = "button_登陆";
			this.button_登陆.Size = new System.Drawing.Size(75, 32);
			this.button_登陆.TabIndex = 0;
			this.button_登陆.Text = "登  陆";
			this.button_登陆.UseVisualStyleBackColor = true;
			this.button_登陆.Click += new System.EventHandler(this.button_登陆_Click);
			// 
			// listBox_机型
			// 
			this.listBox_机型.ItemHeight = 12;
			this.listBox_机型.Location = new System.Drawing.Point(12, 56);
			this.listBox_机型.Name = "listBox_机型";
			this.listBox_机型.Size = new System.Drawing.Size(420, 376);
			this.listBox_机型.TabIndex = 1;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 444);
			this.Controls.Add(this.listBox_机型);
			this.Controls.Add(this.button_登陆);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		//********************************************************************************
		private void Form1_Load(object sender, System.EventArgs e)
		{
			显示登陆窗口();

			// Set before the tree is read, so 读取树状数据 runs with this selection.
			AppConfig.SQL_1_2_DataSel = "1";
			// form3 is only assigned inside 显示登陆窗口, so this call must come after it or form3 would
			// still be null.
			form3.读取树状数据();
			// The order PcLA1 … PcLJ3 is kept in the list; the start test expects it to match the
			// thirty PLC400 tree columns.
			listBox_机型.Items.AddRange(new object[] {
				AppConfig.PcLA1, AppConfig.PcLA2, AppConfig.PcLA3,
				AppConfig.PcLB1, AppConfig.PcLB2, AppConfig.PcLB3,
				AppConfig.PcLC1, AppConfig.PcLC2, AppConfig.PcLC3,
				AppConfig.PcLD1, AppConfig.PcLD2, AppConfig.PcLD3,
				AppConfig.PcLE1, AppConfig.PcLE2, AppConfig.PcLE3,
				AppConfig.PcLF1, AppConfig.PcLF2, AppConfig.PcLF3,
				AppConfig.PcLG1, AppConfig.PcLG2, AppConfig.PcLG3,
				AppConfig.PcLH1, AppConfig.PcLH2, AppConfig.PcLH3,
				AppConfig.PcLI1, AppConfig.PcLI2, AppConfig.PcLI3,
				AppConfig.PcLJ1, AppConfig.PcLJ2, AppConfig.PcLJ3});
		}
		//********************************************************************************
		private void button_登陆_Click(object sender, System.EventArgs e)
		{
			显示登陆窗口();
		}
		//********************************************************************************
		private void 显示登陆窗口()
		{
			// Any value other than "打开", such as "关闭" after the login window's 退出 button, builds a
			// fresh Form3; while the flag is "打开" the existing window is shown again.
			if (AppConfig.注册窗口启动标志 != "打开")
			{
				AppConfig.注册窗口启动标志 = "打开";
				form3 = new Form3();
			}
			form3.Show();
		}
	}
}
