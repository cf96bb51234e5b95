// Stand-in for the Telverio service framework and the AmbientScoping data buffer.
using System.Collections.Generic;
using System.Linq;

namespace Telverio.ServiceCommunication
{
    public interface IAmbienceChannel
    {
        void InjectOutgoingData(IList<CallParameter> outgoingDataParams);
        void ProcessIncommingData(IList<CallParameter> incommingDataParams);
    }

    public class CallParameter
    {
        public string ParamName, TypeName;
        public object Value;
    }
}

namespace AmbientScoping.DataFlowing
{
    public record FlowableDataItem(string FullyQualifiedName, object FlowableData);

    public class FlowableDataBuffer
    {
        public static FlowableDataBuffer GetInstance { get; } = new();
        readonly Dictionary<string, object> items = new();

        public void SetItem(string fullyQualifiedName, object flowableData) => items[fullyQualifiedName] = flowableData;

        public FlowableDataItem[] ExtractRawData() => items.Select(i => new FlowableDataItem(i.Key, i.Value)).ToArray();
    }
}
