/*
 * Carries a text payload and its type tag as event data; the constructor takes the type first.
 */
using System;

namespace zalnoTec
{
    public class DataReceivedEventArgs : EventArgs
    {
        public string Text;
        public string Type;

        public DataReceivedEventArgs(string typ, string text)
        {
            Text = text;
            Type = typ;
        }
    }
}
