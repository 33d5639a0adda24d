/*
 * Loads database connection settings from Script/acs.dat under the application base directory and
 * builds connection strings from them. GetConfigCacheEntity is the cached entry point. On a miss
 * it calls GetFileConnectionEntity, which unmasks the file with Decrypt, parses the XML and
 * validates the attributes it reads through GetValue. The result is kept under one fixed key in a
 * static dictionary until ClearConnection empties it.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using JalviTec.Standard.Exceptions;
using JalviTec.Standard.Extensions;

namespace JalviTec.Standard.Connections
{
    using System.Collections.Concurrent;

    public class ConnectionUtils
    {
        private const string CONNECTION_DEFAULT_KEY = "jalvitecs_db_file";

        /// <summary>
        /// Shared by all callers; this class only ever writes CONNECTION_DEFAULT_KEY.
        /// </summary>
        protected static readonly ConcurrentDictionary<string, ConnectionEntity>
            connectionCache = new ConcurrentDictionary<string, ConnectionEntity>();

        /// <summary>
        /// Filled in order with server, database name, user and password; every segment ends in a
        /// semicolon so optional settings can be appended.
        /// </summary>
        public const string Template =
            "Data Source={0};Initial Catalog={1};User ID={2};Password={3};";

        /// <summary>
        /// The next GetConfigCacheEntity call then reads and parses acs.dat again.
        /// </summary>
        public static void ClearConnection()
        {
            connectionCache.Clear();
        }

        /// <summary>
        /// Example: MinPool 5, MaxPool 0, Timeout 30 appends " Min Pool Size=5; " and " Connect
        /// Timeout=30;"; Max Pool Size is omitted because only values above zero are written.
        /// </summary>
        public static string CreateConnectionString(ConnectionEntity entity, string replaceDbName = "")
        {
            var dbname = replaceDbName.IsNullOrWhiteSpace() ? entity.DBName : replaceDbName;
            //重设数据库名
            var connectionString = new StringBuilder(string.Format(Template, entity.DBServer, dbname,
                entity.DBUserName, entity.DBPassword));

            if (entity.MinPool > 0)
            {
                connectionString.AppendFormat(" Min Pool Size={0}; ", entity.MinPool);
            }

            if (entity.MaxPool > 0)
            {
                connectionString.AppendFormat(" Max Pool Size={0}; ", entity.MaxPool);
            }

            if (entity.Timeout > 0)
            {
                connectionString.AppendFormat(" Connect Timeout={0};", entity.Timeout);
            }

            return connectionString.ToString();
        }

        private static string acsPath()
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Script", "acs.dat");
        }

        public static ConnectionEntity GetConfigCacheEntity()
        {
            if (connectionCache.TryGetValue(CONNECTION_DEFAULT_KEY,
                out var connectionEntity))
            {
                return connectionEntity;
            }

            // If this throws, nothing is cached and the next call retries the file. Two concurrent
            // misses each read the file, each caller gets its own entity, and the dictionary keeps
            // the last one written.
            var writeEntity = GetFileConnectionEntity();
            return connectionCache.AddOrUpdate(CONNECTION_DEFAULT_KEY, writeEntity,
                (k, v) => writeEntity);
        }

        public static ConnectionEntity GetFileConnectionEntity()
        {
            ConnectionEntity record = new ConnectionEntity();
            string datFileName = acsPath();
            if (!File.Exists(datFileName))
            {
                // A missing file throws FileNotFoundException; failures further down throw MessageException.
                throw new FileNotFoundException("网站配制信息异常!", "acs.dat");
            }

            // A missing file or any read error comes back as an empty string, which the check
            // below turns into a MessageException.
            string config = Decrypt(datFileName);

            if (string.IsNullOrWhiteSpace(config))
            {
                throw new MessageException("ERROR", "网站配制信息异常!");
            }

            // Malformed XML and a missing node or field throw MessageException, so nothing is cached.
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(config);
                // Settings are attributes of the first Connection element under the Config root.
                XmlNode node = xd.SelectSingleNode("Config/Connection");
                if (node == null)
                    throw new MessageException("ERROR", "网站配制信息异常!错误原因如下：找不到连接字符串");

                record.DBServer = GetValue(node, "source");
                if (string.IsNullOrWhiteSpace(record.DBServer))
                {
                    throw new MessageException("ERROR", "网站配制信息异常!错误原因如下：无服务器地址");
                }

                record.DBName = GetValue(node, "dbname");
                if (string.IsNullOrWhiteSpace(record.DBName))
                {
                    throw new MessageException("ERROR", "网站配制信息异常!错误原因如下：无数据库名称");
                }

                record.DBUserName = GetValue(node, "username");
                if (string.IsNullOrWhiteSpace(record.DBUserName))
                {
                    throw new MessageException("ERROR", "网站配制信息异常!错误原因如下：无用户名");
                }

                // The password is not validated, so a missing pwd gives an empty Password in the
                // connection string.
                record.DBPassword = GetValue(node, "pwd");
                string maxpool = GetValue(node, "maxpool");
                string minpool = GetValue(node, "minpool");
                string connectiontimeout = GetValue(node, "timeout");
                // A missing or non-numeric value fails TryParse and leaves the property as the new
                // ConnectionEntity set it.
                if (Int32.TryParse(maxpool.Trim(), out var maxPoolSize))
                {
                    record.MaxPool = maxPoolSize;
                }

                if (Int32.TryParse(minpool.Trim(), out var minPoolSize))
                {
                    record.MinPool = minPoolSize;
                }

                if (Int32.TryParse(connectiontimeout.Trim(), out var timeoutSeconds))
                {
                    record.Timeout = timeoutSeconds;
                }
            }
            catch (XmlException ex)
            {
                throw new MessageException("ERROR", "网站配制信息异常!错误原因如下：" + ex.Message);
            }

            return record;
        }

        /// <summary>
        /// Returns an empty string instead of null, so callers can Trim and test the result
        /// directly.
        /// </summary>
        private static string GetValue(XmlNode node, string key)
        {
            XmlAttribute attribute = node.Attributes[key];
            if (attribute == null)
            {
                return string.Empty;
            }

            return attribute.Value ?? string.Empty;
        }

        /// <summary>
        /// Reads the whole file, keeps the bytes before the first byte equal to 13, flips their top
        /// bit and decodes them with Encoding.Default; any exception yields an empty string.
        /// </summary>
        private static string Decrypt(string datFileName)
        {
            try
            {
                if (File.Exists(datFileName))
                {
                    byte[] src;
                    using (Stream stream = new FileStream(Path.GetFullPath(datFileName), FileMode.Open, FileAccess.Read,
                               FileShare.Read))
                    {
                        src = new byte[stream.Length];
                        stream.Read(src, 0, src.Length);
                    }

                    // With a byte 13 at index 4, only bytes 0 to 3 are unmasked and decoded;
                    // without one, the whole buffer is used.
                    int length = src.Length;
                    for (int i = 0; i < src.Length; i++)
                    {
                        if (src[i] == 13)
                        {
                            length = i;
                            break;
                        }
                    }

                    for (int j = 0; j < length; j++)
                    {
                        // XOR with 128 flips only the top bit, so 0xC1 becomes 0x41.
                        src[j] = (byte) (src[j] ^ 128);
                    }

                    return Encoding.Default.GetString(src, 0, length);
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
