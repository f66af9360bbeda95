/*
 * A range exception that derives from ArithmeticException, so a catch of ArithmeticException takes
 * it and a catch of ERuntimeError does not.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class ERangeError : ArithmeticException
    {
        static ERangeError()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public ERangeError()
            : base()
        {
        }

        public ERangeError(string message)
            : base(message)
        {
        }

        public ERangeError(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
