using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>A text file: its name, its open mode (fmClosed, fmInput, fmOutput, fmInOut) and the reader or writer its device factory opened.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class Text
    {
        /// <summary>
        /// Compared with fmClosed, fmInput, fmOutput and fmInOut; the file factory sets it on Open
        /// and Close.
        /// </summary>
        public ushort Mode;
        public string Filename;
        public ITextDeviceFactory Factory;
        public System.IO.TextReader Reader;
        public System.IO.TextWriter Writer;

        static Text()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
    }
}
