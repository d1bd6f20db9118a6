/*
 * Starts the Windows Forms application and holds its process-wide state. Main sets the text
 * rendering options and lets the SQL_1_ADDRESS environment variable replace the configured first
 * server address. It then runs Form1 until that form closes. AppConfig is a set of public static
 * fields that forms read and write in place of passing values: login and timeout counters, saved
 * layout coordinates, two sets of SQL Server connection settings with per-server user records,
 * binary and serial buffers, and parameter tables. Its connection defaults are read from the
 * appSettings section of the application config file when the class is first initialized.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
namespace WindowsFormsApplication1
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before the first window is created.
            // SetCompatibleTextRenderingDefault throws InvalidOperationException once any window
            // exists, so both calls stay ahead of the construction of Form1.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // SQL_1_ADDRESS (for example 127.0.0.1,1433) points the program at another SQL Server.
            string address = Environment.GetEnvironmentVariable("SQL_1_ADDRESS");
            // An unset or empty variable leaves the value from the config file in place.
            if (!string.IsNullOrEmpty(address))
            {
                // Reading AppConfig here runs its static field initializers first, so
                // SQL_1_Address already holds a copy of the config value. Assigning only the
                // default would not reach that live field, so both fields are assigned.
                AppConfig.SQL_1_AddressDefault = address;
                AppConfig.SQL_1_Address = address;
            }
            // Run blocks this thread and pumps messages until Form1 closes, and then Main returns.
            Application.Run(new Form1());
        }
    }

    /// <summary>
    /// There is one copy of every field for the whole process. A value that one form assigns is
    /// what every other form reads next, and only explicit assignments change it.
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// These seven counters have no initializer, so each starts at 0, as any static int does.
        /// </summary>
        public static int 登陆缓冲计数器;//登陆时缓冲计数用
        public static int 登陆超时计数器;//超时计数用
        public static int 公共账户登陆超时计数器;//超时计数用
        public static int 公共账户上传登陆次数及时期超时计数器;//超时计数用
        public static int VIP账户判断用户名超时计数器;//超时计数用
        public static int VIP账户登陆超时计数器;//超时计数用
        public static int VIP账户上传登陆次数及时期超时计数器;//超时计数用


        /// <summary>
        /// The flags start as empty strings, so reading one before it is assigned yields "" rather
        /// than null.
        /// </summary>
        public static string 注册窗口启动标志 = "";//标志创建窗口
        public static string vip窗口启动标志 = "";//标志创建窗口

        /// <summary>
        /// Every saved coordinate and width starts at 0 until some code stores a value in it.
        /// </summary>
        public static int panel1X坐标原始值 = 0;
        public static int 机型浏览X坐标原始值 = 0;//机型选择列表X坐标原始值
        public static int 列表X坐标原始值 = 0;//列表X坐标原始值
        public static int 选项X坐标原始值 = 0;
        public static int 通用界面X坐标原始值 = 0;
        public static int 通用界面宽度原始值 = 0;
        public static int 下载界面X坐标原始值 = 0;
        public static int 下载界面宽度原始值 = 0;
        public static int WEBX坐标原始值 = 0;
        public static int 鼠标坐标 = 0;

        public static int 鼠标坐标移动值 = 0;
        /// <summary>
        /// Width and Height start at 0, and SStr starts as null, because none of them has an
        /// initializer.
        /// </summary>
        public static int Width;//显本身屏分辨率宽度
        public static int Height;//显本身屏分辨率高度
        public static string SStr;

        public static string 左右调节大小 = "";

        public static string 直接登陆标志 = "";

        public static string 当前软件名称及版本 = "百博工控客户端v2.1.rar";
        //***********************************服务器*********************************


        public static string SQL_1_AddressDefault = ConfigurationManager.AppSettings["SQL_1_Address"];
        public static string SQL_1_DatabaseDefault = "sq_appdata";
        /// <summary>
        /// The timeout is held as the text "2", not as a number, like the other connection values.
        /// </summary>
        public static string SQL_1_TimeoutDefault = "2";
        public static string SQL_1_UserIDDefault = ConfigurationManager.AppSettings["SQL_1_UserID"];
        public static string SQL_1_PasswordDefault = ConfigurationManager.AppSettings["SQL_1_Password"];

        //***********************************服务器*********************************

        public static string SQL_2_AddressDefault = ConfigurationManager.AppSettings["SQL_2_Address"];
        public static string SQL_2_DatabaseDefault = "sq_appdata";
        public static string SQL_2_TimeoutDefault = "2";
        public static string SQL_2_UserIDDefault = ConfigurationManager.AppSettings["SQL_2_UserID"];
        public static string SQL_2_PasswordDefault = ConfigurationManager.AppSettings["SQL_2_Password"];

        public static string HomePageUrl = "http://www.example/S.htm?Type=Model300";

        /// <summary>
        /// These live connection values start equal to the SQL_1 defaults above, so the first
        /// server can be used before any other settings are loaded.
        /// </summary>
        public static string SQL_1_Address = SQL_1_AddressDefault;
        /// <summary>
        /// Static initializers run in the order they appear in the source, so these copies depend
        /// on the Default fields being declared above them. Moved above those fields, they would
        /// copy null.
        /// </summary>
        public static string SQL_1_Database = SQL_1_DatabaseDefault;
        public static string SQL_1_Timeout = SQL_1_TimeoutDefault;
        public static string SQL_1_UserID = SQL_1_UserIDDefault;
        public static string SQL_1_Password = SQL_1_PasswordDefault;

        /********************备服务器***************************/

        public static string SQL_2_Address = "";
        /// <summary>
        /// The live values for the second server start empty and are not copied from the SQL_2
        /// defaults, unlike the SQL_1 set.
        /// </summary>
        public static string SQL_2_Database = "";
        public static string SQL_2_Timeout = "";
        public static string SQL_2_UserID = "";
        public static string SQL_2_Password = "";


        public static string 软件升级标志 = "";
        public static string 软件名称及版本 = "";
        public static string 下载标志 = "";//判断是否已赋值
        public static string 注册或有登陆 = "";
        /// <summary>
        /// 随机数 starts as the text "0", not as an int.
        /// </summary>
        public static string 随机数 = "0";

        //第一SQL数据库相关参数
        public static string SQL_1_用户名 = "";
        /// <summary>
        /// The SQL_1 and SQL_2 user fields form parallel sets that differ only in their prefix, one
        /// set per server. Every field in both sets starts empty.
        /// </summary>
        public static string SQL_1_密码 = "";
        public static string SQL_1_公司 = "";
        public static string SQL_1_姓名 = "";
        public static string SQL_1_电话 = "";
        public static string SQL_1_QQ号码 = "";
        public static string SQL_1_收件地址 = "";
        public static string SQL_1_注册日期 = "";
        public static string SQL_1_最后登陆日期 = "";
        public static string SQL_1_登陆次数 = "";
        public static string SQL_1_程序下载次数 = "";
        public static string SQL_1_说明书下载次数 = "";
        public static string SQL_1_最后一次下载型号 = "";
        public static string SQL_1_最后一次下载说明书型号 = "";
        public static string SQL_1_审核 = "";
        public static string SQL_1_用户提示字符 = "";//如:您的注册信息通过审核!

        //第二SQL数据库相关参数
        public static string SQL_2_用户名 = "";
        public static string SQL_2_密码 = "";
        public static string SQL_2_公司 = "";
        public static string SQL_2_姓名 = "";
        public static string SQL_2_电话 = "";
        public static string SQL_2_QQ号码 = "";
        public static string SQL_2_收件地址 = "";
        public static string SQL_2_注册日期 = "";
        public static string SQL_2_最后登陆日期 = "";
        public static string SQL_2_登陆次数 = "";
        public static string SQL_2_程序下载次数 = "";
        public static string SQL_2_说明书下载次数 = "";
        public static string SQL_2_最后一次下载型号 = "";
        public static string SQL_2_最后一次下载说明书型号 = "";
        public static string SQL_2_审核 = "";
        public static string SQL_2_用户提示字符 = "";//如:您的注册信息通过审核!


        public static string 当前状态 = "";
        public static string 用户名 = "";
        public static string 密码 = "";
        public static string 公司 = "";
        public static string 当前选择的版本 = "";
        public static string 串口模式 = "";
        public static string 充许下载 = "";

        /// <summary>
        /// Both arrays have 1,264,000 elements, so valid indices run from 0 to 1,263,999. Writing
        /// past the end throws IndexOutOfRangeException, and every element starts at 0.
        /// </summary>
        public static int[] Bin文件int数组 = new int[1264000];
        public static byte[] Bin文件Byte数组 = new byte[1264000];
        /// <summary>
        /// The frame buffer holds 200 bytes and 版本检测及时钟发送组 holds 30 bytes. Both sizes are fixed
        /// when the class is initialized.
        /// </summary>
        public static byte[] Bin文件单帧发送数组 = new byte[200];
        public static int 发送记数 = 0;
        public static int Bin文件单帧发送计数 = 0;
        public static int Bin文件总字节数 = 0;
        public static byte[] 版本检测及时钟发送组=new byte[30];

        /// <summary>
        /// These account fields repeat the SQL_1 and SQL_2 pattern, with one parallel set for each
        /// server.
        /// </summary>
        public static string SQL_1_PcUser = "";//登陆账户
        public static string SQL_1_PcPassword = "";
        public static string SQL_1_PCCo = "";
        public static string SQL_1_PcLA1 = "";
        public static string SQL_1_PcLA2 = "";
        public static string SQL_1_PcLB1 = "";
        public static string SQL_1_PcLB2 = "";
        public static string SQL_1_PcLC1 = "";
        public static string SQL_1_PcLC2 = "";
        public static string SQL_1_PcLD1 = "";
        public static string SQL_1_PcLD2 = "";
        public static string SQL_1_EnTime = "";
        public static string SQL_1_PcXGTime = "";

        public static string SQL_2_PcUser = "";//登陆账户
        public static string SQL_2_PcPassword = "";
        public static string SQL_2_PCCo = "";
        public static string SQL_2_PcLA1 = "";
        public static string SQL_2_PcLA2 = "";
        public static string SQL_2_PcLB1 = "";
        public static string SQL_2_PcLB2 = "";
        public static string SQL_2_PcLC1 = "";
        public static string SQL_2_PcLC2 = "";
        public static string SQL_2_PcLD1 = "";
        public static string SQL_2_PcLD2 = "";
        public static string SQL_2_EnTime = "";
        public static string SQL_2_PcXGTime = "";
        public static string InterLJBZ = "";
        /// <summary>
        /// The read and selection markers are strings rather than bools, and each starts empty.
        /// </summary>
        public static string SQL_1_ReadOK = "";
        public static string SQL_2_ReadOK = "";
        public static string SQL_1_2_DataSel = "";
        public static string SQL_1_BeiJinTime = "";
        public static string SQL_2_BeiJinTime = "";

        public static string PcLA1 = ""; //西门子S74-200 SMART系统参数
        public static string PcLA2 = "";
        public static string PcLA3 = "";
        public static string PcLB1 = "";
        public static string PcLB2 = "";
        public static string PcLB3 = "";
        public static string PcLC1 = "";
        public static string PcLC2 = "";
        public static string PcLC3 = "";
        public static string PcLD1 = "";
        public static string PcLD2 = "";
        public static string PcLD3 = "";
        public static string PcLE1 = "";
        public static string PcLE2 = "";
        public static string PcLE3 = "";
        public static string PcLF1 = "";
        public static string PcLF2 = "";
        public static string PcLF3 = "";
        public static string PcLG1 = "";
        public static string PcLG2 = "";
        public static string PcLG3 = "";
        public static string PcLH1 = "";
        public static string PcLH2 = "";
        public static string PcLH3 = "";
        public static string PcLI1 = "";
        public static string PcLI2 = "";
        public static string PcLI3 = "";
        public static string PcLJ1 = "";
        public static string PcLJ2 = "";
        public static string PcLJ3 = "";

        /// <summary>
        /// All 150 entries start at 0, the state that the trailing comment calls unmodified.
        /// </summary>
        public static int[] DataXG = new int[150];//用户修改界面用的数组 等于0说明没有修改过 为1说明有修改备份用的没有掉电保存的数据
        /// <summary>
        /// These display counters all start at 0.
        /// </summary>
        public static int 补水阀动态显示计数器 = 0;
        public static int 循环泵动态显示计数器 = 0;
        public static int 热泵动态显示计数器 = 0;
        public static int 回水泵动态显示计数器 = 0;
        public static int FlashRedEn = 0;//闪红标志1表示闪红

        /*********************通用界面数据存储**************************/
        public static string[,] Data = new string[1001, 122];
        /// <summary>
        /// Data and DataXGBak are each 1001 by 122, so the first index runs from 0 to 1000 and the
        /// second from 0 to 121. Their cells start as null, not "", unlike the scalar string
        /// fields.
        /// </summary>
        public static string[,] DataXGBak = new string[1001, 122];//无限存储 用于备份用户的修改参数
        /// <summary>
        /// Each mask is a power of two that isolates one bit. For a value of 10 (binary 1010), 10
        /// &amp; Bit3 gives 8, so bit 3 is set, while 10 &amp; Bit2 gives 0, so bit 2 is clear.
        /// Bit0 | Bit7 combines two masks into 129.
        /// </summary>
        public static int Bit0 = 1, Bit1 = 2, Bit2 = 4, Bit3 = 8, Bit4 = 16, Bit5 = 32, Bit6 = 64, Bit7 = 128;
        //*********************串口数据***************************************
        public static int[] 串口接收数据 = new int[2048];
        /// <summary>
        /// 串口接收数据 holds 2048 ints, indexed 0 to 2047, and the receive count starts at 0.
        /// </summary>
        public static int 串口接收计数 = 0;
        public static int 原串口数量 = 0;
        public static int PendingValue = 0;
        public static int 下载超时计数器 = 0;

        /// <summary>
        /// Mode stays at 0 until a model is stored in it.
        /// </summary>
        public static int Mode = 0;//存储机型

        public static int BDNum = 0;
        public static string 上次下载进度 = "";
        //**********************与数据库的交互******************************那个数据库出错标志
        public static int SQLErrNum = 0;
        /// <summary>
        /// Both error fields start at 0.
        /// </summary>
        public static int SQLErrNum1 = 0;

        /// <summary>
        /// This third set of connection values starts empty and is separate from the SQL_1 and
        /// SQL_2 fields. Nothing in this class copies values between them.
        /// </summary>
        public static string SQLAddress = "";
        public static string SQLDatabase = "";
        public static string SQLTimeout = "";
        public static string SQLUserID = "";
        public static string SQLPassword = "";
        public static string SqlYear = "";
        public static string Sqlmonth = "";
        public static string SqlDay = "";
        public static string SqlHour = "";
        public static string SqlMin = "";
        public static string PcUser = "";//登陆账户
        public static string PcPassword = "";
        public static string PCCo = "";
        /// <summary>
        /// 缩放状态 starts as "正常" rather than empty, so a comparison against "" does not match at
        /// startup.
        /// </summary>
        public static string 缩放状态 = "正常";
        /// <summary>
        /// This one declaration creates two separate fields, Num and SharedValue, and both start at
        /// 0.
        /// </summary>
        public static int Num = 0, SharedValue = 0;


        // 参数显示
        public static string DispMode="";
        /// <summary>
        /// The display strings start empty, and DispFJSelDataNum starts at 0.
        /// </summary>
        public static string DispModeBak = "";
        public static string DispFJSel="";
        public static int DispFJSelDataNum = 0;
        public static string 分机上传数据 = "";
        public static string 分机上传时间 = "";
    }
}
