/*
 * A Windows Forms calculator in which the form itself holds all calculation state. Digit buttons
 * build the current operand in tmp arithmetically, multiplying by ten for integer digits and
 * dividing by powers of ten, counted by dotnum, for fractional ones. Operator buttons all pass
 * through btn_Oper, which folds tmp into the running result res according to the pending operator
 * opt and the press counter num, calling calc first when a different operator is already pending.
 * Typing, backspace and paste re-parse the display text back into tmp, dot and dotnum so button
 * entry can continue from it. A single memory slot, ShowNum, backs the MS, M+, MR and MC buttons,
 * and lblText shows "M" after a store.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace jisuanqi
{
	/// <summary>
	/// Form1 计算器窗体
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{

		////////////////////////////////////////////////////////////////////////////////////////
		//定义常量
		//定义操作
		public const int NULL=0,ADD=1,SUB=2,MUL=3,DIV=4,Square=5,SquareRoot=6;
		//定义小数点标志
		public const int NODOT=0,HASDOT=1;
		////////////////////////////////////////////////////////////////////////////////////////

		////////////////////////////////////////////////////////////////////////////////////////
		//窗体中的按钮
		private System.Windows.Forms.Button button1;//backspace键
		private System.Windows.Forms.Button button4;//清空内存数据MC
		private System.Windows.Forms.Button button10;//读取内存数据MR
		private System.Windows.Forms.Button ce;//仅清空当前作用域CE
		private System.Windows.Forms.Button c;//清空当前声明的变量c
		private System.Windows.Forms.Button btn_7;//数字键7
		private System.Windows.Forms.Button btn_8;//数字键8
		private System.Windows.Forms.Button btn_9;//数字键9
		private System.Windows.Forms.Button btn_div;//除法键（/）
		private System.Windows.Forms.Button btn_sqr;//开平方键
		private System.Windows.Forms.Button button15;//求百分比键
		private System.Windows.Forms.Button btn_4;//数字键4
		private System.Windows.Forms.Button btn_5;//数字键5
		private System.Windows.Forms.Button btn_6;//数字键6
		private System.Windows.Forms.Button btn_mul;//乘法键
		private System.Windows.Forms.Button button16;//保存内存数据MS
		private System.Windows.Forms.Button btn_1;//数字键1
		private System.Windows.Forms.Button btn_2;//数字键2
		private System.Windows.Forms.Button btn_3;//数字键3
		private System.Windows.Forms.Button btn_sub;//减法键(-)
		private System.Windows.Forms.Button btn_rev;//求倒数键
		private System.Windows.Forms.Button button22;//累加内存数据M+
		private System.Windows.Forms.Button btn_0;//数字键0
		private System.Windows.Forms.Button btn_sign;//正负号键
		private System.Windows.Forms.Button btn_dot;//小数点键
		private System.Windows.Forms.Button btn_add;//加法键（+）
		private System.Windows.Forms.Button btn_equ;//计算结果键
		////////////////////////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		/// <summary>
		/// The display box; besides showing values, after user edits its text is parsed back into
		/// tmp.
		/// </summary>
		private System.Windows.Forms.TextBox txtShow;

		////////////////////////////////////////////////////////////////////////////////////////
		//内存标志
		private System.Windows.Forms.Label lblText;

		/// <summary>
		/// Builds the controls, then attaches the key filter and the text-change handler to
		/// txtShow; the designer also wires its own KeyPress handler, so both run on each key.
		/// </summary>
		public Form1()
		{
			//
			// Windows Form设计器需要该调用
			//
			InitializeComponent();

			//为文本框添加监听键盘输入的事件
			//只允许输数字、退格和小数点，不能到字母
			txtShow.KeyPress += new KeyPressEventHandler(this.txtShow_KeyPress);
			txtShow.TextChanged += new EventHandler(this.txtShow_TextChanged);

		}
		/// 监听键盘输入
		private void txtShow_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Any key other than a digit, backspace or '.' is marked handled so the box ignores
			// it, e.g. 'a' or '-' typed at the keyboard is dropped.
			if ((e.KeyChar>'9'||e.KeyChar<'0')&&e.KeyChar!='\b'&&e.KeyChar!='.')//只能输入数字、退格和小数点，若输入其他的字符，则返回值为真，表明该事件已处理
				e.Handled=true;

		}
		/// 用户修改了文本框，修改后的数作为操作数
		private void txtShow_TextChanged(object sender, EventArgs e)
		{
			// Acts only while Modified is set, and clears it afterwards so the flag reflects only
			// later edits.
			if(this.txtShow.Modified)
			{
				// TryParse leaves tmp at 0 when the text is not a number, e.g. an empty box.
				double.TryParse(this.txtShow.Text,out this.tmp);
				this.dot=this.txtShow.Text.IndexOf('.')<0?NODOT:HASDOT;//修改后的数是否为小数
				// Counts characters after the first point: "12.34" gives 5-1-2=2. Without a point
				// IndexOf is -1, so "123" gives 3, but that count is not read while dot is NODOT,
				// and pressing "." resets it to 0.
				this.dotnum=this.txtShow.Text.Length-1-this.txtShow.Text.IndexOf('.');//小数位数
				this.txtShow.Modified=false;
			}
		}


		/// <summary>
		/// res is the accumulated left-hand value; tmp is the operand being entered, typed, pasted
		/// or recalled.
		/// </summary>
		private double res=0,tmp=0;//分别表示结果和操作数
		/// <summary>
		/// Holds the pending operator constant; NULL means no operation is waiting for calc.
		/// </summary>
		private int opt=NULL;//记录运算符
		private int dot=NODOT;//记录小数点

		/// <summary>
		/// Counts operator presses since the last "=" or clear; while it is 0 the next operator
		/// takes tmp as the starting res instead of combining it, and calc treats 0 as nothing to
		/// compute.
		/// </summary>
		private int	num=0;//记录操作数的位数
		/// <summary>
		/// Digits after the point entered so far; the next fractional digit is divided by 10 to the
		/// power dotnum+1.
		/// </summary>
		private int dotnum=0;//记录小数位数
		/// <summary>
		/// Caption of the button last routed through btn_Oper, used as the switch key there.
		/// </summary>
		private string strOper;//记录运算符
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose, not from a
			// finalizer; base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtShow = new System.Windows.Forms.TextBox();

			this.button1 = new System.Windows.Forms.Button();
			this.ce = new System.Windows.Forms.Button();
			this.c = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.btn_7 = new System.Windows.Forms.Button();
			this.btn_8 = new System.Windows.Forms.Button();
			this.btn_9 = new System.Windows.Forms.Button();
			this.btn_div = new System.Windows.Forms.Button();
			this.btn_sqr = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.btn_4 = new System.Windows.Forms.Button();
			this.btn_5 = new System.Windows.Forms.Button();
			this.btn_6 = new System.Windows.Forms.Button();
			this.btn_mul = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.btn_1 = new System.Windows.Forms.Button();
			this.btn_2 = new System.Windows.Forms.Button();
			this.btn_3 = new System.Windows.Forms.Button();
			this.btn_sub = new System.Windows.Forms.Button();
			this.btn_rev = new System.Windows.Forms.Button();
			this.button22 = new System.Windows.Forms.Button();
			this.btn_0 = new System.Windows.Forms.Button();
			this.btn_sign = new System.Windows.Forms.Button();
			this.btn_dot = new System.Windows.Forms.Button();
			this.btn_add = new System.Windows.Forms.Button();
			this.btn_equ = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtShow
			// 
			this.txtShow.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.txtShow.Location = new System.Drawing.Point(3, 15);
			this.txtShow.Name = "txtShow";
			this.txtShow.Size = new System.Drawing.Size(240, 21);
			this.txtShow.TabIndex = 0;
			this.txtShow.Text = "0";
			this.txtShow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtShow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtShow_KeyPress_1);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(57, 42);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(78, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Backspace";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ce
			// 
			this.ce.Location = new System.Drawing.Point(144, 42);
			this.ce.Name = "ce";
			this.ce.Size = new System.Drawing.Size(57, 23);
			this.ce.TabIndex = 2;
			this.ce.Text = "CE";
			this.ce.Click += new System.EventHandler(this.ce_Click);
			// 
			// c
			// 
			this.c.Location = new System.Drawing.Point(204, 42);
			this.c.Name = "c";
			this.c.Size = new System.Drawing.Size(39, 23);
			this.c.TabIndex = 3;
			this.c.Text = "c";
			this.c.Click += new System.EventHandler(this.c_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(15, 69);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(30, 23);
			this.button4.TabIndex = 4;
			this.button4.Text = "MC";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// btn_7
			// 
			this.btn_7.Location = new System.Drawing.Point(57, 69);
			this.btn_7.Name = "btn_7";
			this.btn_7.Size = new System.Drawing.Size(33, 23);
			this.btn_7.TabIndex = 5;
			this.btn_7.Tag = "7";
			this.btn_7.Text = "7";
			this.btn_7.Click += new System.EventHandler(this.btn_7_Click);
			// 
			// btn_8
			// 
			this.btn_8.Location = new System.Drawing.Point(96, 69);
			this.btn_8.Name = "btn_8";
			this.btn_8.Size = new System.Drawing.Size(33, 23);
			this.btn_8.TabIndex = 6;
			this.btn_8.Tag = "8";
			this.btn_8.Text = "8";
			this.btn_8.Click += new System.EventHandler(this.btn_8_Click);
			// 
			// btn_9
			// 
			this.btn_9.Location = new System.Drawing.Point(132, 69);
			this.btn_9.Name = "btn_9";
			this.btn_9.Size = new System.Drawing.Size(33, 23);
			this.btn_9.TabIndex = 7;
			this.btn_9.Tag = "9";
			this.btn_9.Text = "9";
			this.btn_9.Click += new System.EventHandler(this.btn_9_Click);
			// 
			// btn_div
			// 
			this.btn_div.Location = new System.Drawing.Point(168, 69);
			this.btn_div.Name = "btn_div";
			this.btn_div.Size = new System.Drawing.Size(33, 23);
			this.btn_div.TabIndex = 8;
			this.btn_div.Text = "/";
			this.btn_div.Click += new System.EventHandler(this.btn_div_Click);
			// 
			// btn_sqr
			// 
			this.btn_sqr.Location = new System.Drawing.Point(204, 69);
			this.btn_sqr.Name = "btn_sqr";
			this.btn_sqr.Size = new System.Drawing.Size(39, 23);
			this.btn_sqr.TabIndex = 9;
			this.btn_sqr.Text = "sqrt";
			this.btn_sqr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_sqr.Click += new System.EventHandler(this.btn_sqr_Click);
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(15, 101);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(30, 23);
			this.button10.TabIndex = 10;
			this.button10.Text = "MR";
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// btn_4
			// 
			this.btn_4.Location = new System.Drawing.Point(57, 102);
			this.btn_4.Name = "btn_4";
			this.btn_4.Size = new System.Drawing.Size(33, 23);
			this.btn_4.TabIndex = 11;
			this.btn_4.Tag = "4";
			this.btn_4.Text = "4";
			this.btn_4.Click += new System.EventHandler(this.btn_4_Click);
			// 
			// btn_5
			// 
			this.btn_5.Location = new System.Drawing.Point(96, 102);
			this.btn_5.Name = "btn_5";
			this.btn_5.Size = new System.Drawing.Size(33, 23);
			this.btn_5.TabIndex = 12;
			this.btn_5.Tag = "5";
			this.btn_5.Text = "5";
			this.btn_5.Click += new System.EventHandler(this.btn_5_Click);
			// 
			// btn_6
			// 
			this.btn_6.Location = new System.Drawing.Point(132, 102);
			this.btn_6.Name = "btn_6";
			this.btn_6.Size = new System.Drawing.Size(33, 23);
			this.btn_6.TabIndex = 13;
			this.btn_6.Tag = "6";
			this.btn_6.Text = "6";
			this.btn_6.Click += new System.EventHandler(this.btn_6_Click);
			// 
			// btn_mul
			// 
			this.btn_mul.Location = new System.Drawing.Point(168, 102);
			this.btn_mul.Name = "btn_mul";
			this.btn_mul.Size = new System.Drawing.Size(33, 23);
			this.btn_mul.TabIndex = 14;
			this.btn_mul.Text = "*";
			this.btn_mul.Click += new System.EventHandler(this.btn_mul_Click);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(204, 102);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(39, 23);
			this.button15.TabIndex = 15;
			this.button15.Text = "%";
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// button16
			// 
			this.button16.Location = new System.Drawing.Point(15, 133);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(30, 23);
			this.button16.TabIndex = 16;
			this.button16.Text = "MS";
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// btn_1
			// 
			this.btn_1.Location = new System.Drawing.Point(60, 135);
			this.btn_1.Name = "btn_1";
			this.btn_1.Size = new System.Drawing.Size(33, 23);
			this.btn_1.TabIndex = 17;
			this.btn_1.Tag = "1";
			this.btn_1.Text = "1";
			this.btn_1.Click += new System.EventHandler(this.btn_1_Click);
			// 
			// btn_2
			// 
			this.btn_2.Location = new System.Drawing.Point(96, 135);
			this.btn_2.Name = "btn_2";
			this.btn_2.Size = new System.Drawing.Size(33, 23);
			this.btn_2.TabIndex = 18;
			this.btn_2.Tag = "2";
			this.btn_2.Text = "2";
			this.btn_2.Click += new System.EventHandler(this.btn_2_Click);
			// 
			// btn_3
			// 
			this.btn_3.Location = new System.Drawing.Point(132, 135);
			this.btn_3.Name = "btn_3";
			this.btn_3.Size = new System.Drawing.Size(33, 23);
			this.btn_3.TabIndex = 19;
			this.btn_3.Tag = "3";
			this.btn_3.Text = "3";
			this.btn_3.Click += new System.EventHandler(this.btn_3_Click);
			// 
			// btn_sub
			// 
			this.btn_sub.Location = new System.Drawing.Point(168, 135);
			this.btn_sub.Name = "btn_sub";
			this.btn_sub.Size = new System.Drawing.Size(33, 23);
			this.btn_sub.TabIndex = 20;
			this.btn_sub.Text = "-";
			this.btn_sub.Click += new System.EventHandler(this.btn_sub_Click);
			// 
			// btn_rev
			// 
			this.btn_rev.Location = new System.Drawing.Point(204, 135);
			this.btn_rev.Name = "btn_rev";
			this.btn_rev.Size = new System.Drawing.Size(39, 23);
			this.btn_rev.TabIndex = 21;
			this.btn_rev.Text = "1/x";
			this.btn_rev.Click += new System.EventHandler(this.btn_rev_Click);
			// 
			// button22
			// 
			this.button22.Location = new System.Drawing.Point(15, 165);
			this.button22.Name = "button22";
			this.button22.Size = new System.Drawing.Size(30, 23);
			this.button22.TabIndex = 22;
			this.button22.Text = "M+";
			this.button22.Click += new System.EventHandler(this.button22_Click);
			// 
			// btn_0
			// 
			this.btn_0.Location = new System.Drawing.Point(57, 165);
			this.btn_0.Name = "btn_0";
			this.btn_0.Size = new System.Drawing.Size(33, 23);
			this.btn_0.TabIndex = 23;
			this.btn_0.Tag = "0";
			this.btn_0.Text = "0";
			this.btn_0.Click += new System.EventHandler(this.btn_0_Click);
			// 
			// btn_sign
			// 
			this.btn_sign.Location = new System.Drawing.Point(96, 165);
			this.btn_sign.Name = "btn_sign";
			this.btn_sign.Size = new System.Drawing.Size(33, 23);
			this.btn_sign.TabIndex = 24;
			this.btn_sign.Text = "+/-";
			this.btn_sign.Click += new System.EventHandler(this.btn_sign_Click);
			// 
			// btn_dot
			// 
			this.btn_dot.Location = new System.Drawing.Point(132, 165);
			this.btn_dot.Name = "btn_dot";
			this.btn_dot.Size = new System.Drawing.Size(33, 23);
			this.btn_dot.TabIndex = 25;
			this.btn_dot.Text = ".";
			this.btn_dot.Click += new System.EventHandler(this.btn_dot_Click);
			// 
			// btn_add
			// 
			this.btn_add.Location = new System.Drawing.Point(168, 165);
			this.btn_add.Name = "btn_add";
			this.btn_add.Size = new System.Drawing.Size(33, 23);
			this.btn_add.TabIndex = 26;
			this.btn_add.Text = "+";
			this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
			// 
			// btn_equ
			// 
			this.btn_equ.Location = new System.Drawing.Point(204, 165);
			this.btn_equ.Name = "btn_equ";
			this.btn_equ.Size = new System.Drawing.Size(39, 23);
			this.btn_equ.TabIndex = 27;
			this.btn_equ.Text = "=";
			this.btn_equ.Click += new System.EventHandler(this.btn_equ_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEdit,
            this.menuItem1});
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 0;
			this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCopy,
            this.menuItemPaste});
			this.menuItemEdit.Text = "编辑(&E)";
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 0;
			this.menuItemCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItemCopy.Text = "复制(&C)";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 1;
			this.menuItemPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuItemPaste.Text = "粘贴(&P)";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem3});
			this.menuItem1.Text = "帮助(&H)";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "帮助主题";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "关于主题";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// lblText
			// 
			this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblText.Location = new System.Drawing.Point(12, 39);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(30, 23);
			this.lblText.TabIndex = 28;
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(247, 197);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btn_equ);
			this.Controls.Add(this.btn_add);
			this.Controls.Add(this.btn_dot);
			this.Controls.Add(this.btn_sign);
			this.Controls.Add(this.btn_0);
			this.Controls.Add(this.button22);
			this.Controls.Add(this.btn_rev);
			this.Controls.Add(this.btn_sub);
			this.Controls.Add(this.btn_3);
			this.Controls.Add(this.btn_2);
			this.Controls.Add(this.btn_1);
			this.Controls.Add(this.button16);
			this.Controls.Add(this.button15);
			this.Controls.Add(this.btn_mul);
			this.Controls.Add(this.btn_6);
			this.Controls.Add(this.btn_5);
			this.Controls.Add(this.btn_4);
			this.Controls.Add(this.button10);
			this.Controls.Add(this.btn_sqr);
			this.Controls.Add(this.btn_div);
			this.Controls.Add(this.btn_9);
			this.Controls.Add(this.btn_8);
			this.Controls.Add(this.btn_7);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.c);
			this.Controls.Add(this.ce);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.txtShow);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "计算器";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The single memory slot; MR treats 0 as empty and leaves the display alone.
		/// </summary>
		private double ShowNum;
		private string ShowNum1;
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop with this form as the main window; the STAThread attribute is
			// what allows the clipboard calls used by copy and paste.
			Application.Run(new Form1());
		}

		//记录按钮
		private void button16_Click(object sender, System.EventArgs e)
		{
			// MS stores only when the display is not exactly "0", so storing zero leaves memory
			// and the label unchanged; tmp is then zeroed so the next digit starts a fresh number
			// while the stored value stays on screen.
			if(this.txtShow.Text!="0")
			{
				double.TryParse(this.txtShow.Text,out this.ShowNum);//保存显示的数
				lblText.Text="M";//表示有数据在内存中
				tmp=0;
			}
		}

		//累加内存数据按钮
		private void button22_Click(object sender, System.EventArgs e)
		{
			// M+ adds the displayed number (0 if it does not parse) to memory and shows the new
			// total, e.g. memory 5 and display 3 give 8; it does not set the "M" label.
			double.TryParse(this.txtShow.Text,out double n);//显示的数
			this.ShowNum+=n;
			txtShow.Text=ShowNum.ToString();
			tmp=0;
		}

		//读取数据按钮
		private void button10_Click(object sender, System.EventArgs e)
		{
			// The display changes only when memory is nonzero, but tmp is always loaded, so after
			// MC the recalled operand is 0.
			if(this.ShowNum!=0)this.txtShow.Text=ShowNum.ToString();
			tmp=ShowNum;//读取的数作为操作数
		}

		///计算结果按钮
		private void btn_equ_Click(object sender, System.EventArgs e)
		{
			// Finishes the pending operation, then zeroing num makes the next operator take the
			// new operand as a fresh starting value.
			calc();//调用calc()方法，进行计算
			this.num=0;//之后输入的数开始新的计算
		}


		///运算方法


		private void calc()//计算方法
		{

			// With no operator pressed since the last "=" or clear, "=" just resets res and tmp
			// and shows 0.
			if(this.num==0)
			{
				this.res=0;
				this.tmp=0;
				this.txtShow.Text=this.res.ToString();
			}
			else
			{
				// Applies the pending operator to res and tmp, e.g. res 6, SUB, tmp 2 gives 4;
				// with no known operator it returns leaving display and flags untouched.
				switch(this.opt)
				{
					case ADD://如果是加法
						this.res=this.res+this.tmp;
						break;
					case SUB://如果是减法
						this.res=this.res-this.tmp;
						break;
					case MUL://如果是乘法
						this.res=this.res*this.tmp;
						break;
					case DIV://如果是除法
						this.res=this.res/this.tmp;
						break;
					case	SquareRoot:    //如果是开平方
						this.res  = Math.Sqrt(this.tmp);
						break;
					default:
						return;
				}
				// Resetting opt afterwards keeps the next operator press from calling calc again;
				// num is reset by the "=" handler, not here.
				this.txtShow.Text=this.res.ToString();//将计算结果赋给文本框
				//以下，恢复标志位。
				this.opt=NULL;//运算符置为：无运算符状态
				this.tmp=0;//操作数设为0
				this.dot=NODOT;
			}
		}


		/// <summary>
		/// Appends this button's Tag digit: before a point tmp becomes tmp*10+digit, so 12 then 0
		/// gives 120; after a point the digit is scaled by the incremented dotnum, so 1.2 then 0
		/// stays 1.2 with dotnum 2.
		/// </summary>
		private void btn_0_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)//检查是否为空
			{
				if(this.dot==NODOT)//还不是小数
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+n;//计算整数部分
					this.txtShow.Text=this.tmp.ToString();//将结果赋给文本框
				}
				else//当dot==HASDOT时
				{
					this.dotnum++;//小数部分位数+1
					// Example: tmp 3.1 with dotnum 1 becomes dotnum 2, digit 4 becomes 0.04, and
					// tmp becomes 3.14.
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);//计算小数部分
					this.tmp=this.tmp+n;//和整数部分相加
					this.txtShow.Text=this.tmp.ToString();//将计算结果赋给文本框
				}
			}

		}

		/// <summary>
		/// Same as the 0 key, but a negative tmp has the digit subtracted so its magnitude grows:
		/// -12 then 1 gives -120-1 = -121, and -1.2 with dotnum 1 then 1 gives -1.21.
		/// </summary>
		private void btn_1_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}

			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_2_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{	
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_3_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_4_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_5_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
			
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_6_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_7_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_8_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Same digit logic as the 1 key, using this button's Tag.
		/// </summary>
		private void btn_9_Click(object sender, System.EventArgs e)
		{
			//检查sender参数所引用的对象是否是Button类或其派生类的实例
			Button btn = sender as Button;
			//如果不是，则放回false；如果是，则返回true,继续检测
			if(btn!=null)
			{
				if(this.dot==NODOT)
				{
					double n=double.Parse(btn.Tag.ToString());
					this.tmp=this.tmp*10+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
				else
				{
					this.dotnum++;
					double n=double.Parse(btn.Tag.ToString())/Math.Pow(10,this.dotnum);
					this.tmp=this.tmp+(this.tmp<0?-n:n);
					this.txtShow.Text=this.tmp.ToString();
				}
			}
		}

		/// <summary>
		/// Passes its own button so btn_Oper can switch on the caption "+".
		/// </summary>
		private void btn_add_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_add);
		}

		////////////////////////////////////////////////////////////////////
		//定义按钮click事件发生时的处理器
		/// <summary>
		/// 定义按钮click事件发生时的处理器..
		/// 进行运算
		/// </summary>
		private void btn_Oper(Button btn)//定义按钮发生时的处理器
		{
			// The switch keys on the button caption, so captions set in InitializeComponent must
			// match the case labels exactly, or the press does nothing.
			this.strOper=btn.Text;//记录发生事件的按钮的标题（运算符）
			
			switch(strOper)
			{
				case "/"://如果发生事件的按钮是除（“/")
					// A different pending operator is finished by calc first, so mixed operators
					// combine strictly left to right: 2 + 3 * 4 = gives 5 at "*" and 20 at "=".
					if ((this.opt!=NULL)&&(this.opt!=DIV))//基于优先级，运算使用的中间变量
						this.calc();
					this.opt = DIV;
					// The first operator takes tmp as res; a repeated "/" divides res by tmp, but
					// only when tmp is nonzero, so 8 / 2 / shows 8 and then 4.
					if (this.num!=0)
					{
						if (this.tmp!=0)
							this.res = this.res/this.tmp;
					}
					else
						this.res  = this.tmp;
					// Marks that an operand was consumed, and clears tmp and the point flag so the
					// next digits start a new number while the display keeps showing res.
					this.num ++;
					this.tmp = 0;
					this.txtShow.Text = this.res.ToString ();
					this.dot=NODOT;
					break;
				case "*"://如果发生事件的按钮是乘（“*")
					// Same pattern as division, except a repeated "*" with tmp 0 leaves res
					// unchanged.
					if ((this.opt!=NULL)&&(this.opt!=MUL))
						this.calc ();
					this.opt = MUL;
					if (this.num!=0)
					{
						if (this.tmp!=0)
							this.res = this.res*this.tmp;
					}	
					else
						this.res = this.tmp;
					this.num ++;
					this.tmp = 0;
					this.txtShow.Text = this.res.ToString ();
					this.dot=NODOT;
					break;
				case "+"://如果发生事件的按钮是加（“+")
					if ((this.opt!=NULL)&&(this.opt!=ADD))
						this.calc ();
					this.opt = ADD;
					// Unlike "/" and "*", a repeated "+" or "-" combines even a zero tmp, which
					// leaves res unchanged anyway; e.g. 2 + 3 + shows 2 and then 5.
					if (this.num!=0)
						this.res = this.res+this.tmp;
					else
						this.res = this.tmp;
					this.num ++;
					this.tmp = 0;
					this.txtShow.Text = this.res.ToString ();
					this.dot=NODOT;
					break;
				case "-":
					if ((this.opt!=NULL)&&(this.opt!=SUB))
						this.calc ();
					this.opt = SUB;
					if (this.num!=0)
						this.res = this.res - this.tmp;
					else
						this.res = this.tmp;
					this.num ++;
					this.tmp = 0;
					this.txtShow.Text = this.res.ToString ();
					this.dot=NODOT;
					break;
				case "sqrt":
					// Finishes any pending operation first, which zeroes tmp, so 5 + 4 sqrt roots
					// res 9 and shows 3; a positive typed operand with nothing pending is rooted
					// directly, and when neither value is positive res is left as it was.
					if (this.opt!=NULL)
						this.calc ();
					if (this.tmp>0)
						this.res  = Math.Sqrt(this.tmp);
					else
					{
						if (this.res>0)
							this.res  = Math.Sqrt(this.res);
					}
					this.txtShow.Text = this.res.ToString ();
					this.num ++;
					this.tmp = 0;
					this.dot=NODOT;
					break;
				case "1/x"://如果发生事件的按钮是倒数（“1/x")
					if (this.opt!=NULL)
						this.calc ();
					// Takes the reciprocal of the typed operand when nonzero, otherwise of res,
					// e.g. 4 then 1/x shows 0.25.
					if (this.tmp!=0)
						this.res  = 1/this.tmp;
					else
						this.res  = 1/this.res;
					this.txtShow.Text = this.res.ToString ();
					this.num ++;
					this.tmp = 0;
					this.dot=NODOT;
					break;
				case "."://如果发生的是小数点
					// A second point is ignored; the first resets dotnum so the next digit is
					// divided by 10. The display shows no point until a digit follows.
					if (this.dot == HASDOT)
						break;
					this.dot = HASDOT;
					this.dotnum = 0;
					break;
				case "+/-"://发生事件的按钮是正负号（“+/-")
					// Negates the operand being typed when nonzero, otherwise negates the
					// displayed result.
					if (this.tmp!=0)
					{
						this.tmp = -tmp;
						this.txtShow.Text = this.tmp.ToString ();
					}
					else
					{
						this.res = -this.res;
						this.txtShow.Text = this.res.ToString ();
					}
					this.dot=NODOT;
					break;
				// CE and c reset the same calculation state and leave memory alone; they differ
				// only in whether the display is left empty or shows "0".
				case "CE"://发生事件的按钮是清空器
					this.res = 0;
					this.tmp = 0;
					this.opt = NULL;
					this.dot=NODOT;
					this.num = 0;
					this.dotnum = 0;
					this.txtShow.Text = "";
					break;
				case "c"://发生事件的按钮是清空器
					this.res = 0;
					this.tmp = 0;
					this.opt = NULL;
					this.dot=NODOT;
					this.num = 0;
					this.dotnum = 0;
					this.txtShow.Text = "0";
					break;
				   
				case "%"://发生事件的按钮是百分比按钮
                    // With nothing pending, the operand becomes a plain percentage (50 gives 0.5);
                    // with an operator pending it becomes that percent of res, so 200 + 10 % shows
                    // 20 and "=" then gives 220; a zero operand divides res by 100 instead.
                    if (this.tmp != 0)//计算操作数的百分比
                    {

                        if (this.opt == NULL)
                            this.tmp = this.tmp / 100;
                        if (this.opt != NULL)
                            this.tmp = this.res * this.tmp / 100;
                        this.txtShow.Text = this.tmp.ToString();
                    }
                    else//计算结果的百分比
                    {
                        this.res = this.res / 100;
                        this.txtShow.Text = this.res.ToString();
                    }
                    this.dot = NODOT;
                    break;
			}
		}


		/// <summary>
		/// These wrappers all hand their own button to btn_Oper, where the caption selects the
		/// case.
		/// </summary>
		private void btn_sign_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_sign);
		}

		private void btn_dot_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_dot);
		}

		private void btn_sub_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_sub);
		}

		private void btn_mul_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_mul);
		}

		private void btn_div_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_div);
		}

		private void button15_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.button15);
		}

		private void btn_rev_Click(object sender, System.EventArgs e)
		{
            this.btn_Oper(this.btn_rev);
		}

		private void btn_sqr_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.btn_sqr);
		}

		private void c_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.c);
		}

		private void ce_Click(object sender, System.EventArgs e)
		{
			this.btn_Oper(this.ce);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Drops the last character and re-derives tmp, dot and dotnum the same way as the
			// text-change handler, e.g. "12.5" becomes "12." with dotnum 0, so pressing 3 then
			// gives 12.3.
			if(this.txtShow.Text.Length>0)
			{
				string strNumber=this.txtShow.Text;
				this.ShowNum1=strNumber;
				this.txtShow.Text=strNumber.Substring(0,strNumber.Length-1);
				double.TryParse(this.txtShow.Text,out this.tmp);//操作数为剩下的数
				this.dot=this.txtShow.Text.IndexOf('.')<0?NODOT:HASDOT;//剩下的数是否为小数
				this.dotnum=this.txtShow.Text.Length-1-this.txtShow.Text.IndexOf('.');//小数位数
			}
			// Once the text is empty, including after CE left it empty, the display returns to "0"
			// and the operand to 0.
			if(this.txtShow.Text.Length==0)
			{
				this.txtShow.Text="0";
				this.tmp=0;
			}
		}

		/// <summary>
		/// MC empties memory, hides the "M" label and zeroes the current operand.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)//清空内存
		{
			this.lblText.Text="";
			this.ShowNum=0;
			this.tmp=0;
		}

		/// <summary>
		/// Runs only when some text is selected, then selects and copies the whole display rather
		/// than just the selection.
		/// </summary>
		private void menuItemCopy_Click(object sender, System.EventArgs e)//复制
		{
			//如果选择的长度大于0
			if(this.txtShow.SelectionLength>0)
			{
				this.txtShow.Focus();//先获得焦点
				this.txtShow.SelectAll();//选择文本框的所有文本
				this.txtShow.Copy();//将选择的文本复制到剪贴板
			}
		}

		/// <summary>
		/// Replaces the whole display with the clipboard text, then re-derives the operand and
		/// point state from it; text that is not a number leaves tmp at 0.
		/// </summary>
		private void menuItemPaste_Click(object sender, System.EventArgs e)//粘贴
		{
			this.txtShow.Focus();//先获得焦点
			this.txtShow.SelectAll();//选择文本框的所有文本
			this.txtShow.Paste();//从剪贴板将信息粘贴到文本框
			double.TryParse(this.txtShow.Text,out this.tmp);//粘贴的数作为操作数
			this.dot=this.txtShow.Text.IndexOf('.')<0?NODOT:HASDOT;//粘贴的数是否为小数
			this.dotnum=this.txtShow.Text.Length-1-this.txtShow.Text.IndexOf('.');//小数位数
		}

		//显示帮助信息
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Opens the help file at the fixed path shown, with this form as its parent.
			Help.ShowHelp(this,@"C:\WINDOWS\Help\calc.chm");
		}

		//显示关于窗体
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Creates and shows a new modeless Form2 on every click, so repeated clicks open
			// several windows.
			Form2 form2=new Form2();
			form2.Show();
		}

		private void txtShow_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
