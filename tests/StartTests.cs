using Fine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FreshCompanyHasItsSystemRecord()
    {
        FineDatabase.Create("FineStart");
        Assert.Equal("テスト商事", MyApplication.SystemRec.syamei);
        Assert.Equal(0, FenviVan.MdoTable.GetSelRecordCount("select count(*) from Account"));
    }
}
