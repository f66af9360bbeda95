using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The state of ValExtended's scan: the text, its length, the position, the digit read and the values built so far.</para></remarks>
    public struct TValExtState
    {
        /// <summary>
        /// A struct: changes made to a copy passed by value are not seen by the caller.
        /// </summary>
        public string S;
        public int I;
        public int K;
        public int Len;
        public int Digit;
        public double LDouble;
        public double LResult;
    }
}
