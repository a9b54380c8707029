/*
 * Turns Base64 text into bytes and reads them as UTF-16 little-endian text, which is
 * Encoding.Unicode's byte order.
 */
namespace NativeInterop
{
    using System;
    using System.Text;

    internal class NativeBridge
    {
        internal static string DecodeBase64Unicode(string s)
        {
            byte[] bytes = Convert.FromBase64String(s);
            return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
        }
    }
}
