/*
 * An ERuntimeError subclass, caught by any catch of ERuntimeError, whose constructors pass their
 * arguments to the base.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EFileNotFound : ERuntimeError
    {
        static EFileNotFound()
        {
            // Runs the System unit's class constructor before this type is first used; the runtime
            // runs it at most once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EFileNotFound()
            : base()
        {
        }

        public EFileNotFound(string message)
            : base(message)
        {
        }

        public EFileNotFound(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
