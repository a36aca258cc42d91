// Counts the request types named after the client id into a LoadMatrix, sends it through
// DataContractSerializer as another server would receive it and prints what came back.
using System;
using System.IO;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Rip;

if (args.Length == 0){
    Console.Error.WriteLine("usage: example <client-id> [UserRequest|FaxPrint|IndexServer]...");
    return 1;
}
var matrix = new LoadMatrix { ClientId = args[0] };
foreach (var name in args[1..]){
    int type = (int)Enum.Parse<RequestType>(name);
    matrix.NumRequests[type] = (matrix.NumRequests[type] as int? ?? 0) + 1;
}

var serializer = new DataContractSerializer(typeof(LoadMatrix));
var stream = new MemoryStream();
serializer.WriteObject(stream, matrix);
stream.Position = 0;
var received = (LoadMatrix)serializer.ReadObject(stream);

Console.WriteLine($"client {received.ClientId}");
foreach (var type in Enum.GetValues<RequestType>()){
    if (received.NumRequests[(int)type] is int count)
        Console.WriteLine($"{type} ({(int)type}): {count}");
}
return 0;
