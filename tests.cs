/*
 * Checks through xUnit that a parameter handed to the channel as incoming data shows up among the
 * parameters the channel adds to an empty outgoing list.
 */
#:package xunit.v3@3.2.2
#:project src
using DataFlowing;
using Telverio.ServiceCommunication;
using Xunit;

public class AmbientDataFlowChannelForTelverioTests
{
    [Fact]
    public void IncomingParameterFlowsIntoTheNextOutgoingCall()
    {
        var channel = new AmbientDataFlowChannelForTelverio();
        channel.ProcessIncommingData(new List<CallParameter> { new() { ParamName = "tenant", Value = "acme" } });
        var outgoing = new List<CallParameter>();
        channel.InjectOutgoingData(outgoing);
        // Contains with a predicate passes if any parameter matches, so extra injected parameters
        // do not fail the test; static Equals compares the object-typed Value by string equality.
        Assert.Contains(outgoing, p => p.ParamName == "tenant" && Equals(p.Value, "acme"));
    }
}
