using System.Drawing;
using System.Windows.Forms;

namespace TorleLix.DrawLib
{
	partial class PropertiesText
	{
		private System.ComponentModel.IContainer components = null;

		public PropertiesText()
		{
			InitializeComponent();
			inputText = string.Empty;
			selectedSymbol = string.Empty;
			textAnchor = new StringFormat();
			fontText = inputTextBox.Font;
			fontColor = inputTextBox.ForeColor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.colorButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.boldButton = new System.Windows.Forms.ToolStripButton();
			this.italicButton = new System.Windows.Forms.ToolStripButton();
			this.underlineButton = new System.Windows.Forms.ToolStripButton();
			this.inputTextBox = new System.Windows.Forms.TextBox();
			this.symbolTabs = new System.Windows.Forms.TabControl();
			this.symbolPage1 = new System.Windows.Forms.TabPage();
			this.symbolPage2 = new System.Windows.Forms.TabPage();
			this.symbolPage3 = new System.Windows.Forms.TabPage();
			this.symbolPage4 = new System.Windows.Forms.TabPage();
			this.symbolPage5 = new System.Windows.Forms.TabPage();
			this.symbolPage6 = new System.Windows.Forms.TabPage();
			this.lblZoom = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.toolStrip.SuspendLayout();
			this.symbolTabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.colorButton, this.boldButton, this.italicButton, this.underlineButton });
			this.toolStrip.Name = "toolStrip";
			// 
			// colorButton: the colour palette; each item's Tag is its colour as hex RRGGBB
			// 
			this.colorButton.Name = "colorButton";
			this.colorButton.Text = "Colour";
			foreach (string hex in new string[] { "000000", "FF0000", "008000", "0000FF", "FFA500", "800080", "808080", "FFFFFF" })
				this.colorButton.DropDownItems.Add(CreateColorItem(hex));
			// 
			// boldButton, italicButton, underlineButton
			// 
			this.boldButton.Name = "boldButton";
			this.boldButton.Text = "B";
			this.boldButton.Font = new Font(this.toolStrip.Font, FontStyle.Bold);
			this.boldButton.Click += new System.EventHandler(this.BoldButton_Click);
			this.italicButton.Name = "italicButton";
			this.italicButton.Text = "I";
			this.italicButton.Font = new Font(this.toolStrip.Font, FontStyle.Italic);
			this.italicButton.Click += new System.EventHandler(this.ItalicButton_Click);
			this.underlineButton.Name = "underlineButton";
			this.underlineButton.Text = "U";
			this.underlineButton.Font = new Font(this.toolStrip.Font, FontStyle.Underline);
			this.underlineButton.Click += new System.EventHandler(this.UnderlineButton_Click);
			// 
			// inputTextBox
			// 
			this.inputTextBox.Location = new System.Drawing.Point(8, 32);
			this.inputTextBox.Multiline = true;
			this.inputTextBox.Name = "inputTextBox";
			this.inputTextBox.Size = new System.Drawing.Size(400, 80);
			this.inputTextBox.TabIndex = 0;
			// 
			// symbolTabs: six pages of symbols
			// 
			this.symbolTabs.Controls.AddRange(new System.Windows.Forms.Control[] { this.symbolPage1, this.symbolPage2, this.symbolPage3, this.symbolPage4, this.symbolPage5, this.symbolPage6 });
			this.symbolTabs.Location = new System.Drawing.Point(8, 120);
			this.symbolTabs.Name = "symbolTabs";
			this.symbolTabs.Size = new System.Drawing.Size(320, 80);
			this.symbolPage1.Name = "symbolPage1";
			this.symbolPage2.Name = "symbolPage2";
			this.symbolPage3.Name = "symbolPage3";
			this.symbolPage4.Name = "symbolPage4";
			this.symbolPage5.Name = "symbolPage5";
			this.symbolPage6.Name = "symbolPage6";
			AddSymbols(this.symbolPage1, "1", "§¶•·…‰†‡", this.SymbolLabelPage1_Click);
			AddSymbols(this.symbolPage2, "2", "()[]{}«»", this.SymbolLabelPage2_Click);
			AddSymbols(this.symbolPage3, "3", "+−×÷=≠≤≥", this.SymbolLabelPage3_Click);
			AddSymbols(this.symbolPage4, "4", "←↑→↓↖↗↘↙", this.SymbolLabelPage4_Click);
			AddSymbols(this.symbolPage5, "5", "½¼¾²³°±µ", this.SymbolLabelPage5_Click);
			AddSymbols(this.symbolPage6, "6", "★☆○●◎◇◆□", this.SymbolLabelPage6_Click);
			// 
			// lblZoom: the hovered symbol, large
			// 
			this.lblZoom.Font = new System.Drawing.Font(this.Font.FontFamily, 28F);
			this.lblZoom.Location = new System.Drawing.Point(336, 124);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.Size = new System.Drawing.Size(72, 72);
			this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// okButton, cancelButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(252, 210);
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(333, 210);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// PropertiesText
			// 
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(416, 244);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.inputTextBox, this.symbolTabs, this.lblZoom, this.okButton, this.cancelButton, this.toolStrip });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropertiesText";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text";
			this.Load += new System.EventHandler(this.PropertiesText_Load);
			this.toolStrip.ResumeLayout(false);
			this.symbolTabs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ToolStripMenuItem CreateColorItem(string hex)
		{
			Bitmap swatch = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(swatch))
				g.Clear(ParseColor("#" + hex));
			ToolStripMenuItem item = new ToolStripMenuItem("#" + hex, swatch, new System.EventHandler(this.ColorItem_Click));
			item.Tag = hex;
			return item;
		}

		private void AddSymbols(TabPage page, string title, string symbols, System.EventHandler click)
		{
			page.Text = title;
			for (int i = 0; i < symbols.Length; i++)
			{
				Label label = new Label();
				label.Text = symbols[i].ToString();
				label.Location = new System.Drawing.Point(4 + i * 30, 8);
				label.Size = new System.Drawing.Size(26, 26);
				label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				label.BackColor = Color.White;
				label.Click += click;
				label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SymbolLabel_MouseMove);
				label.MouseLeave += new System.EventHandler(this.SymbolLabel_MouseLeave);
				page.Controls.Add(label);
			}
		}

		private ToolStrip toolStrip;
		private ToolStripDropDownButton colorButton;
		private ToolStripButton boldButton;
		private ToolStripButton italicButton;
		private ToolStripButton underlineButton;
		private TextBox inputTextBox;
		private TabControl symbolTabs;
		private TabPage symbolPage1;
		private TabPage symbolPage2;
		private TabPage symbolPage3;
		private TabPage symbolPage4;
		private TabPage symbolPage5;
		private TabPage symbolPage6;
		private Label lblZoom;
		private Button okButton;
		private Button cancelButton;

		private StringFormat textAnchor;
		private string inputText;
		private Font fontText;
		private Color fontColor;
		private string selectedSymbol;
	}
}
