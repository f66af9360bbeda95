using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>Marks a message method: TObjectHelper.Dispatch calls it for a message whose ID is ID.</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    [AttributeUsage(AttributeTargets.Method)]
    public class MessageMethodAttribute : System.Attribute
    {
        /// <summary>
        /// Two methods with one ID: only the first reflection lists is called.
        /// </summary>
        public int ID;

        public MessageMethodAttribute(int AID)
        {
            this.ID = AID;
        }
    }
}
