/*
 * Extension methods that copy an animation configuration, field by field, between the transport
 * TAnimationConfig and the AnimationConfig model. Times are held as milliseconds on the transport
 * side and as TimeSpan in the model, and TLConverter does the conversion in both directions.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.Transport
{
    public static class AnimationConfigTransportConverter
    {
        public static AnimationConfig Create(this TAnimationConfig tAnimationConfig)
        {
            // The default file id and name go to the constructor. The current file id is applied
            // afterwards through SetFileId.
            var animationConfig = new AnimationConfig(tAnimationConfig.defaultFileId, tAnimationConfig.defaultFileName)
            {
                Enabled = tAnimationConfig.enabled,
                FileName = tAnimationConfig.fileName,
                Time = TLConverter.GetTimeSpan(tAnimationConfig.timeMillis),
            };
            animationConfig.SetFileId(tAnimationConfig.fileId);
            return animationConfig;
        }

        public static TAnimationConfig ConvertToTransport(this AnimationConfig animationConfig)
        {
            return new TAnimationConfig()
            {
                defaultFileId = animationConfig.DefaultFileId,
                defaultFileName = animationConfig.DefaultFileName,
                enabled = animationConfig.Enabled,
                fileContent = animationConfig.FileContent?.ToArray(),
                fileId = animationConfig.FileId,
                fileName = animationConfig.FileName,
                timeMillis = TLConverter.PrepareMilliseconds(animationConfig.Time)
            };
        }
    }
}
