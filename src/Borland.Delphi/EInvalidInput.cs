/*
 * Declares an invalid-input runtime error derived from ERuntimeError, with a nested meta-class
 * derived from the ERuntimeError meta-class. That meta-class overrides the Create overloads so
 * each one builds an EInvalidInput. Initialization runs in a chain: the meta-class sets its
 * singleton Instance and forces the exception's static constructor, which forces the
 * Borland.Delphi.Units.System one.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EInvalidInput : ERuntimeError
    {
        static EInvalidInput()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }

        public EInvalidInput()
            : base()
        {
        }

        public EInvalidInput(string message)
            : base(message)
        {
        }

        public EInvalidInput(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaEInvalidInput : Borland.Delphi.ERuntimeError.MetaERuntimeError
        {
            public static EInvalidInput.MetaEInvalidInput Instance;
            public MetaEInvalidInput()
            {
                this.FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle;
                // The parent meta-class is recorded so ancestry walks continue from EInvalidInput
                // to ERuntimeError.
                this.FClassParent = Borland.Delphi.ERuntimeError.MetaERuntimeError.Instance;
            }
            static MetaEInvalidInput()
            {
                Instance = new MetaEInvalidInput();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
            }
            /// <summary>
            /// A caller with only the parent meta-class in hand gets an EInvalidInput here through
            /// virtual dispatch.
            /// </summary>
            public override Object Create()
            {
                Object result = new EInvalidInput();
                return result;
            }

            public override Object Create(String message)
            {
                Object result = new EInvalidInput(message);
                return result;
            }

            public override Object Create(String message, Exception innerException)
            {
                Object result = new EInvalidInput(message, innerException);
                return result;
            }
        }
    }
}
