/*
 * Static, settable table prefix and schema; tests expect tables named with the MCN prefix.
 */
namespace QuaviNia.XTime.MCN;

public static class MCNDbProperties
{
    public static string DbTablePrefix { get; set; } = "MCN";

    public static string DbSchema { get; set; } = null;
}
