using System;
using Borland.Delphi;
using Xunit;
using Sys = Borland.Delphi.Units.System;

public class LibraryTests
{
    [Fact]
    public void ValIntegerReadsNumber()
    {
        int code = -1;
        Assert.Equal(123, Sys.ValInteger("123", ref code));
        Assert.Equal(0, code);
        Assert.Equal(Sys.ValInteger("12a", ref code), 12);
        Assert.Equal(3, code);
    }

    [Fact]
    public void CheckInOutResRaisesFileNotFound()
    {
        Sys.SetInOutRes(2);
        var e = Assert.Throws<EFileNotFound>(() => Sys.CheckInOutRes());
        Assert.Equal("File not found", e.Message);
    }
}
