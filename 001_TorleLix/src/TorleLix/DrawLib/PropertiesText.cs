using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
namespace TorleLix.DrawLib
{
	public partial class PropertiesText : System.Windows.Forms.Form
	{
		public System.Drawing.StringFormat TextAnchor {
			
			get {
				return gy;
			}
			set {
				gy = value;
			}
		}
		public string InputText {
			
			get {
				return gx;
			}
			set {
				gx = value;
			}
		}
		public System.Drawing.Font FontText {
			
			get {
				return IYgZ76AD;
			}
			set {
				IYgZ76AD = value;
			}
		}
		public System.Drawing.Color FontColor {
			
			get {
				return IZN8kwGd;
			}
			set {
				IZN8kwGd = value;
			}
		}
		
		private Color ParseColor(string text)
		{
			int red, green, blue, value;
			
			if (text.StartsWith(Interop.NativeLibraryLoader.DecodeBase64Text("IwA=")))
			{
				value = System.Convert.ToInt32(text.Substring(1), 16);
				red = (value >> 16) & 0xFF;
				green = (value >> 8) & 0xFF;
				blue = (value >> 0) & 0xFF;
			}
			else
			{
				value = System.Convert.ToInt32(text);
				red = (value >> 0) & 0xFF;
				green = (value >> 8) & 0xFF;
				blue = (value >> 16) & 0xFF;
			}
			
			Color color = Color.FromArgb (red, green, blue);
			return color;
		}
		void ColorItem_Click(object sender, System.EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			string tag = item.Tag.ToString();
			
			if (tag == Interop.NativeLibraryLoader.DecodeBase64Text("MAAwADAAMAAwADAA")) IKi1uwpR.Image = BitmapAssets.ImageResource.ResourceManager.GetObject(Interop.NativeLibraryLoader.DecodeBase64Text("YwBoAGEAdABUAGUAeAB0AGMAbwBsAG8AcgA=")) as System.Drawing.Image; else
				IKi1uwpR.Image = BitmapAssets.ImageResource.ResourceManager.GetObject(Interop.NativeLibraryLoader.DecodeBase64Text("YwBsAHIA") + tag) as System.Drawing.Image;
			
			IZN8kwGd = ParseColor(Interop.NativeLibraryLoader.DecodeBase64Text("IwA=") + tag);
			br.ForeColor = IZN8kwGd;
		}
		void PropertiesText_Load(object sender, System.EventArgs e)
		{
			br.Text = gx;
			br.Focus();
		}
		void OkButton_Click(object sender, System.EventArgs e)
		{
			
			if (br.Text.Length == 0)
			{
				DialogResult = System.Windows.Forms.DialogResult.None;
				MessageBox.Show(Interop.NativeLibraryLoader.DecodeBase64Text(""), Interop.NativeLibraryLoader.DecodeBase64Text(""));
			}
			else
				InputText = br.Text;
		}
		void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		void SymbolLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Label label = (Label)sender;
			lblZoom.Text = label.Text;
		}
		void ResetLabels(System.Windows.Forms.Control.ControlCollection controls)
		{
			foreach ( Control control in controls) 	if (control is Label)
				{
					Label label = (Label)control;
					label.BackColor = Color.White;
					label.ForeColor = Color.Black;
				}
			
		}
		void SymbolLabel_MouseLeave(object sender, System.EventArgs e)
		{
			lblZoom.Text = IXPHJnTj;
		}
		void SymbolLabelPage1_Click(object sender, System.EventArgs e)
		{
			ResetLabels(bu.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage2_Click(object sender, System.EventArgs e)
		{
			ResetLabels(B0nH0km8oR0m.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage3_Click(object sender, System.EventArgs e)
		{
			ResetLabels(ec.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage4_Click(object sender, System.EventArgs e)
		{
			ResetLabels(EGW92G2s.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage5_Click(object sender, System.EventArgs e)
		{
			ResetLabels(ff.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage6_Click(object sender, System.EventArgs e)
		{
			ResetLabels(GkTVTqED.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			IXPHJnTj = label.Text;
			br.AppendText(IXPHJnTj);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		
		
		
		void BoldButton_Click(object sender, System.EventArgs e)
		{
			IHcltS0B.Checked = !IHcltS0B.Checked;
			UpdateFontStyle();
		}
		void ItalicButton_Click(object sender, System.EventArgs e)
		{
			gv.Checked = !gv.Checked;
			UpdateFontStyle();
		}
		void UnderlineButton_Click(object sender, System.EventArgs e)
		{
			IJyfm3F7.Checked = !IJyfm3F7.Checked;
			UpdateFontStyle();
		}
		void UpdateFontStyle()
		{
			bool bold = IHcltS0B.Checked;
			bool italic = gv.Checked;
			bool underline = IJyfm3F7.Checked;
			FontStyle style = FontStyle.Regular;
			
			if (bold) style = FontStyle.Bold;
			if (italic) style |= FontStyle.Italic;
			if (underline) style |= FontStyle.Underline;
			
			// The text box holds the dialog's own font until the first toggle, then the one the last
			// toggle made, which this one replaces.
			Font previous = br.Font;
			IYgZ76AD = new Font(this.Font, style);
			br.Font = IYgZ76AD;
			if (previous != this.Font)
				previous.Dispose();
		}
	}
}
