/*
 * Carries ambient data across a service call using the shared FlowableDataBuffer instance.
 * Outgoing buffer items become call parameters named by their fully qualified names, and incoming
 * parameters are written back into the buffer under those names.
 */
using System.Collections.Generic;
using AmbientScoping.DataFlowing;
using Telverio.ServiceCommunication;

namespace DataFlowing
{
    public class AmbientDataFlowChannelForTelverio : IAmbienceChannel
    {
        public void InjectOutgoingData(IList<CallParameter> outgoingDataParams)
        {
            var ambientOutgoingData = FlowableDataBuffer.GetInstance.ExtractRawData();
            for (int i = 0; i < ambientOutgoingData.Length; i++)
            {
                var curOutgoingData = ambientOutgoingData[i];

                var newParam = new CallParameter() {ParamName = curOutgoingData.FullyQualifiedName, TypeName = "", Value = curOutgoingData.FlowableData};
                // New parameters are appended, so entries already in the caller's list stay.
                outgoingDataParams.Add(newParam);
            }
        }

        public void ProcessIncommingData(IList<CallParameter> incommingDataParams)
        {
            var ambientInNonflowContext = FlowableDataBuffer.GetInstance;
            // ParamName is used as the buffer key, matching what InjectOutgoingData writes.
            foreach (var curParam in incommingDataParams)
                ambientInNonflowContext.SetItem(curParam.ParamName, curParam.Value);
        }
    }
}
