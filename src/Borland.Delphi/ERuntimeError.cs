/*
 * Base of the file and I/O exceptions such as EFileNotFound and EEndOfFile, so a single catch of
 * ERuntimeError takes them all. Its nested MetaERuntimeError is its class reference: a TMetaClass
 * holding ERuntimeError's type handle, whose Create overloads build new instances.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class ERuntimeError : System.Exception
    {
        static ERuntimeError()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used; the runtime runs it at most once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public ERuntimeError()
            : base()
        {
        }

        public ERuntimeError(string message)
            : base(message)
        {
        }

        public ERuntimeError(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaERuntimeError : TMetaClass
        {
            /// <summary>
            /// Set by the static constructor below; the first read of it triggers that constructor,
            /// so code outside this class reads it already set.
            /// </summary>
            public static ERuntimeError.MetaERuntimeError Instance;
            public MetaERuntimeError()
            {
                // Points the inherited type handle at ERuntimeError, which TObjectHelper.ClassInfo
                // and ClassName then report for this metaclass.
                this.FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
            }
            static MetaERuntimeError()
            {
                // Instance is made first; running ERuntimeError's class constructor next in turn
                // runs the System unit's.
                Instance = new MetaERuntimeError();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
            }
            public virtual Object Create()
            {
                // Each Create overload builds a plain ERuntimeError, typed as Object, so callers
                // must cast the result.
                Object result = new ERuntimeError();
                return result;
            }

            public virtual Object Create(String message)
            {
                Object result = new ERuntimeError(message);
                return result;
            }

            public virtual Object Create(String message, Exception innerException)
            {
                Object result = new ERuntimeError(message, innerException);
                return result;
            }
        }
    }
}
