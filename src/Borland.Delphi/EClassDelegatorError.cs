/*
 * Declares an exception type tagged with the Borland.Delphi.System unit name, plus a nested
 * meta-class object that can build it through Create overloads matching its three constructors.
 * Static constructors chain the setup: first use of the meta-class creates its singleton Instance
 * and then forces the exception's static constructor. That constructor forces the
 * Borland.Delphi.Units.System one, so that unit is ready before any instance exists.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EClassDelegatorError : System.Exception
    {
        static EClassDelegatorError()
        {
            // Makes sure the System unit's type initializer has run before this exception is first
            // used; later calls do not run it again.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EClassDelegatorError()
            : base()
        {
        }

        public EClassDelegatorError(string message)
            : base(message)
        {
        }

        public EClassDelegatorError(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaEClassDelegatorError : TMetaClass
        {
            /// <summary>
            /// Shared singleton, assigned by the static constructor below before any other code in
            /// this meta-class runs.
            /// </summary>
            public static EClassDelegatorError.MetaEClassDelegatorError Instance;
            public MetaEClassDelegatorError()
            {
                // No FClassParent is assigned because this exception derives directly from
                // System.Exception rather than from ERuntimeError.
                this.FInstanceTypeHandle = typeof(EClassDelegatorError).TypeHandle;
            }
            static MetaEClassDelegatorError()
            {
                Instance = new MetaEClassDelegatorError();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EClassDelegatorError).TypeHandle);
            }
            public virtual Object Create()
            {
                Object result = new EClassDelegatorError();
                return result;
            }

            public virtual Object Create(String message)
            {
                Object result = new EClassDelegatorError(message);
                return result;
            }

            public virtual Object Create(String message, Exception innerException)
            {
                Object result = new EClassDelegatorError(message, innerException);
                return result;
            }
        }
    }
}
