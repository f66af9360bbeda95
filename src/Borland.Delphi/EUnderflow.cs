/*
 * An underflow exception that derives from ArithmeticException, not ERuntimeError, with the three
 * usual pass-through constructors.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EUnderflow : ArithmeticException
    {
        static EUnderflow()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EUnderflow()
            : base()
        {
        }

        public EUnderflow(string message)
            : base(message)
        {
        }

        public EUnderflow(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
