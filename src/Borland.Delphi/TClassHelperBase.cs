using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The base of class helpers: FInstance is the object that the helper works on (System.CreateClassHelper).</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TClassHelperBase
    {
        /// <summary>
        /// Nothing here sets it; it stays null until assigned.
        /// </summary>
        public Object FInstance;
    }
}
