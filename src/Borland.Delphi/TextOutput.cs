/*
 * Wraps the console's standard output in a Text that is already open for output, shared through
 * the static Output.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The console's standard output as a Text.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TextOutput : Text
    {
        public static Text Output = new TextOutput();

        static TextOutput()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public TextOutput()
        {
            // Only Mode and Writer are set; Filename, Factory and Reader stay null.
            this.Mode = Borland.Delphi.Units.System.fmOutput;
            this.Writer = Console.Out;
        }
    }
}
