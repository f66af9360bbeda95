/*
 * Declares a disk-full runtime error under ERuntimeError, with a nested meta-class that inherits
 * from the ERuntimeError meta-class and overrides its Create overloads to build EDiskFull
 * instances. The meta-class static constructor creates the singleton Instance and then forces
 * EDiskFull's static constructor. That constructor in turn forces the Borland.Delphi.Units.System
 * initializer.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    public class EDiskFull : ERuntimeError
    {
        static EDiskFull()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public EDiskFull()
            : base()
        {
        }

        public EDiskFull(string message)
            : base(message)
        {
        }

        public EDiskFull(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [CLSCompliant(false)]
        public class MetaEDiskFull : Borland.Delphi.ERuntimeError.MetaERuntimeError
        {
            public static EDiskFull.MetaEDiskFull Instance;
            public MetaEDiskFull()
            {
                this.FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
                // Links to the parent meta-class so ancestry queries go from EDiskFull to
                // ERuntimeError. Reading the parent's Instance first runs that meta-class's type
                // initializer.
                this.FClassParent = Borland.Delphi.ERuntimeError.MetaERuntimeError.Instance;
            }
            static MetaEDiskFull()
            {
                Instance = new MetaEDiskFull();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
            }
            /// <summary>
            /// These overrides let code that holds only a MetaERuntimeError reference construct the
            /// concrete EDiskFull.
            /// </summary>
            public override Object Create()
            {
                Object result = new EDiskFull();
                return result;
            }

            public override Object Create(String message)
            {
                Object result = new EDiskFull(message);
                return result;
            }

            public override Object Create(String message, Exception innerException)
            {
                Object result = new EDiskFull(message, innerException);
                return result;
            }
        }
    }
}
