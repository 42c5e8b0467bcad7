/*
 * Editable settings object for free-money games. It copies a transport TFreeGameSettings into a
 * rounds limit and two TimeSpans, exposes them as attributed properties for editing, and builds a
 * new transport object from them in ConverToTransport. TLConverter turns the transport time fields
 * into TimeSpans and back into milliseconds. EditFreeGameSettings is the action that saves an
 * opened object under a named permission with the SET_FREE_GAME_SETTINGS method id.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames
{
    [ClassVersion("1.4")]
    class BLFreeGameSettings : BLReportBaseEditable<TFreeGameSettings>
    {
        long gamesNumber;
        TimeSpan allowTime;
        TimeSpan timeLimits;

        /// <summary>
        /// The base receives the transport object, and the fields take local copies, with the time
        /// values converted to TimeSpan.
        /// </summary>
        protected BLFreeGameSettings(TFreeGameSettings settings, BizLogic.IServer server) : base(settings, server)
        {
            gamesNumber = settings.gamesNumber;
            allowTime = TLConverter.GetTimeSpan(settings.allowTime);
            timeLimits = TLConverter.GetTimeSpan(settings.timeLimits);
        }

        /// <summary>
        /// Leaves every field at its default: 0 rounds and TimeSpan.Zero for both times.
        /// </summary>
        protected BLFreeGameSettings()
        {
        }

        [CommonCategory]
        [DisplayText("Time to allow free mode")]
        [OldTimeSpanFormat]
        public TimeSpan AllowTime
        {
            get 
            { 
                return allowTime;
            }
            set 
            {
                allowTime = value; 
            }
        }

        [CommonCategory]
        [DisplayText("Free game rounds limit")]
        [EditMaskString(EditMaskKeys.LongNumber)]
        [MinMax(-1, 9999999999999999L)]
        public long GamesNumber
        {
            get { return gamesNumber; }
            set { gamesNumber = value; }
        }
        
        [CommonCategory]
        [DisplayText("Free game time limit")]
        [DisplayFormatString("d")]
        [OldTimeSpanFormat]
        public TimeSpan TimeLimits
        {
            get 
            {
                return timeLimits;
            }
            set 
            {
                timeLimits = value; 
            }
        }

        /// <summary>
        /// Edits made through the properties reach the transport layer only through this method,
        /// which reads the current field values.
        /// </summary>
        protected override TFreeGameSettings ConverToTransport()
        {
            return new TFreeGameSettings()
            {
                gamesNumber = this.gamesNumber,
                allowTime = TLConverter.PrepareMilliseconds(allowTime),
                timeLimits = TLConverter.PrepareMilliseconds(timeLimits)
            };
        }

        public override string GetCaption()
        {
            return "Free Money Games";
        }

        /// <summary>
        /// Sets the display order of the properties; each entry must match a property name exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "GamesNumber", "TimeLimits", "AllowTime" };
        }
    }

    class EditFreeGameSettings : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit free money settings";
        }

        protected override string Permission
        {
            get { return "Edit free money casino games settings"; }
        }

        protected override MethodId SaveMethodId
        {
            get { return MethodIdCM.SET_FREE_GAME_SETTINGS; }
        }
    }
}
