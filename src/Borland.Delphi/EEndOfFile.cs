/*
 * An ERuntimeError subclass whose three constructors hand their arguments unchanged to the base
 * constructors.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EEndOfFile : ERuntimeError
    {
        static EEndOfFile()
        {
            // Makes sure the System unit's class constructor has run before this type's first use;
            // later runs do nothing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EEndOfFile()
            : base()
        {
        }

        public EEndOfFile(string message)
            : base(message)
        {
        }

        public EEndOfFile(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
