/*
 * Runs an external encoder that turns a voice file and a numbered image sequence into one video,
 * and turns the encoder's error-stream lines into progress events. The constructor fixes the frame
 * rate and a duration rounded up to whole seconds, and StartProcess puts them into one command
 * line. StartProcess blocks until the encoder exits. While it runs, process_ErrorDataReceived
 * fires OnFrameCodec with a frame number or with the total frame count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace TorleLix.Record
{
    public partial class bfmpeg
    {

        private FrameCodec mOnFrameCodec;

        public event FrameCodec OnFrameCodec
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mOnFrameCodec = (FrameCodec)Delegate.Combine(mOnFrameCodec, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mOnFrameCodec = (FrameCodec)Delegate.Remove(mOnFrameCodec, value);
            }
        }


        private int mTotalFrame;

        private int mFrameRate;
        private string mStrDuration;
        private string mStrEncoderFile;
        /// <summary>
        /// iFrameRate must not be zero because it divides. Any remainder adds one second, so 250
        /// frames at 10 fps give 25 s and 251 frames give 26 s.
        /// </summary>
        public bfmpeg(int iFrameRate, int iTotalFrame)
        {
            mStrEncoderFile = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "TorleLixMpeg.exe";
            mFrameRate = iFrameRate;
            mTotalFrame = iTotalFrame;
            int duration = iTotalFrame / iFrameRate;
            if (iTotalFrame % iFrameRate > 0)
                duration++;
            mStrDuration = GetDurationTime(duration);
        }

        public void StartProcess(string strDataPath, string strVoiceFile, string strImageFile, string strSize, string strOutVideo)
        {
            // Double quotes are removed from every value, so no value can carry a quote into the
            // single command-line string built below.
            strDataPath = StripQuotes(strDataPath);
            strVoiceFile = StripQuotes(strVoiceFile);
            strImageFile = StripQuotes(strImageFile);
            strSize = StripQuotes(strSize);
            strOutVideo = StripQuotes(strOutVideo);

            Process p = new Process();
            p.StartInfo.FileName = mStrEncoderFile;
            // The data path is joined directly with each file name, so strDataPath must end with a
            // separator.
            p.StartInfo.Arguments =
                NativeInterop.NativeBridge.DecodeBase64Unicode("LQB2AG8AbAAgADEANQAwACAALQBpACAAIgA=") + strDataPath + strVoiceFile + NativeInterop.NativeBridge.DecodeBase64Unicode("IgAgAC0AZgAgAGkAbQBhAGcAZQAyACAALQByACAA") + mFrameRate +
                NativeInterop.NativeBridge.DecodeBase64Unicode("IAAtAGkAIAAiAA==") + strDataPath + strImageFile + NativeInterop.NativeBridge.DecodeBase64Unicode("IgAgAC0AcwAgAA==") + strSize + NativeInterop.NativeBridge.DecodeBase64Unicode("IAAtAHkAIAAtAHYAYwBvAGQAZQBjACAAbQBwAGUAZwA0ACAALQB0ACAA") + mStrDuration + NativeInterop.NativeBridge.DecodeBase64Unicode("IAAiAA==") + strOutVideo + NativeInterop.NativeBridge.DecodeBase64Unicode("IgA=");

            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;

            // The handler is attached before Start; the error stream is only read once
            // BeginErrorReadLine runs after Start.
            p.ErrorDataReceived += new DataReceivedEventHandler(process_ErrorDataReceived);

            // A start or wait failure reaches the caller, and so does an encoder that exits with an
            // error code, because then no video was made.
            try
            {
                p.Start();
                p.BeginErrorReadLine();
                // Blocks the caller until the encoder exits, while error lines arrive on another
                // thread and raise the event from there.
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("The encoder exited with code " + p.ExitCode + ".");
            }
            finally
            {
                p.Close();
                p.Dispose();
            }
        }

        private static string StripQuotes(string value)
        {
            return value == null ? null : value.Replace("\"", string.Empty);
        }

        private void process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Data))
            {
                // A line that has both markers reports mTotalFrame, which signals that encoding is
                // complete.
                if (e.Data.Contains(NativeInterop.NativeBridge.DecodeBase64Unicode("dgBpAGQAZQBvADoA")) && e.Data.Contains(NativeInterop.NativeBridge.DecodeBase64Unicode("bQB1AHgAaQBuAGcAIABvAHYAZQByAGgAZQBhAGQA")))
                {
                    OnCodecEventArgs ce = new OnCodecEventArgs();
                    ce.CurrentProgress = this.mTotalFrame;
                    // Copying the delegate first keeps the null check and the call on the same
                    // handler list.
                    FrameCodec handler = mOnFrameCodec;
                    if (handler != null)
                        handler.Invoke(ce);
                }
                else if (e.Data.StartsWith(NativeInterop.NativeBridge.DecodeBase64Unicode("ZgByAGEAbQBlAD0A")))
                {
                    try
                    {
                        // Skips the first six characters, then keeps the text up to the second
                        // marker as the frame number.
                        string strFrame = e.Data.Substring(6);
                        int endIndex = strFrame.IndexOf(NativeInterop.NativeBridge.DecodeBase64Unicode("cQA9AA=="));
                        strFrame = strFrame.Substring(0, endIndex);
                        OnCodecEventArgs ce = new OnCodecEventArgs();
                        ce.CurrentProgress = int.Parse(strFrame.Trim());
                        mOnFrameCodec.Invoke(ce);
                    }
                    catch { }
                }
            }

        }


        /// <summary>
        /// Splits whole seconds into hours, minutes and seconds, so 3725 gives 1, 2 and 5. Each
        /// part is formatted with the same decoded pattern, and the parts are joined by a decoded
        /// separator.
        /// </summary>
        private string GetDurationTime(int iTotalSecond)
        {
            int hour = iTotalSecond / 3600;
            int minute = (iTotalSecond % 3600) / 60;  // 注意，下面求余运算，是指针对上一计算结果的余数

            // Taking % 60 of the % 3600 remainder is the same as iTotalSecond % 60.
            int sec = (iTotalSecond % 3600) % 60;

            return hour.ToString(NativeInterop.NativeBridge.DecodeBase64Unicode("MAAwAA==")) + NativeInterop.NativeBridge.DecodeBase64Unicode("OgA=") + minute.ToString(NativeInterop.NativeBridge.DecodeBase64Unicode("MAAwAA==")) + NativeInterop.NativeBridge.DecodeBase64Unicode("OgA=") + sec.ToString(NativeInterop.NativeBridge.DecodeBase64Unicode("MAAwAA=="));
        }

    }
}
