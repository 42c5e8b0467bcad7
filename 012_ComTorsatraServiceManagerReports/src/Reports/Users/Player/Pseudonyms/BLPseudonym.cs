/*
 * Report row for one pseudonym record of a player: its date, avatar image and pseudonym text. They
 * are copied once from the transport object and exposed as get-only display properties in the
 * order that GetOrderProperties gives.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    [ClassVersion("1.0")]
    class BLPseudonym : Base.BLReportBase
    {
        /// <summary>
        /// Parameterless constructor for derived types; it leaves every property unset.
        /// </summary>
        protected BLPseudonym() { }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="transport">Информация о псевдониме.</param>
        public BLPseudonym(TPseudonym transport, IServer server)
            : base(transport, server)
        {
            // A missing transport date is replaced by DateTime.MaxValue first, so PrepareDateTime
            // never receives null.
            Date = TLConverter.PrepareDateTime(transport.date ?? DateTime.MaxValue);

            Pseudonym = TLConverter.PrepareString(transport.pseudonym);

            // Avatar stays null when the transport carries no image data, so only records with an
            // image get an ImageData.
            if (!CollectionUtils.IsEmpty(transport.imageValue))
            {
                Avatar = new ImageData(transport.imageValue);
            }
        }

        /// <summary>
        /// Дата
        /// </summary>
        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime? Date { get; }

        /// <summary>
        /// Аватар
        /// </summary>
        [CommonCategory]
        [DisplayText("Avatar")]
        public ImageData  Avatar { get; }

        /// <summary>
        /// Псевдоним
        /// </summary>
        [CommonCategory]
        [DisplayText("Pseudonym")]
        public string Pseudonym { get; }

        public override string GetCaption()
        {
            return "Pseudonym";
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date),
                nameof(Avatar),
                nameof(Pseudonym)
            };
        }
    }
}
