/*
 * Holds one database connection's settings: server, database name, user name and password, the
 * connection pool's minimum and maximum size, and a timeout.
 */
namespace JalviTec.Standard.Connections
{
    /// <summary>
    /// 数据库连接信息(Script/acs.dat)
    /// </summary>
    public class ConnectionEntity
    {
        public string DBServer { get; set; }
        public string DBName { get; set; }
        public string DBUserName { get; set; }
        public string DBPassword { get; set; }
        public int MinPool { get; set; }
        public int MaxPool { get; set; }
        public int Timeout { get; set; }
    }
}
