/*
 * Checks that SomeUDT parses null and text, that its methods give non-null results for a parsed
 * value, and that Method1 does so even on a null receiver.
 */
using System.Data.SqlTypes;
using System.Reflection;
using Microsoft.SqlServer.Server;
using Xunit;

public class SomeUDTTests
{
    [Fact]
    public void ParsesTextAndNull()
    {
        Assert.True(SomeUDT.Parse(SqlString.Null).IsNull);
        SomeUDT udt = SomeUDT.Parse("5");
        Assert.False(udt.IsNull);
        Assert.Equal("", udt.ToString());
    }

    [Fact]
    public void MethodsGiveValues()
    {
        SomeUDT udt = SomeUDT.Parse("5");
        Assert.False(udt.Method().IsNull);
        Assert.False(udt.Method2().IsNull);
        Assert.False(udt.Method3(1).IsNull);
        Assert.False(SomeUDT.Null.Method1().IsNull);
        // This attribute lets the host call Method1 on a null.
        Assert.True(typeof(SomeUDT).GetMethod("Method1").GetCustomAttribute<SqlMethodAttribute>().InvokeIfReceiverIsNull);
    }
}
