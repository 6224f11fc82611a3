/*
 * Tests the calculator form by clicking its buttons, firing its menu items and sending raw
 * character messages to its display. Each test gets a fresh form and checks the display text, the
 * memory mark label, or that the about form opens. Within a test, later Press calls build on the
 * state left by earlier ones.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace jisuanqi
{
	public class Form1Tests
	{
		/// <summary>
		/// xUnit makes a new instance per test, so no state leaks between tests.
		/// </summary>
		private Form1 f = new Form1();

		public Form1Tests()
		{
			// Button.PerformClick only clicks a control that can be selected, which requires the
			// form to be visible.
			this.f.Show();
		}

		//按名称依次点击按钮，返回显示框的文本
		private string Press(string names)
		{
			// Controls[name] searches only the form's direct children. An unknown name yields
			// null, so PerformClick throws.
			foreach (string name in names.Split(' '))
			{
				((Button)this.f.Controls[name]).PerformClick();
			}
			return this.f.Controls["txtShow"].Text;
		}

		[Fact]
		public void StartShowsZeroAndAboutOpensForm2()
		{
			Assert.Equal("计算器", this.f.Text);
			Assert.Equal("0", this.f.Controls["txtShow"].Text);
			// The second top-level menu, then its second item.
			this.f.Menu.MenuItems[1].MenuItems[1].PerformClick();
			Form2 about = null;
			// If several Form2 windows are open, the last one enumerated is the one checked and
			// closed.
			foreach (Form open in Application.OpenForms)
			{
				if (open is Form2)
				{
					about = (Form2)open;
				}
			}
			Assert.NotNull(about);
			Assert.Equal("关于", about.Text);
			about.Close();
		}

		[Fact]
		public void NumberEntryAndOneOperation()
		{
			Assert.Equal("1.5", this.Press("btn_1 btn_dot btn_5"));
			// 1.5 + 2.5 = 4.
			Assert.Equal("4", this.Press("btn_add btn_2 btn_dot btn_5 btn_equ"));
		}

		[Fact]
		public void UnaryKeysOnTypedNumber()
		{
			Assert.Equal("4", this.Press("btn_1 btn_6 btn_sqr"));
			Assert.Equal("0.25", this.Press("c btn_4 btn_rev"));
			// 50 becomes 0.5 with this key.
			Assert.Equal("0.5", this.Press("c btn_5 btn_0 button15"));
			Assert.Equal("-5", this.Press("c btn_5 btn_sign"));
			// Digits typed after the sign key extend the negated number: -5 then 2 gives -52.
			Assert.Equal("-52", this.Press("btn_2"));
		}

		[Fact]
		public void ChainedOperationsCarryTheResult()
		{
			// Pressing an operator shows the pending result 2+3=5; then 5*4 = 20.
			Assert.Equal("5", this.Press("btn_2 btn_add btn_3 btn_mul"));
			Assert.Equal("20", this.Press("btn_4 btn_equ"));
			Assert.Equal("1.25", this.Press("c btn_4 btn_rev btn_add btn_1 btn_equ"));
			Assert.Equal("0.2", this.Press("c btn_2 btn_add btn_3 btn_equ btn_rev"));
			Assert.Equal("5", this.Press("c btn_2 btn_add btn_3 btn_equ btn_4 btn_add btn_1 btn_equ"));
		}

		[Fact]
		public void ClearAndClearEntry()
		{
			Assert.Equal("0", this.Press("btn_7 btn_add c"));
			// C shows 0, while CE leaves the display empty.
			Assert.Equal("", this.Press("btn_7 btn_add ce"));
		}

		[Fact]
		public void BackspaceLeavesTheShortenedOperand()
		{
			Assert.Equal("12", this.Press("btn_1 btn_2 btn_3 button1"));
			Assert.Equal("13", this.Press("btn_add btn_1 btn_equ"));
			Assert.Equal("1.2", this.Press("c btn_1 btn_dot btn_5 button1 btn_2"));
			Assert.Equal("12", this.Press("c btn_1 btn_dot btn_5 button1 button1 btn_2"));
		}

		[Fact]
		public void MemoryKeysStoreRecallAddAndClear()
		{
			Control mark = this.f.Controls["lblText"];
			// Stores 5. Recall then gives 4+5=9, memory-add makes 5+9=14, and button4 clears the
			// mark.
			this.Press("btn_2 btn_add btn_3 btn_equ button16");
			Assert.Equal("M", mark.Text);
			Assert.Equal("9", this.Press("c btn_4 btn_add button10 btn_equ"));
			Assert.Equal("14", this.Press("button22"));
			this.Press("button4");
			Assert.Equal("", mark.Text);
		}

		[Fact]
		public void CopyThenPasteRestoresDisplay()
		{
			TextBox txt = (TextBox)this.f.Controls["txtShow"];
			this.Press("btn_4 btn_dot btn_2");
			txt.SelectAll();
			this.f.Menu.MenuItems[0].MenuItems[0].PerformClick();
			Assert.Equal("0", this.Press("c"));
			this.f.Menu.MenuItems[0].MenuItems[1].PerformClick();
			Assert.Equal("4.2", txt.Text);
			// Typing 5 extends the pasted 4.2 to 4.25, and 4.25+1=5.25.
			Assert.Equal("5.25", this.Press("btn_5 btn_add btn_1 btn_equ"));
		}

		[Fact]
		public void DisplayKeyPressLetsDigitsThroughAndSetsTheOperand()
		{
			// OnKeyPress is protected, so it is reached by reflection.
			MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
			KeyPressEventArgs digit = new KeyPressEventArgs('7');
			KeyPressEventArgs letter = new KeyPressEventArgs('a');
			onKeyPress.Invoke(this.f.Controls["txtShow"], new object[] { digit });
			onKeyPress.Invoke(this.f.Controls["txtShow"], new object[] { letter });
			Assert.False(digit.Handled);
			Assert.True(letter.Handled);
			//键入的字符经文本框的WM_CHAR消息处理，修改后的数作为操作数
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			this.Press("btn_2 btn_add");
			((TextBox)this.f.Controls["txtShow"]).SelectAll();
			// 'a' is rejected and the backspace drops the 5, leaving 1.2; then 2 + 1.25 = 3.25.
			foreach (char key in "1a.25\b")
			{
				wndProc.Invoke(this.f.Controls["txtShow"], new object[] { Message.Create(this.f.Controls["txtShow"].Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
			}
			Assert.Equal("1.2", this.f.Controls["txtShow"].Text);
			Assert.Equal("3.25", this.Press("btn_5 btn_equ"));
		}
	}
}
