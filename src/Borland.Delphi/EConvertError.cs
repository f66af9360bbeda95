/*
 * A conversion exception that derives from Exception directly, so a catch of ERuntimeError does
 * not take it.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EConvertError : Exception
    {
        static EConvertError()
        {
            // Runs the System unit's class constructor before this type is first used; the runtime
            // runs it at most once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EConvertError()
            : base()
        {
        }

        public EConvertError(string message)
            : base(message)
        {
        }

        public EConvertError(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
