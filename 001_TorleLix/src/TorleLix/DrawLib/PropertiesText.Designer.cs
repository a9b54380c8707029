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
			gx = string.Empty;
			IXPHJnTj = string.Empty;
			gy = new StringFormat();
			IYgZ76AD = br.Font;
			IZN8kwGd = br.ForeColor;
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
			this.IKi1uwpR = new System.Windows.Forms.ToolStripDropDownButton();
			this.IHcltS0B = new System.Windows.Forms.ToolStripButton();
			this.gv = new System.Windows.Forms.ToolStripButton();
			this.IJyfm3F7 = new System.Windows.Forms.ToolStripButton();
			this.br = new System.Windows.Forms.TextBox();
			this.symbolTabs = new System.Windows.Forms.TabControl();
			this.bu = new System.Windows.Forms.TabPage();
			this.B0nH0km8oR0m = new System.Windows.Forms.TabPage();
			this.ec = new System.Windows.Forms.TabPage();
			this.EGW92G2s = new System.Windows.Forms.TabPage();
			this.ff = new System.Windows.Forms.TabPage();
			this.GkTVTqED = new System.Windows.Forms.TabPage();
			this.lblZoom = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.toolStrip.SuspendLayout();
			this.symbolTabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.IKi1uwpR, this.IHcltS0B, this.gv, this.IJyfm3F7 });
			this.toolStrip.Name = "toolStrip";
			// 
			// IKi1uwpR: the colour palette; each item's Tag is its colour as hex RRGGBB
			// 
			this.IKi1uwpR.Name = "IKi1uwpR";
			this.IKi1uwpR.Text = "Colour";
			foreach (string hex in new string[] { "000000", "FF0000", "008000", "0000FF", "FFA500", "800080", "808080", "FFFFFF" })
				this.IKi1uwpR.DropDownItems.Add(CreateColorItem(hex));
			// 
			// IHcltS0B, gv, IJyfm3F7: bold, italic, underline
			// 
			this.IHcltS0B.Name = "IHcltS0B";
			this.IHcltS0B.Text = "B";
			this.IHcltS0B.Font = new Font(this.toolStrip.Font, FontStyle.Bold);
			this.IHcltS0B.Click += new System.EventHandler(this.BoldButton_Click);
			this.gv.Name = "gv";
			this.gv.Text = "I";
			this.gv.Font = new Font(this.toolStrip.Font, FontStyle.Italic);
			this.gv.Click += new System.EventHandler(this.ItalicButton_Click);
			this.IJyfm3F7.Name = "IJyfm3F7";
			this.IJyfm3F7.Text = "U";
			this.IJyfm3F7.Font = new Font(this.toolStrip.Font, FontStyle.Underline);
			this.IJyfm3F7.Click += new System.EventHandler(this.UnderlineButton_Click);
			// 
			// br
			// 
			this.br.Location = new System.Drawing.Point(8, 32);
			this.br.Multiline = true;
			this.br.Name = "br";
			this.br.Size = new System.Drawing.Size(400, 80);
			this.br.TabIndex = 0;
			// 
			// symbolTabs: six pages of symbols
			// 
			this.symbolTabs.Controls.AddRange(new System.Windows.Forms.Control[] { this.bu, this.B0nH0km8oR0m, this.ec, this.EGW92G2s, this.ff, this.GkTVTqED });
			this.symbolTabs.Location = new System.Drawing.Point(8, 120);
			this.symbolTabs.Name = "symbolTabs";
			this.symbolTabs.Size = new System.Drawing.Size(320, 80);
			this.bu.Name = "bu";
			this.B0nH0km8oR0m.Name = "B0nH0km8oR0m";
			this.ec.Name = "ec";
			this.EGW92G2s.Name = "EGW92G2s";
			this.ff.Name = "ff";
			this.GkTVTqED.Name = "GkTVTqED";
			AddSymbols(this.bu, "1", "§¶•·…‰†‡", this.SymbolLabelPage1_Click);
			AddSymbols(this.B0nH0km8oR0m, "2", "()[]{}«»", this.SymbolLabelPage2_Click);
			AddSymbols(this.ec, "3", "+−×÷=≠≤≥", this.SymbolLabelPage3_Click);
			AddSymbols(this.EGW92G2s, "4", "←↑→↓↖↗↘↙", this.SymbolLabelPage4_Click);
			AddSymbols(this.ff, "5", "½¼¾²³°±µ", this.SymbolLabelPage5_Click);
			AddSymbols(this.GkTVTqED, "6", "★☆○●◎◇◆□", this.SymbolLabelPage6_Click);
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
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.br, this.symbolTabs, this.lblZoom, this.okButton, this.cancelButton, this.toolStrip });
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
		private ToolStripDropDownButton IKi1uwpR;
		private ToolStripButton IHcltS0B;
		private ToolStripButton gv;
		private ToolStripButton IJyfm3F7;
		private TextBox br;
		private TabControl symbolTabs;
		private TabPage bu;
		private TabPage B0nH0km8oR0m;
		private TabPage ec;
		private TabPage EGW92G2s;
		private TabPage ff;
		private TabPage GkTVTqED;
		private Label lblZoom;
		private Button okButton;
		private Button cancelButton;

		private StringFormat gy;
		private string gx;
		private Font IYgZ76AD;
		private Color IZN8kwGd;
		private string IXPHJnTj;
	}
}
