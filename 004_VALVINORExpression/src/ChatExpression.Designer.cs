using VALVINOR.Expression;
using System;
using System.Windows.Forms;
using System.Drawing;
using VALVINOR.Expression.Properties;

namespace VALVINOR.Expression
{
    public partial class ChatExpression : UserControl
    {
        public ChatExpression()
        {
            InitializeComponent();
            emoticons = new string[30];
            emoticons[0] = ":-)";
            emoticons[1] = ":-D";
            emoticons[2] = ":-(";
            emoticons[3] = ":-P";
            emoticons[4] = ":-*";
            emoticons[5] = @";-)";
            emoticons[6] = @":-x";
            emoticons[7] = @"<※";
            emoticons[8] = ":-O";
            emoticons[9] = "$_$";
            emoticons[10] = ":-S";
            emoticons[11] = ">_<";
            emoticons[12] = "T_T";
            emoticons[13] = "= =b";
            emoticons[14] = "≧◇≦";
            emoticons[15] = "(=^_^=)";
            emoticons[16] = "(×_×)";
            emoticons[17] = @"|(-_-)|";
            emoticons[18] = @"(︶︿︶)";
            emoticons[19] = @"(￣﹁￣)";
            emoticons[20] = "^o^y";
            emoticons[21] = @"/OK";
            emoticons[22] = @"*\(^_^)/*";
            emoticons[23] = @"b（￣▽￣）d";
            emoticons[24] = @"囧";
            emoticons[25] = @"/SUN";
            emoticons[26] = @"/MOON";
            emoticons[27] = @"/GIFT";
            emoticons[28] = @"/COFFE";
            emoticons[29] = @"/FOOTBALL";
        }

        private void ChatExpression_Load(object sender, EventArgs e)
        {
            this.LoadIcon();
        }

        private void LoadIcon()
        {
            for (int j = 0; j < 30; j = j + 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    int k = j + i;
                    if (k > 29)
                        break;
                    PictureBox picEmoticon = new PictureBox();
                    picEmoticon.Name = "picEmoticon_" + j + "_" + i;
                    picEmoticon.Width = picEmoticon.Height = 32;
                    picEmoticon.Top = j / 8 * 34 + 12;
                    picEmoticon.Left = i * 34 + 15;
                    picEmoticon.SizeMode = PictureBoxSizeMode.CenterImage;
                    picEmoticon.Image = this.GetImageByName("expression_" + k);
                    picEmoticon.Tag = emoticons[k];

                    picEmoticon.Click += new EventHandler(this.picEmoticon_Click);
                    this.toolTip1.SetToolTip(picEmoticon, emoticons[k]);
                    this.Controls.Add(picEmoticon);
                }
            }
        }

        private void picEmoticon_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            if (OnIconChanged != null)
            {
                OnIconChanged(this, new OnIconChangedEventArgs(pic.Image, pic.Tag.ToString()));
            }
        }

        private Image GetImageByName(string imageName)
        {
            return Resources.ResourceManager.GetObject(imageName) as Image;
        }

        /// <summary>
        /// 获取表情对应的图片
        /// </summary>
        /// <param name="imageID">从0开始</param>
        /// <returns></returns>
        public Image GetImageByID(int imageID)
        {
            return GetImageByName("expression_" + imageID);
        }

        public delegate void IconChangedEventHandler(object sender, OnIconChangedEventArgs e);

        public event IconChangedEventHandler OnIconChanged;
        public string[] emoticons;
    }
}
