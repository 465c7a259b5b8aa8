using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;


namespace Query.Example
{
    /// <summary>
    /// Builds a query from the command line, sends it through a stream as the client would and
    /// prints what the server reads back.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Arguments: query type, username, password hash, client version, comma-separated
        /// hardware IDs, then the query's arguments.
        /// </summary>
        static void Main(string[] args)
        {
            QueryType queryType = (QueryType)Enum.Parse(typeof(QueryType), args[0]);
            Query sent = new Query(args[1], args[2], args[4].Split(','), args[3], queryType, args.Skip(5).ToArray());

            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, sent);
                stream.Position = 0;
                Query received = (Query)formatter.Deserialize(stream);

                Console.WriteLine("Username: " + received.Username);
                Console.WriteLine("PasswordHashed: " + received.PasswordHashed);
                Console.WriteLine("HardwareIDsHashed: " + string.Join(",", received.HardwareIDsHashed));
                Console.WriteLine("HardwareIDHashed: " + received.HardwareIDHashed);
                Console.WriteLine("ClientVersion: " + received.ClientVersion);
                Console.WriteLine("QueryType: " + received.QueryType);
                Console.WriteLine("Arguments: " + string.Join(",", received.Arguments));
            }
        }
    }
}
