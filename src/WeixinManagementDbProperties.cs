/*
 * Database naming values for the module: a changeable table prefix and schema, plus a fixed
 * connection string name.
 */
namespace Zalvotia.Ics.WeixinManagement;

public static class WeixinManagementDbProperties
{
    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;

    public const string ConnectionStringName = "WeixinManagement";
}
