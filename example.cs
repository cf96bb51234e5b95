#:project src
// Plays the service framework: the arguments come in with a call, then the next outgoing call is printed.
using DataFlowing;
using Telverio.ServiceCommunication;

var channel = new AmbientDataFlowChannelForTelverio();
channel.ProcessIncommingData(args.Select(a => a.Split('=', 2)).Select(p => new CallParameter { ParamName = p[0], Value = p[1] }).ToList());
var outgoing = new List<CallParameter>();
channel.InjectOutgoingData(outgoing);
foreach (var p in outgoing)
    Console.WriteLine($"{p.ParamName} = {p.Value}");
