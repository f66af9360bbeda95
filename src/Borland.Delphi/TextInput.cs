/*
 * Wraps the console's standard input in a Text that is already open for input, shared through the
 * static Input.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The console's standard input as a Text.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TextInput : Text
    {
        public static Text Input = new TextInput();

        static TextInput()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public TextInput()
        {
            // Only Mode and Reader are set; Filename, Factory and Writer stay null.
            this.Mode = Borland.Delphi.Units.System.fmInput;
            this.Reader = Console.In;
        }
    }
}
