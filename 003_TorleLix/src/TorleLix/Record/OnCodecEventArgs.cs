/*
 * Holds one progress number for the encoder's frame event; bfmpeg sets it to a parsed frame number
 * or to its total frame count.
 */
using System;

namespace TorleLix.Record
{
    public class OnCodecEventArgs : EventArgs
    {
        private int iCurrentProgress;

        public OnCodecEventArgs()
        {

        }

        public int CurrentProgress
        {
            get
            {
                return iCurrentProgress;
            }
            set
            {
                iCurrentProgress = value;
            }
        }
    }
}
