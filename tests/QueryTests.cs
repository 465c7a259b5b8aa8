/*
 * Tests that a Query keeps the values given to its constructor and derives HardwareIDHashed from
 * its hardware IDs. They also check that a BinaryFormatter round trip through a memory stream
 * keeps every property. The combined hash is checked against a SHA-256 computed here apart from
 * the library, covering order, empty input and a null array.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using Xunit;


namespace Query.Tests
{
    /// <summary>
    /// Tests of building a query and of carrying it from client to server.
    /// </summary>
    public class QueryTests
    {
        /// <summary>
        /// Uppercase hex of the SHA-256 of the UTF-8 text, computed apart from the library.
        /// </summary>
        private static string Sha256Hex(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // BitConverter.ToString writes uppercase hex pairs joined by dashes, so removing
                // the dashes gives plain uppercase hex.
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        [Fact]
        public void BuildsQueryWithCombinedHash()
        {
            string[] ids = { "ID1", "ID2" };
            string[] arguments = { "first" };
            Query query = new Query("alice", "PW", ids, "1.0", QueryType.Login, arguments);

            Assert.Equal("alice", query.Username);
            Assert.Equal("PW", query.PasswordHashed);
            // Assert.Same passes only if the query holds the caller's own array, not a copy of it.
            Assert.Same(ids, query.HardwareIDsHashed);
            Assert.Equal("1.0", query.ClientVersion);
            Assert.Equal(QueryType.Login, query.QueryType);
            Assert.Same(arguments, query.Arguments);
            // The IDs are hashed as one string joined with no separator, here "ID1ID2".
            Assert.Equal(Sha256Hex("ID1ID2"), query.HardwareIDHashed);
        }

        [Fact]
        public void CombinedHashRules()
        {
            string forward = new Query("u", "p", new[] { "A", "B" }, "1", QueryType.Test).HardwareIDHashed;
            string reversed = new Query("u", "p", new[] { "B", "A" }, "1", QueryType.Test).HardwareIDHashed;
            // Order counts: "AB" and "BA" give different hashes.
            Assert.NotEqual(forward, reversed);

            // An empty array hashes as the empty string.
            Assert.Equal(Sha256Hex(""), new Query("u", "p", new string[0], "1", QueryType.Test).HardwareIDHashed);

            // A null array of IDs is expected to throw NullReferenceException from the
            // constructor.
            Assert.Throws<NullReferenceException>(() => new Query("u", "p", null, "1", QueryType.Test));
        }

        [Fact]
        public void BinaryRoundTripKeepsEveryProperty()
        {
            Query sent = new Query("alice", "PW", new[] { "ID1", "ID2" }, "1.0", QueryType.AddMacro, new[] { "a", "b" });
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, sent);
                // The stream is rewound so that Deserialize reads from the first byte written.
                stream.Position = 0;
                Query received = (Query)formatter.Deserialize(stream);

                Assert.Equal(sent.Username, received.Username);
                Assert.Equal(sent.PasswordHashed, received.PasswordHashed);
                // Assert.Equal on arrays compares them element by element, so a deserialized copy
                // with the same contents passes.
                Assert.Equal(sent.HardwareIDsHashed, received.HardwareIDsHashed);
                Assert.Equal(sent.HardwareIDHashed, received.HardwareIDHashed);
                Assert.Equal(sent.ClientVersion, received.ClientVersion);
                Assert.Equal(QueryType.AddMacro, received.QueryType);
                Assert.Equal(sent.Arguments, received.Arguments);
            }
        }
    }
}
