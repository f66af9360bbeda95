/*
 * An attribute allowed only on enums, with a nested MetaTSubrangeAttribute that serves as its
 * class reference, a TMetaClass holding the attribute's type handle.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    [TUnitName("Borland.Delphi.System")]
    [AttributeUsage(AttributeTargets.Enum)]
    public class TSubrangeAttribute : System.Attribute
    {
        static TSubrangeAttribute()
        {
            // Makes sure the System unit's class constructor has run before this type is first
            // used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        }
        public TSubrangeAttribute()
            : base()
        {
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public class MetaTSubrangeAttribute : TMetaClass
        {
            /// <summary>
            /// Set by the static constructor below, which runs before the first read of Instance.
            /// </summary>
            public static TSubrangeAttribute.MetaTSubrangeAttribute Instance;
            public MetaTSubrangeAttribute()
            {
                this.FInstanceTypeHandle = typeof(TSubrangeAttribute).TypeHandle;
            }
            static MetaTSubrangeAttribute()
            {
                // Instance is made first; running the attribute's class constructor next in turn
                // runs the System unit's.
                Instance = new MetaTSubrangeAttribute();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSubrangeAttribute).TypeHandle);
            }
        }
    }
}
