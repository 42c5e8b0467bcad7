/*
 * Domain model of one SMS provider: its identity, its type, per-face settings and per-face sending
 * statistics, plus lookup of one face's settings.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class SmsProvider : Entity
    {
        public SmsProvider(
            BLBaseGUID id,
            BLBaseGUID type,
            IReadOnlyList<SmsProviderFaceConfig> faceConfigs,
            IReadOnlyList<SmsProviderFaceStatistics> faceStatistics) 
            : base(id)
        {
            Type = type;
            FaceConfigs = faceConfigs;
            FaceStatistics = faceStatistics;
        }

        public BLBaseGUID Type { get; }

        public IReadOnlyList<SmsProviderFaceConfig> FaceConfigs { get; }
        
        public IReadOnlyList<SmsProviderFaceStatistics> FaceStatistics { get; }

        public SmsProviderFaceConfig GetConfig(string face)
        {
            // SingleOrDefault throws if two configs share a face; a face absent from FaceConfigs
            // returns the shared Empty config rather than null.
            return FaceConfigs.SingleOrDefault(config => config.Face == face) ?? SmsProviderFaceConfig.Empty;
        }
    }
}
