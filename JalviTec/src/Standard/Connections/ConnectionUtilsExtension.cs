/*
 * Lets a ConnectionEntity build its connection string by forwarding to
 * ConnectionUtils.CreateConnectionString.
 */
namespace JalviTec.Standard.Connections
{
    public static class ConnectionUtilsExtension
    {
        public static string ToConnectionString(this ConnectionEntity entity, string replaceDbName = "")
        {
            return ConnectionUtils.CreateConnectionString(entity, replaceDbName);
        }

    }
}
