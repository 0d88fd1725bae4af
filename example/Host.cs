/*
 * Parses each command-line argument into SomeUDT, with the text NULL giving a SQL null, and prints
 * it with the result of every public instance method SomeUDT declares that returns SomeUDT.
 */
#:project ../src/SomeUDT.csproj
// Stands in for SQL Server, which hosts SomeUDT.
using System.Data.SqlTypes;
using System.Reflection;
using Microsoft.SqlServer.Server;

MethodInfo[] methods = typeof(SomeUDT).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.ReturnType == typeof(SomeUDT)).OrderBy(m => m.MetadataToken).ToArray();
foreach (string arg in args)
{
    SomeUDT udt = SomeUDT.Parse(arg == "NULL" ? SqlString.Null : arg);
    Console.WriteLine(arg + ": " + Show(udt));
    foreach (MethodInfo method in methods)
    {
        SomeUDT result = SomeUDT.Null;
        // A null receiver yields NULL unless the method's attribute allows the call.
        if (!udt.IsNull || method.GetCustomAttribute<SqlMethodAttribute>()?.InvokeIfReceiverIsNull == true)
        {
            // One-parameter methods receive 1.
            result = (SomeUDT)method.Invoke(udt, method.GetParameters().Length == 1 ? new object[] { 1 } : null)!;
        }
        Console.WriteLine("  " + method.Name + ": " + Show(result));
    }
}

static string Show(SomeUDT udt)
{
    return udt.IsNull ? "NULL" : "'" + udt.ToString() + "'";
}
