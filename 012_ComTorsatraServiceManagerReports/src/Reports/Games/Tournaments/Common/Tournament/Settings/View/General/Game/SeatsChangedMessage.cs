/*
 * Carries a seat count as an EventArgs payload; the count is set once in the constructor and can
 * only be read afterwards.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
	using System;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
	using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.Mvvm;


    internal class SeatsChangedMessage : EventArgs
    {
        public SeatsChangedMessage(int seats)
        {
            Seats = seats;
        }

        public int Seats { get; }
    }
}
