/*
 * Wraps the native entry points of a drawing library and guards each one-time action with its own
 * static flag, so that each runs at most once per process. The actions are initializing the native
 * side with this assembly's path, showing a lock message box, and checking the native module. The
 * module check finds this assembly among the current process's loaded modules. It passes the
 * assembly's path and base address to a native verifier, then to a second verifier if the first
 * library is missing, and tells the user and exits if neither can be found. Two helpers transform
 * strings: per-character inversion and base64 decoding to UTF-16 text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TorleLix.DrawLib;
namespace Interop
{
	using System.Diagnostics;
	sealed class NativeLibraryLoader
	{
		static bool lockMessageShown = false;
		static bool nativeInitialized = false;
		static bool moduleChecked = false;
		
		/// <summary>
		/// Called only when the library behind VerifyModule throws DllNotFoundException.
		/// </summary>
		public static extern bool VerifyModuleFallback(string path, int baseAddress);
		
		public static extern bool VerifyModule(string path, int baseAddress);
		
		public static extern void InitializeNative(string path);
		internal static void EnsureLoaded()
		{
			if (! nativeInitialized)
			{
				// The flag is set before the native call, so a call that throws is not retried on
				// the next EnsureLoaded.
				nativeInitialized = true;
				InitializeNative(typeof(NativeLibraryLoader).Assembly.Location);
			}
		}
		
		internal static void ApplyLockState(bool locked)
		{
		}
		
		/// <summary>
		/// Maps each character's low byte b to the character 255 - b, so 'A' (65) becomes 190; the
		/// result is built by repeated concatenation.
		/// </summary>
		internal static string InvertChars(string text)
		{
			string result = "";
			for (int i = 0; i < text.Length; i ++)
				result = result + ((char) (255 - (byte) text[i]));
			return result;
		}
		
		internal static string DecodeBase64Text(string text)
		{
			byte[] bytes = System.Convert.FromBase64String(text);
			// Decodes the bytes as UTF-16 little-endian text, two bytes per character.
			return System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		}
		internal static void ShowLockMessage()
		{
			if (! lockMessageShown)
			{
				lockMessageShown = true;
				
				try
				{
					MessageBox.Show("", "Lock System");
				}
				catch
				{
				}
			}
		}
		
		internal static void CheckNativeModule()
		{
			if (! moduleChecked)
			{
				moduleChecked = true;
				string location = typeof(NativeLibraryLoader).Assembly.Location.ToString();
				int baseAddress = 0;
				Process process = Process.GetCurrentProcess();
				
				// Stops at the first module whose file name exactly equals the assembly location.
				for( int i = 0; i < process.Modules.Count; i++ )
				{
					try
					{
						if (process.Modules[i].FileName.ToString() == location.ToString())
						{
							baseAddress = process.Modules[i].BaseAddress.ToInt32();
							
							bool verified, fallbackVerified;
							
							try
							{
								verified = VerifyModule(location, baseAddress);
							}
							catch (System.DllNotFoundException)
							{
								try
								{
									fallbackVerified = VerifyModuleFallback(location, baseAddress);
								}
								catch (System.DllNotFoundException)
								{
									try
									{
										MessageBox.Show(
											"Can't find native library!  Please install the  native library to your local directory or to your system(32) directory.",
											"'TorleLix.DrawLib_nat.dll' not found!");
										// DoEvents runs right after Exit so pending window
										// messages are processed.
										Application.Exit();
										Application.DoEvents();
									}
									catch
									{
									}
								}
							}
							
							break;
						}
					}
					catch (System.DllNotFoundException)
					{
					}
				}
			}
		}
	}
}
