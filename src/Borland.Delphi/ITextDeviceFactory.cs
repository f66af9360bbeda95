using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>Opens and closes the device behind a Text; each returns an I/O result code, 0 for success.</para></remarks>
    public interface ITextDeviceFactory
    {
        int Open(Text t, ushort Mode);
        /// <summary>
        /// The file factory returns 0 and leaves t at fmClosed.
        /// </summary>
        int Close(Text t);
    }
}
