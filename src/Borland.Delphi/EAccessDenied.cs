/*
 * An ERuntimeError subclass whose three constructors pass their arguments straight to the base
 * constructors.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EAccessDenied : ERuntimeError
    {
        static EAccessDenied()
        {
            // Runs the System unit's class constructor before this type is first used; the runtime
            // runs that constructor at most once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EAccessDenied()
            : base()
        {
        }

        public EAccessDenied(string message)
            : base(message)
        {
        }

        public EAccessDenied(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
