/*
 * A text-properties dialog that edits text, font style, colour and anchor, exposed through
 * properties that the caller reads after the dialog closes. The load handler copies InputText into
 * the text box. The OK button writes the box back, but only if it is non-empty. Colour menu items
 * carry a hexadecimal tag that sets both the colour button image and FontColor. The symbol labels
 * on six pages append their text to the box and keep the dialog open. The bold, italic and
 * underline toggles rebuild the font from the form's own font.
 */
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
				return textAnchor;
			}
			set {
				textAnchor = value;
			}
		}
		public string InputText {
			
			get {
				return inputText;
			}
			set {
				inputText = value;
			}
		}
		public System.Drawing.Font FontText {
			
			get {
				return fontText;
			}
			set {
				fontText = value;
			}
		}
		public System.Drawing.Color FontColor {
			
			get {
				return fontColor;
			}
			set {
				fontColor = value;
			}
		}
		
		/// <summary>
		/// A value with the checked prefix drops its first character and is read as hexadecimal
		/// RGB, so a remainder of FF8000 gives red 255, green 128, blue 0. Any other value is read
		/// as decimal with red in the low byte, so 255 gives red 255, green 0, blue 0.
		/// </summary>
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
			
			return Color.FromArgb (red, green, blue);
		}
		void ColorItem_Click(object sender, System.EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			string tag = item.Tag.ToString();
			
			// One tag value selects a dedicated image. Any other tag selects a resource whose name
			// is a fixed prefix followed by the tag.
			if (tag == Interop.NativeLibraryLoader.DecodeBase64Text("MAAwADAAMAAwADAA")) colorButton.Image = BitmapAssets.ImageResource.ResourceManager.GetObject(Interop.NativeLibraryLoader.DecodeBase64Text("YwBoAGEAdABUAGUAeAB0AGMAbwBsAG8AcgA=")) as System.Drawing.Image; else
				colorButton.Image = BitmapAssets.ImageResource.ResourceManager.GetObject(Interop.NativeLibraryLoader.DecodeBase64Text("YwBsAHIA") + tag) as System.Drawing.Image;
			
			// This prepends the same prefix that ParseColor checks for, so the tag is always
			// parsed as hexadecimal.
			fontColor = ParseColor(Interop.NativeLibraryLoader.DecodeBase64Text("IwA=") + tag);
			inputTextBox.ForeColor = fontColor;
		}
		void PropertiesText_Load(object sender, System.EventArgs e)
		{
			inputTextBox.Text = inputText;
			inputTextBox.Focus();
		}
		void OkButton_Click(object sender, System.EventArgs e)
		{
			
			if (inputTextBox.Text.Length == 0)
			{
				// Setting None overrides the result the button set, so the modal form stays open
				// while the box is empty.
				DialogResult = System.Windows.Forms.DialogResult.None;
				MessageBox.Show(Interop.NativeLibraryLoader.DecodeBase64Text(""), Interop.NativeLibraryLoader.DecodeBase64Text(""));
			}
			else
				InputText = inputTextBox.Text;
		}
		void CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		/// <summary>
		/// While the mouse is over a label, lblZoom shows that label's symbol; on MouseLeave it
		/// reverts to the last clicked symbol.
		/// </summary>
		void SymbolLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Label label = (Label)sender;
			lblZoom.Text = label.Text;
		}
		/// <summary>
		/// Only direct Label children are reset, and labels nested inside other controls keep their
		/// colours.
		/// </summary>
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
			lblZoom.Text = selectedSymbol;
		}
		/// <summary>
		/// The six page handlers differ only in which page they reset. Each highlights the clicked
		/// label, appends its symbol, and sets None so the click doesn't close the dialog.
		/// </summary>
		void SymbolLabelPage1_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage1.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage2_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage2.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage3_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage3.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage4_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage4.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage5_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage5.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		void SymbolLabelPage6_Click(object sender, System.EventArgs e)
		{
			ResetLabels(symbolPage6.Controls);
			Label label = (Label)sender;
			label.BackColor = Color.Blue;
			label.ForeColor = Color.White;
			selectedSymbol = label.Text;
			inputTextBox.AppendText(selectedSymbol);
			DialogResult = System.Windows.Forms.DialogResult.None;
		}
		
		
		
		void BoldButton_Click(object sender, System.EventArgs e)
		{
			boldButton.Checked = !boldButton.Checked;
			UpdateFontStyle();
		}
		void ItalicButton_Click(object sender, System.EventArgs e)
		{
			italicButton.Checked = !italicButton.Checked;
			UpdateFontStyle();
		}
		void UnderlineButton_Click(object sender, System.EventArgs e)
		{
			underlineButton.Checked = !underlineButton.Checked;
			UpdateFontStyle();
		}
		/// <summary>
		/// Combines the three toggles into one style, so bold plus underline gives Bold |
		/// Underline. Assigning Bold directly matches OR-ing it, because Regular is zero.
		/// </summary>
		void UpdateFontStyle()
		{
			bool bold = boldButton.Checked;
			bool italic = italicButton.Checked;
			bool underline = underlineButton.Checked;
			FontStyle style = FontStyle.Regular;
			
			if (bold) style = FontStyle.Bold;
			if (italic) style |= FontStyle.Italic;
			if (underline) style |= FontStyle.Underline;
			
			// The text box holds the dialog's own font until the first toggle, then the one the last
			// toggle made, which this one replaces.
			Font previous = inputTextBox.Font;
			// The new font takes its family and size from the form's font, not from the text box's
			// current font.
			fontText = new Font(this.Font, style);
			inputTextBox.Font = fontText;
			if (previous != this.Font)
				previous.Dispose();
		}
	}
}
