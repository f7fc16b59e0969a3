using System;

namespace WeltaNo
{
        /// <summary>
        /// Event args that carry no data; subscribers learn only that a filter item changed.
        /// </summary>
        public sealed class FilterEventArgs : EventArgs
        { // Used to signify kind of filter item which was changed
            public FilterEventArgs()
            {
            } //end FilterEventArgs
        } //end FilterEventArgs
} //namespace WeltaNo
