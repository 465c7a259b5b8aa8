using System;
using System.Net.Sockets;


namespace Query
{
    /// <summary>
    /// Server query.
    /// Binary serialization writes the private fields, so renaming or retyping any field changes
    /// the shape that client and server must agree on.
    /// </summary>
    [System.Serializable]
    public class Query
    {

        private string username; // Server username
        private string passwordHashed; // Server hashed password
        private string[] hardwareIDsHashed; // Server hashed hardware ids
        private string hardwareIDHashed;
        private string clientVersion; // Server client version
        private string[] arguments; // Server arguments if any


        /// <summary>
        /// Initializae query
        /// </summary>
        /// <param name="Username">Server username</param>
        /// <param name="PasswordHashed">Server hashed password</param>
        /// <param name="HardwareIDsHashed">Server hashed hardware ids</param>
        /// <param name="ClientVersion">Server client version</param>
        /// <param name="QueryType">Server Query type</param>
        /// <param name="Arguments">Server arguments</param>
        public Query(string Username, string PasswordHashed, string[] HardwareIDsHashed, string ClientVersion, QueryType QueryType, string[] Arguments = null)
        {
            this.username = Username;
            this.passwordHashed = PasswordHashed;
            this.hardwareIDsHashed = HardwareIDsHashed;
            this.clientVersion = ClientVersion;
            this.queryType = QueryType;
            this.arguments = Arguments;
            // The IDs are joined with no separator before hashing, so ["AB","C"] and ["A","BC"]
            // give the same combined hash, while reordering the IDs changes it.
            string totalString = "";
            // A null ID array throws here, after the other fields are set; an empty array yields
            // the hash of an empty string.
            for (int i = 0; i < HardwareIDsHashed.Length; i++)
            {
                totalString += HardwareIDsHashed[i];
            }
            this.hardwareIDHashed = Hasher.GetHash(totalString);
        }

        public string Username
        {
            get
            {
                return username;
            }
        }
        public string PasswordHashed
        {
            get
            {
                return passwordHashed;
            }
        }
        /// <summary>
        /// The stored array is returned directly, so callers that change its elements change this
        /// query's IDs without touching the combined hash.
        /// </summary>
        public string[] HardwareIDsHashed
        {
            get
            {
                return hardwareIDsHashed;
            }
        }
        public string HardwareIDHashed
        {
            get
            {
                return hardwareIDHashed;
            }
        }
        public string ClientVersion
        {
            get
            {
                return clientVersion;
            }
        }
        public QueryType QueryType
        {
            get
            {
                return queryType;
            }
        }
        public string[] Arguments
        {
            get
            {
                return arguments;
            }
        }

        /// <summary>
        /// Declared apart from the other fields but serialized with them.
        /// </summary>
        private QueryType queryType; // Server query type

    }
}
