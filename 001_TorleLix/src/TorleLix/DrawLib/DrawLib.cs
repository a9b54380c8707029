/*
 * Exposes one constant image filter string for Windows Forms file dialogs: a label, a pipe, then
 * semicolon-separated extension patterns.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TorleLix.DrawLib
{
    public class DrawLib
    {
        /// <summary>
        /// 支持的图片格式
        /// </summary>
        public const string GRAPHICS_EXTS
            = "图形文件|*.bmp;*.jpg;*.jpeg;*.gif;*.ico;*.png";

        public DrawLib() { }

        static DrawLib() { }
    }
}
