/*
 * Pairs a list of face names with the template guids they apply to.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetMailTemplateFacesArgs
        : TBaseTransportObject
    {
        public String[] faces;
        public TGuid[] templateGuids;
    }
}
