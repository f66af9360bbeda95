/*
 * Wraps the console's standard error in a Text that is already open for output, shared through the
 * static ErrOutput.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The console's standard error output as a Text.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TextErrOutput : Text
    {
        public static Text ErrOutput = new TextErrOutput();

        static TextErrOutput()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public TextErrOutput()
        {
            // Only Mode and Writer are set; Filename, Factory and Reader stay null.
            this.Mode = Borland.Delphi.Units.System.fmOutput;
            this.Writer = Console.Error;
        }
    }
}
