/*
 * An ERuntimeError subclass whose three constructors pass their message and inner exception
 * straight to the base constructors.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EFileNotOpenForOutput : ERuntimeError
    {
        static EFileNotOpenForOutput()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used; later calls do nothing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EFileNotOpenForOutput()
            : base()
        {
        }

        public EFileNotOpenForOutput(string message)
            : base(message)
        {
        }

        public EFileNotOpenForOutput(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
