/*
 * Checks that a LoadMatrix survives a DataContractSerializer round trip through a memory stream
 * with its client id and per-type counts intact, and that the RequestType values used as count
 * keys stay 0, 1 and 2.
 */
namespace PELDEBEX.ServerCluster.Rip.Tests {
    using System.IO;
    using System.Runtime.Serialization;
    using Xunit;

    public class LoadMatrixTests{
        [Fact]
        public void LoadMatrixCrossesDataContractSerializerWithAllCounts(){
            var matrix = new LoadMatrix { ClientId = "ris-1" };
            matrix.NumRequests[(int)RequestType.UserRequest] = 3;
            matrix.NumRequests[(int)RequestType.FaxPrint] = 5;
            matrix.NumInputs[(int)RequestType.FaxPrint] = 2;
            matrix.NumInputs[(int)RequestType.IndexServer] = 7;

            var serializer = new DataContractSerializer(typeof(LoadMatrix));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, matrix);
            // Rewinds the stream so ReadObject starts where WriteObject began; without it the read
            // would start at the end of the written data.
            stream.Position = 0;
            var received = (LoadMatrix)serializer.ReadObject(stream);

            Assert.Equal("ris-1", received.ClientId);
            Assert.Equal(3, received.NumRequests[(int)RequestType.UserRequest]);
            Assert.Equal(5, received.NumRequests[(int)RequestType.FaxPrint]);
            Assert.Equal(2, received.NumInputs[(int)RequestType.FaxPrint]);
            Assert.Equal(7, received.NumInputs[(int)RequestType.IndexServer]);
            // Only UserRequest and FaxPrint were set in NumRequests, so a count of 2 shows
            // deserializing added no extra keys; NumOutputs was never filled.
            Assert.Equal(2, received.NumRequests.Count);
            Assert.Empty(received.NumOutputs);
        }

        [Fact]
        public void RequestTypeKeepsItsNumbers(){
            Assert.Equal(0, (int)RequestType.UserRequest);
            Assert.Equal(1, (int)RequestType.FaxPrint);
            Assert.Equal(2, (int)RequestType.IndexServer);
        }
    }
}
