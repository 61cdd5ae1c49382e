/*
 * Event data for download progress: a count of bytes downloaded and the total byte count expected.
 */
using System;

namespace Lanraren
{
    public class ByteArgs : EventArgs
    {
        private int _downloaded;
        public int downloaded
        {
            get { return _downloaded; }
            set { _downloaded = value; }
        }



        private int _total;
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }


    }
}
