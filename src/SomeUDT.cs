using System;
using System.Data.Sql;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

[Serializable]
[Microsoft.SqlServer.Server.SqlUserDefinedType(Format.Native)]
public struct SomeUDT : INullable
{
    public int value;

    /// <summary>
    /// m_Null defaults to false, so every new SomeUDT() is a non-null value; only the Null property
    /// sets it.
    /// </summary>
    private bool m_Null;

    public override string ToString()
    {
        return "";
    }

    public bool IsNull
    {
        get
        {
            return m_Null;
        }
    }

    public static SomeUDT Null
    {
        get
        {
            SomeUDT udt = new SomeUDT();
            udt.m_Null = true;
            return udt;
        }
    }

    public static SomeUDT Parse(SqlString s)
    {
        // A SQL NULL string gives the Null instance; any other string gives a non-null default
        // whose value is 0.
        if (s.IsNull)
            return Null;
        else
            return new SomeUDT();
    }

    public SomeUDT Method()
    {
        return new SomeUDT();
    }

    /// <summary>
    /// SQL Server calls Method1 even on a null receiver, rather than returning NULL without calling
    /// it.
    /// </summary>
    [Microsoft.SqlServer.Server.SqlMethod(InvokeIfReceiverIsNull = true)]
    public SomeUDT Method1()
    {
        return new SomeUDT();
    }
    public SomeUDT Method2()
    {
        return new SomeUDT();
    }
    /// <summary>
    /// argument is never read.
    /// </summary>
    public SomeUDT Method3(int argument)
    {
        return new SomeUDT();
    }
};
