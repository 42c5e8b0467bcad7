/*
 * Wraps a TCsvImportPlayersResult from the server as an ICSVValidationResult. Each player summary
 * becomes a BLCsvPlayerInfo, and the validation part, if present, becomes a BLCsvValidationResult
 * that supplies Comments and Success.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class BLCsvImportPlayersResult : ICSVValidationResult
    {
        /// <summary>
        /// Starts as an empty list, so Players has an empty collection to return when the transport
        /// has no players. Otherwise it is replaced by a list sized to the array.
        /// </summary>
        private readonly List<BLCsvPlayerInfo> players = new List<BLCsvPlayerInfo>();
        private readonly BLCsvValidationResult validationResult;

        public BLCsvImportPlayersResult(TCsvImportPlayersResult transport, IServer server)
        {
            if (!CollectionUtils.IsEmpty(transport.players))
            {
                players = new List<BLCsvPlayerInfo>(transport.players.Length);
                foreach (var info in transport.players)
                {
                    players.Add(new BLCsvPlayerInfo(info));
                }
            }

            if (transport.validationResult != null)
            {
                validationResult = new BLCsvValidationResult(transport.validationResult, server);
            }
        }

        public ICollection<BLCsvPlayerInfo> Players => players.AsReadOnly();

        public ICollection<BLCsvValidationComment> Comments =>
            validationResult != null ? validationResult.Comments : null;

        /// <summary>
        /// With no validation result the import counts as successful, and Comments above returns
        /// null in that case.
        /// </summary>
        public bool Success => validationResult == null || validationResult.Success;
    }
}
