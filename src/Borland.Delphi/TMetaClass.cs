/*
 * A class reference for the class whose type handle it holds. TObjectHelper reads its fields:
 * FDelegator, when set, stands in for that type, and FClassParent, when set, replaces the parent
 * derived from the type's BaseType.
 */
using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The metaclass base: a class reference, standing for the class whose type handle it holds.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TMetaClass
    {
        protected internal RuntimeTypeHandle FInstanceTypeHandle;
        protected internal TMetaClass FClassParent;
        internal Type FDelegator;

        public TMetaClass()
        {
        }

        /// <summary>
        /// Sets only the type handle; FClassParent and FDelegator stay null.
        /// </summary>
        public TMetaClass(RuntimeTypeHandle AInstanceTypeHandle)
        {
            this.FInstanceTypeHandle = AInstanceTypeHandle;
        }

        public void SetInstanceType(RuntimeTypeHandle AInstanceTypeHandle)
        {
            this.FInstanceTypeHandle = AInstanceTypeHandle;
            // Clears any stored parent, so ClassParent derives it again from the new type's base
            // type.
            this.FClassParent = null;
        }

        public void SetDelegator(Type ADelegator)
        {
            this.FDelegator = ADelegator;
        }
    }
}
