/*
 * Converts random prize templates between their transport form and the domain entity. The
 * constructor reads a transport object into Template, and ConvertToTransport writes the id, name
 * and bonus setting back out.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template
{
    internal class RandomPrizeTemplateTransportConverter
    {
        public RandomPrizeTemplateTransportConverter(TRandomPrizeTemplate transport, IServer server)
        {
            var guid = TLConverter.GetBaseGUID(transport.guid);
            
            var bonusSetting = new BLRandomPrizeBonusSetting(transport.setting, server);

            // The id-taking constructor keeps the id sent in the transport.
            Template = new RandomPrizeTemplate(guid, transport.name, bonusSetting);
        }
        
        public static TRandomPrizeTemplate ConvertToTransport(RandomPrizeTemplate template)
        {
            var transport = new TRandomPrizeTemplate();

            transport.guid = TLConverter.PrepareGuid(template.Id);
            
            transport.name = template.Name;
            
            // The cast throws InvalidCastException if the bonus setting produces a transport of
            // any other type.
            transport.setting = (TRandomPrizeBonusSetting) template.BonusSetting.CreateTransport();

            return transport;
        }

        public RandomPrizeTemplate Template { get; }
    }
}
