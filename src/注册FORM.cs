/*
 * Registration and profile-edit dialog that checks seven fields in a fixed order, writes them to
 * the PLC400_User table on SQL Server and mirrors them into static AppConfig fields. When
 * AppConfig.SQL_1_用户名 equals the literal compared in the Load and Save handlers, the form
 * registers a new user with an insert; otherwise it prefills the current profile, locks the user
 * name and updates the matching row. Each 判断 method normalises its text box in place and reports
 * through the status label beside it, where the text "√" means pass, and the Save handler reads
 * that text to decide whether to go on. The user-name check loads every stored name into a hidden
 * grid and compares against it. Leaving the form by any route sets AppConfig.注册窗口启动标志 to "关闭".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class 注册FORM : Form
    {
        private TextBox 用户名textBox;
        private Button button取消;
        private Button button保存;
        private Label label1;
        private Label 注册标题;
        private Label label3;
        private TextBox 密码textBox;
        private Label label4;
        private TextBox 确认密码textBox;
        private Label label5;
        private TextBox 单位名称textBox;
        private Label label6;
        private TextBox 姓名textBox;
        private Label label7;
        private TextBox 手机号码textBox;
        private Label label8;
        private TextBox QQ号码textBox;
        private Label label9;
        private TextBox 收货地址textBox;
        /// <summary>
        /// Status labels, one per input field: each starts hidden with a red "*必填" and is
        /// overwritten by its 判断 method with "√" in blue on success or an error text in red.
        /// </summary>
        private Label 用户名label;
        private Label label11;
        private Label 密码label;
        private Label 确认密码label;
        private Label 单位名称label;
        private Label 姓名label;
        private Label 手机号码label;
        private Label QQ号码label;
        private Label 收货地址label;
        /// <summary>
        /// Kept hidden and used only as a buffer for the user-name list read in 数据库中所有用户名重复判断.
        /// </summary>
        private DataGridView dataGridView1;
        private IContainer components = null;

        public 注册FORM()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Checks run one at a time and stop at the first field whose label is not "√", so only the
        /// failing field and those before it show their labels. For example, a good user name with
        /// mismatched passwords reveals the first three labels and never runs the company, name,
        /// phone, QQ or address checks.
        /// </summary>
        private void button保存_Click(object sender, EventArgs e)
        {
            判断用户名();
            用户名label.Visible = true;
            if (用户名label.Text != "√") return;
            判断密码();
            密码label.Visible = true;
            确认密码label.Visible = true;
            // 判断密码 sets 确认密码label only when the password itself passes, so after an empty password
            // that label may still hold its previous text; the 密码label test is what returns here.
            if (密码label.Text != "√" || 确认密码label.Text != "√") return;
            判断单位();
            单位名称label.Visible = true;
            if (单位名称label.Text != "√") return;
            判断姓名();
            姓名label.Visible = true;
            if (姓名label.Text != "√") return;
            判断手机();
            手机号码label.Visible = true;
            if (手机号码label.Text != "√") return;
            判断QQ号码();
            QQ号码label.Visible = true;
            if (QQ号码label.Text != "√") return;
            判断收货地址();
            收货地址label.Visible = true;
            if (收货地址label.Text != "√") return;
            string connectionString;
            SqlConnection myConnection;
            String today;
            string sql;
            SqlCommand myCommand;
            int result;

            // New-registration branch: insert a row and, only if it is written, copy the values
            // into AppConfig.
            if (AppConfig.SQL_1_用户名 == "pelvatec")
            {
                connectionString = "Data Source=" + AppConfig.SQL_1_Address
                + ";Database=" + AppConfig.SQL_1_Database
                + ";Connect Timeout=" + AppConfig.SQL_1_Timeout
                + ";User ID=" + AppConfig.SQL_1_UserID
                + ";Password=" + AppConfig.SQL_1_Password
                ;
                myConnection = new SqlConnection(connectionString);
                try
                {
                    myConnection.Open();
                    // The "d" format is the current culture's short date, so the stored 注册日期 text
                    // depends on the machine's regional settings.
                    today = System.DateTime.Now.ToString("d"); //2012年4月16日 d;2012-4-16 dd;2012年4月16日 D; 2012年04月16日 dd;2012/04/16 d;
                    // Values go in as parameters, so quotes or other SQL characters in the text
                    // boxes stay data; 登陆次数 starts at the literal '1'.
                    sql = "insert into PLC400_User (用户名,密码,公司,姓名,电话,QQ号码,收件地址,注册日期,登陆次数) values (@UserName,@Password,@Company,@Name,@Phone,@QQ,@Address,@RegDate,'1')";
                    myCommand = new SqlCommand(sql, myConnection);
                    myCommand.Parameters.AddWithValue("@UserName", 用户名textBox.Text);
                    myCommand.Parameters.AddWithValue("@Password", 密码textBox.Text);
                    myCommand.Parameters.AddWithValue("@Company", 单位名称textBox.Text);
                    myCommand.Parameters.AddWithValue("@Name", 姓名textBox.Text);
                    myCommand.Parameters.AddWithValue("@Phone", 手机号码textBox.Text);
                    myCommand.Parameters.AddWithValue("@QQ", QQ号码textBox.Text);
                    myCommand.Parameters.AddWithValue("@Address", 收货地址textBox.Text);
                    myCommand.Parameters.AddWithValue("@RegDate", today);
                    result = myCommand.ExecuteNonQuery();
                    // ExecuteNonQuery returns the number of rows inserted; 0 leaves AppConfig
                    // unchanged and shows no message.
                    if (result > 0)
                    {
                        AppConfig.SQL_1_用户名 = 用户名textBox.Text;
                        AppConfig.SQL_1_密码 = 密码textBox.Text;
                        AppConfig.SQL_1_公司 = 单位名称textBox.Text;
                        AppConfig.SQL_1_姓名 = 姓名textBox.Text;
                        AppConfig.SQL_1_电话 = 手机号码textBox.Text;
                        AppConfig.SQL_1_QQ号码 = QQ号码textBox.Text;
                        AppConfig.SQL_1_收件地址 = 收货地址textBox.Text;

                        // The same date string serves as both registration and last-login date,
                        // and the counters are seeded to match a first login with no downloads.
                        AppConfig.SQL_1_注册日期 = today;
                        AppConfig.SQL_1_最后登陆日期 = today;
                        AppConfig.SQL_1_登陆次数 = "1";
                        AppConfig.SQL_1_程序下载次数 = "0";
                        AppConfig.SQL_1_审核 = "NULL";
                        AppConfig.SQL_1_用户提示字符 = "NULL";
                        MessageBox.Show("注册资料已提交，但未经审核。请保持手机通畅，将有工作人员和您联系！", "系统提示");
                    }
                }
                catch (SqlException)
                {
                    MessageBox.Show("网络阻塞，资料未保存，请稍候再试！", "系统提示");
                }
                // Only a SqlException is caught, so any other exception leaves this method before
                // the close and before the window shuts.
                if (myConnection.State== ConnectionState.Open)
                    myConnection.Close();
            }
            else       //保存用户资料
            {
                // AppConfig takes the edited values before the update is attempted, so it holds
                // them even when the database call fails.
                AppConfig.SQL_1_用户名 = 用户名textBox.Text;
                AppConfig.SQL_1_密码 = 密码textBox.Text;
                AppConfig.SQL_1_公司 = 单位名称textBox.Text;
                AppConfig.SQL_1_姓名 = 姓名textBox.Text;
                AppConfig.SQL_1_电话 = 手机号码textBox.Text;
                AppConfig.SQL_1_QQ号码 = QQ号码textBox.Text;
                AppConfig.SQL_1_收件地址 = 收货地址textBox.Text;
                connectionString = "Data Source=" + AppConfig.SQL_1_Address
                + ";Database=" + AppConfig.SQL_1_Database
                + ";Connect Timeout=" + AppConfig.SQL_1_Timeout
                + ";User ID=" + AppConfig.SQL_1_UserID
                + ";Password=" + AppConfig.SQL_1_Password
                ;
                myConnection = new SqlConnection(connectionString);
                // The row is matched on 用户名, which Load fills from AppConfig and disables, so an
                // edit cannot retarget a different user's row.
                sql = "update [PLC400_User] set "
              + " 密码= @Password" + ",公司= @Company"
              + ",姓名= @Name" + " ,电话= @Phone"
              + ",QQ号码= @QQ" + ",收件地址= @Address"
              + "   where ( 用户名 = @UserName ) ";
                myCommand = new SqlCommand(sql, myConnection);
                myCommand.Parameters.AddWithValue("@Password", AppConfig.SQL_1_密码);
                myCommand.Parameters.AddWithValue("@Company", AppConfig.SQL_1_公司);
                myCommand.Parameters.AddWithValue("@Name", AppConfig.SQL_1_姓名);
                myCommand.Parameters.AddWithValue("@Phone", AppConfig.SQL_1_电话);
                myCommand.Parameters.AddWithValue("@QQ", AppConfig.SQL_1_QQ号码);
                myCommand.Parameters.AddWithValue("@Address", AppConfig.SQL_1_收件地址);
                myCommand.Parameters.AddWithValue("@UserName", AppConfig.SQL_1_用户名);
                try
                {
                    myConnection.Open();
                    result = myCommand.ExecuteNonQuery();
                    if (result > 0)
                    {
                        MessageBox.Show("资料已保存！", "系统提示");
                    }
                }
                catch (SqlException)
                {
                    MessageBox.Show("网络阻塞，资料未保存，请稍候再试！", "系统提示");
                }
                if (myConnection.State== ConnectionState.Open)
                    myConnection.Close();
            }
            // Reached after either branch whatever the database result, so the window closes even
            // when saving failed.
            AppConfig.注册窗口启动标志 = "关闭";
            Close();
        }
        private void button取消_Click(object sender, EventArgs e)
        {
            AppConfig.注册窗口启动标志 = "关闭";
            Close();
        }

        /// <summary>
        /// TopMost keeps the dialog above other windows of the desktop.
        /// </summary>
        private void 注册FORM_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            // Any stored user name other than the compared literal is taken as a signed-in user:
            // switch to edit mode with the fields prefilled.
            if (AppConfig.SQL_1_用户名 != "pelvatec")
            {
                注册标题.Text = "　　注册资料";
                用户名textBox.Text = AppConfig.SQL_1_用户名;
                密码textBox.Text = AppConfig.SQL_1_密码;
                单位名称textBox.Text = AppConfig.SQL_1_公司;
                姓名textBox.Text = AppConfig.SQL_1_姓名;
                手机号码textBox.Text = AppConfig.SQL_1_电话;
                QQ号码textBox.Text = AppConfig.SQL_1_QQ号码;
                收货地址textBox.Text = AppConfig.SQL_1_收件地址;
                // Disabling the box also makes 数据库中所有用户名重复判断 skip its duplicate test, so the
                // user's own existing name is not reported as taken.
                用户名textBox.Enabled = false;
            }

            this.TopMost = true;
        }

        /// <summary>
        /// Reads all user names from the database built from the *Default connection settings, not
        /// the SQL_1_Address set used when saving, and marks 用户名label "√" unless the typed name is
        /// already present.
        /// </summary>
        public void 数据库中所有用户名重复判断()
        {
            string connectionString;
            SqlConnection myConnection;
            string SqlStr;
            SqlCommand myCommand;
            DataTable myTable;
            SqlDataAdapter myAdapter;
            SqlDataReader myReader;
            int count;
            int i;
            connectionString = "Data Source=" + AppConfig.SQL_1_AddressDefault
               + ";Database=" + AppConfig.SQL_1_DatabaseDefault
               + ";Connect Timeout=" + AppConfig.SQL_1_TimeoutDefault
               + ";User ID=" + AppConfig.SQL_1_UserIDDefault
               + ";Password=" + AppConfig.SQL_1_PasswordDefault
               ;
            myConnection = new SqlConnection(connectionString);
            try
            {
                myConnection.Open();
                // The filter drops rows whose name is the text 'NULL', which cannot then count as
                // a duplicate.
                SqlStr = "select 用户名 from [PLC400_User]  where ( 用户名 !='NULL' ) ";
                myCommand = new SqlCommand(SqlStr, myConnection);
                myTable = new DataTable();
                myAdapter = new SqlDataAdapter(myCommand);
                myAdapter.Fill(myTable);
                dataGridView1.DataSource = myTable;
                using (myReader = myCommand.ExecuteReader())
                {
                    // A successful read of at least one row resets the shared error counter that
                    // the catch below increments.
                    if (myReader.Read())
                    {
                        AppConfig.SQLErrNum = 0;
                    }
                }
                count = dataGridView1.Rows.Count;
                // With the grid's default AllowUserToAddRows the last row is the empty new-row
                // placeholder, so Rows.Count minus one is the number of data rows; 3 names give
                // Rows.Count 4 and the loop visits rows 0 to 2.
                count -= 1;
                // Assume success first; any matching row below flips the label to the error text.
                用户名label.Text = "√";
                用户名label.ForeColor = Color.Blue;
                for (i = 0; i < count; i++)
                {
                    if (用户名textBox.Enabled && 用户名textBox.Text == dataGridView1.Rows[i].Cells[0].Value.ToString())
                    {
                        用户名label.Text = "用户名已存在";
                        用户名label.ForeColor = Color.Red;
                    }
                }
            }
            catch (SqlException)
            {
                AppConfig.SQLErrNum++;
                // Colour stays red as set by 判断用户名, the only caller shown.
                用户名label.Text = "连接不成功";
            }
            if (myConnection.State== ConnectionState.Open)
                myConnection.Close();
        }
        /// <summary>
        /// Spaces are stripped and the text lowercased before the length test, so " Ab C " becomes
        /// "abc" in the box itself and is what gets stored and compared.
        /// </summary>
        public void 判断用户名()
        {
            用户名textBox.Text = 用户名textBox.Text.Replace(" ", "");
            用户名textBox.Text = 用户名textBox.Text.ToLower(); //小写化
            用户名label.ForeColor = Color.Red;
            // The database query runs only for a non-empty name of at most 15 characters.
            if (用户名textBox.Text.Length > 15)
            {
                用户名label.Text = "用户名超过15个字限制！";
            }
            else if (用户名textBox.Text == "")
            {
                用户名label.Text = "请输入用户名";
            }
            else
                数据库中所有用户名重复判断();
        }
        public void 判断密码()
        {
            // Spaces are removed from the box itself, so the saved password never contains a
            // space.
            密码textBox.Text = 密码textBox.Text.Replace(" ", "");
            if (密码textBox.Text.Length > 10)
            {
                密码label.Text = "密码超过10个字限制！";
            }
            else   if (密码textBox.Text == "")
            {
                密码label.Text = "请输入密码";
                密码label.ForeColor = Color.Red;
            }
            else
            {
                密码label.Text = "√";
                密码label.ForeColor = Color.Blue;

                // The confirmation is checked only after the password passes, and it is compared
                // after its own spaces are removed: "ab c" confirms "abc".
                确认密码textBox.Text = 确认密码textBox.Text.Replace(" ", "");
                if (确认密码textBox.Text == "")
                {
                    确认密码label.Text = "请输入密码";
                    确认密码label.ForeColor = Color.Red;
                }
                else if (确认密码textBox.Text != 密码textBox.Text)
                {
                    确认密码label.Text = "两次输入密码不一致";
                    确认密码label.ForeColor = Color.Red;
                }
                else
                {
                    确认密码label.Text = "√";
                    确认密码label.ForeColor = Color.Blue;
                }
            }
        }
        public void 判断单位()
        {
            // Limits to 15 characters after space removal; an empty name gets a separate prompt.
            单位名称textBox.Text = 单位名称textBox.Text.Replace(" ", "");
            if (单位名称textBox.Text.Length > 15)
            {
                单位名称label.Text = "单位名称超过15个字限制！";
            }
            else
               if (单位名称textBox.Text == "")
            {
                单位名称label.Text = "请输入公司名称";
                单位名称label.ForeColor = Color.Red;
            }
            else
            {
                单位名称label.Text = "√";
                单位名称label.ForeColor = Color.Blue;
            }

        }
        /// <summary>
        /// Any non-empty text passes once spaces are removed.
        /// </summary>
        public void 判断姓名()
        {
            姓名textBox.Text = 姓名textBox.Text.Replace(" ", "");
            if (姓名textBox.Text == "")
            {
                姓名label.Text = "请输入真实姓名";
                姓名label.ForeColor = Color.Red;
            }
            else
            {
                姓名label.Text = "√";
                姓名label.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Passes only 11-character text that parses as a whole number below 20000000000, which for
        /// 11 digits means a leading 1 (or 0): "13800000000" passes, "23800000000" fails.
        /// </summary>
        public void 判断手机()
        {
            手机号码textBox.Text = 手机号码textBox.Text.Replace(" ", "");
            if (手机号码textBox.Text == "")
            {
                手机号码label.Text = "请输入手机号码";
                手机号码label.ForeColor = Color.Red;
            }
            else
            {
                try
                {
                    // Double.Parse throws on non-numeric text, sending control to the catch; its
                    // value is otherwise unused.
                    Double value = Double.Parse(手机号码textBox.Text);
                    if (手机号码textBox.Text.Length == 11)
                    {
                        // Text such as "1.234567890" parses as a double but makes this conversion
                        // throw, so a decimal point also fails.
                        UInt64 value2 = Convert.ToUInt64(手机号码textBox.Text);
                        if (value2 < 20000000000)
                        {
                            手机号码label.Text = "√";
                            手机号码label.ForeColor = Color.Blue;
                        }
                        else
                        {
                            手机号码label.Text = "请输入正确的手机号码";
                            手机号码label.ForeColor = Color.Red;
                        }

                    }
                    else
                    {
                        手机号码label.Text = "请输入正确的手机号码";
                        手机号码label.ForeColor = Color.Red;
                    }


                }
                catch
                {
                    手机号码label.Text = "请输入正确的手机号码";
                    手机号码label.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Needs at least 5 characters that convert to an unsigned 64-bit integer: "12345" passes,
        /// "1234" fails on length, "12.45" or a number too large for UInt64 fails by exception.
        /// </summary>
        public void 判断QQ号码()
        {
            QQ号码textBox.Text = QQ号码textBox.Text.Replace(" ", "");
            if (QQ号码textBox.Text == "")
            {
                QQ号码label.Text = "请输入QQ号码";
                QQ号码label.ForeColor = Color.Red;
            }
            else
            {
                try
                {
                    Double value = Double.Parse(QQ号码textBox.Text);
                    if (QQ号码textBox.Text.Length >= 5)
                    {
                        // The converted value is unused; the call serves only to throw on
                        // non-integer or out-of-range text.
                        UInt64 value2 = Convert.ToUInt64(QQ号码textBox.Text);

                        QQ号码label.Text = "√";
                        QQ号码label.ForeColor = Color.Blue;
                    }
                    else
                    {
                        QQ号码label.Text = "请输入正确的QQ号码";
                        QQ号码label.ForeColor = Color.Red;
                    }

                }
                catch
                {
                    QQ号码label.Text = "请输入正确的QQ号码";
                    QQ号码label.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// Any non-empty text passes, but spaces are stripped from the stored address too.
        /// </summary>
        public void 判断收货地址()
        {
            收货地址textBox.Text = 收货地址textBox.Text.Replace(" ", "");
            if (收货地址textBox.Text == "")
            {
                收货地址label.Text = "请输入地址";
                收货地址label.ForeColor = Color.Red;
            }
            else
            {
                收货地址label.Text = "√";
                收货地址label.ForeColor = Color.Blue;
            }

        }

        //使用系统的关闭按钮退出程序时的有关设置
        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs for every close, including the Close calls in the button handlers, so the flag
            // is reset whichever way the window goes.
            AppConfig.注册窗口启动标志 = "关闭";
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, wires the two button Click handlers and the Load
        /// handler, and starts every status label hidden with a red "*必填" and the grid hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(注册FORM));
            this.用户名textBox = new TextBox();
            this.button取消 = new Button();
            this.button保存 = new Button();
            this.label1 = new Label();
            this.注册标题 = new Label();
            this.label3 = new Label();
            this.密码textBox = new TextBox();
            this.label4 = new Label();
            this.确认密码textBox = new TextBox();
            this.label5 = new Label();
            this.单位名称textBox = new TextBox();
            this.label6 = new Label();
            this.姓名textBox = new TextBox();
            this.label7 = new Label();
            this.手机号码textBox = new TextBox();
            this.label8 = new Label();
            this.QQ号码textBox = new TextBox();
            this.label9 = new Label();
            this.收货地址textBox = new TextBox();
            this.用户名label = new Label();
            this.label11 = new Label();
            this.密码label = new Label();
            this.确认密码label = new Label();
            this.单位名称label = new Label();
            this.姓名label = new Label();
            this.手机号码label = new Label();
            this.QQ号码label = new Label();
            this.收货地址label = new Label();
            this.dataGridView1 = new DataGridView();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // 用户名textBox
            // 
            this.用户名textBox.Location = new Point(184, 133);
            this.用户名textBox.Margin = new Padding(3, 2, 3, 2);
            this.用户名textBox.Name = "用户名textBox";
            this.用户名textBox.Size = new Size(315, 25);
            this.用户名textBox.TabIndex = 34;
            // 
            // button取消
            // 
            this.button取消.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button取消.Location = new Point(340, 507);
            this.button取消.Margin = new Padding(3, 2, 3, 2);
            this.button取消.Name = "button取消";
            this.button取消.Size = new Size(109, 35);
            this.button取消.TabIndex = 33;
            this.button取消.Text = "取  消";
            this.button取消.UseVisualStyleBackColor = true;
            this.button取消.Click += new EventHandler(this.button取消_Click);
            // 
            // button保存
            // 
            this.button保存.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button保存.Location = new Point(184, 507);
            this.button保存.Margin = new Padding(3, 2, 3, 2);
            this.button保存.Name = "button保存";
            this.button保存.Size = new Size(109, 35);
            this.button保存.TabIndex = 32;
            this.button保存.Text = "保  存";
            this.button保存.UseVisualStyleBackColor = true;
            this.button保存.Click += new EventHandler(this.button保存_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(111, 136);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 31;
            this.label1.Text = "用户名：";
            // 
            // 注册标题
            // 
            this.注册标题.AutoSize = true;
            this.注册标题.Font = new Font("微软雅黑", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.注册标题.ForeColor = Color.Black;
            this.注册标题.Location = new Point(195, 40);
            this.注册标题.Name = "注册标题";
            this.注册标题.Size = new Size(283, 52);
            this.注册标题.TabIndex = 35;
            this.注册标题.Text = "新 用 户 注  册";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(126, 182);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 15);
            this.label3.TabIndex = 36;
            this.label3.Text = "密码：";
            // 
            // 密码textBox
            // 
            this.密码textBox.Location = new Point(184, 179);
            this.密码textBox.Name = "密码textBox";
            this.密码textBox.Size = new Size(315, 25);
            this.密码textBox.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(96, 225);
            this.label4.Name = "label4";
            this.label4.Size = new Size(82, 15);
            this.label4.TabIndex = 38;
            this.label4.Text = "确认密码：";
            // 
            // 确认密码textBox
            // 
            this.确认密码textBox.Location = new Point(184, 222);
            this.确认密码textBox.Name = "确认密码textBox";
            this.确认密码textBox.Size = new Size(315, 25);
            this.确认密码textBox.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(96, 272);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 15);
            this.label5.TabIndex = 40;
            this.label5.Text = "单位名称：";
            // 
            // 单位名称textBox
            // 
            this.单位名称textBox.Location = new Point(184, 269);
            this.单位名称textBox.Name = "单位名称textBox";
            this.单位名称textBox.Size = new Size(315, 25);
            this.单位名称textBox.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(140, 406);
            this.label6.Name = "label6";
            this.label6.Size = new Size(31, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "QQ:";
            // 
            // 姓名textBox
            // 
            this.姓名textBox.Location = new Point(184, 312);
            this.姓名textBox.Name = "姓名textBox";
            this.姓名textBox.Size = new Size(315, 25);
            this.姓名textBox.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(126, 315);
            this.label7.Name = "label7";
            this.label7.Size = new Size(52, 15);
            this.label7.TabIndex = 44;
            this.label7.Text = "姓名：";
            // 
            // 手机号码textBox
            // 
            this.手机号码textBox.Location = new Point(184, 358);
            this.手机号码textBox.Name = "手机号码textBox";
            this.手机号码textBox.Size = new Size(315, 25);
            this.手机号码textBox.TabIndex = 45;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(96, 455);
            this.label8.Name = "label8";
            this.label8.Size = new Size(82, 15);
            this.label8.TabIndex = 46;
            this.label8.Text = "收货地址：";
            // 
            // QQ号码textBox
            // 
            this.QQ号码textBox.Location = new Point(184, 403);
            this.QQ号码textBox.Name = "QQ号码textBox";
            this.QQ号码textBox.Size = new Size(315, 25);
            this.QQ号码textBox.TabIndex = 47;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(96, 361);
            this.label9.Name = "label9";
            this.label9.Size = new Size(82, 15);
            this.label9.TabIndex = 48;
            this.label9.Text = "手机号码：";
            // 
            // 收货地址textBox
            // 
            this.收货地址textBox.Location = new Point(184, 452);
            this.收货地址textBox.Name = "收货地址textBox";
            this.收货地址textBox.Size = new Size(315, 25);
            this.收货地址textBox.TabIndex = 49;
            // 
            // 用户名label
            // 
            this.用户名label.AutoSize = true;
            this.用户名label.ForeColor = Color.Red;
            this.用户名label.Location = new Point(509, 136);
            this.用户名label.Name = "用户名label";
            this.用户名label.Size = new Size(45, 15);
            this.用户名label.TabIndex = 50;
            this.用户名label.Text = "*必填";
            this.用户名label.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = Color.Red;
            this.label11.Location = new Point(43, 564);
            this.label11.Name = "label11";
            this.label11.Size = new Size(505, 25);
            this.label11.TabIndex = 51;
            this.label11.Text = "   注册用户享有购机折扣、机型随意下载、功能定制等服务";
            // 
            // 密码label
            // 
            this.密码label.AutoSize = true;
            this.密码label.ForeColor = Color.Red;
            this.密码label.Location = new Point(509, 182);
            this.密码label.Name = "密码label";
            this.密码label.Size = new Size(45, 15);
            this.密码label.TabIndex = 52;
            this.密码label.Text = "*必填";
            this.密码label.Visible = false;
            // 
            // 确认密码label
            // 
            this.确认密码label.AutoSize = true;
            this.确认密码label.ForeColor = Color.Red;
            this.确认密码label.Location = new Point(505, 225);
            this.确认密码label.Name = "确认密码label";
            this.确认密码label.Size = new Size(45, 15);
            this.确认密码label.TabIndex = 53;
            this.确认密码label.Text = "*必填";
            this.确认密码label.Visible = false;
            // 
            // 单位名称label
            // 
            this.单位名称label.AutoSize = true;
            this.单位名称label.ForeColor = Color.Red;
            this.单位名称label.Location = new Point(505, 272);
            this.单位名称label.Name = "单位名称label";
            this.单位名称label.Size = new Size(45, 15);
            this.单位名称label.TabIndex = 54;
            this.单位名称label.Text = "*必填";
            this.单位名称label.Visible = false;
            // 
            // 姓名label
            // 
            this.姓名label.AutoSize = true;
            this.姓名label.ForeColor = Color.Red;
            this.姓名label.Location = new Point(505, 315);
            this.姓名label.Name = "姓名label";
            this.姓名label.Size = new Size(45, 15);
            this.姓名label.TabIndex = 55;
            this.姓名label.Text = "*必填";
            this.姓名label.Visible = false;
            // 
            // 手机号码label
            // 
            this.手机号码label.AutoSize = true;
            this.手机号码label.ForeColor = Color.Red;
            this.手机号码label.Location = new Point(505, 361);
            this.手机号码label.Name = "手机号码label";
            this.手机号码label.Size = new Size(45, 15);
            this.手机号码label.TabIndex = 56;
            this.手机号码label.Text = "*必填";
            this.手机号码label.Visible = false;
            // 
            // QQ号码label
            // 
            this.QQ号码label.AutoSize = true;
            this.QQ号码label.ForeColor = Color.Red;
            this.QQ号码label.Location = new Point(505, 406);
            this.QQ号码label.Name = "QQ号码label";
            this.QQ号码label.Size = new Size(45, 15);
            this.QQ号码label.TabIndex = 57;
            this.QQ号码label.Text = "*必填";
            this.QQ号码label.Visible = false;
            // 
            // 收货地址label
            // 
            this.收货地址label.AutoSize = true;
            this.收货地址label.ForeColor = Color.Red;
            this.收货地址label.Location = new Point(505, 455);
            this.收货地址label.Name = "收货地址label";
            this.收货地址label.Size = new Size(45, 15);
            this.收货地址label.TabIndex = 58;
            this.收货地址label.Text = "*必填";
            this.收货地址label.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(48, 24);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.Size = new Size(72, 84);
            this.dataGridView1.TabIndex = 59;
            this.dataGridView1.Visible = false;
            // 
            // 注册FORM
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(709, 598);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.收货地址label);
            this.Controls.Add(this.QQ号码label);
            this.Controls.Add(this.手机号码label);
            this.Controls.Add(this.姓名label);
            this.Controls.Add(this.单位名称label);
            this.Controls.Add(this.确认密码label);
            this.Controls.Add(this.密码label);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.用户名label);
            this.Controls.Add(this.收货地址textBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.QQ号码textBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.手机号码textBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.姓名textBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.单位名称textBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.确认密码textBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.密码textBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.注册标题);
            this.Controls.Add(this.用户名textBox);
            this.Controls.Add(this.button取消);
            this.Controls.Add(this.button保存);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "注册FORM";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.注册FORM_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
