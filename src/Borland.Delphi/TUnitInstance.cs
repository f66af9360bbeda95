using System;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace Borland.Delphi
{
    /// <remarks><para>The object that stands for the unit Borland.Delphi.System (System.UnitInstance).</para></remarks>
    [TUnitName("Borland.Delphi.System")]
    public class TUnitInstance
    {
    }
}
