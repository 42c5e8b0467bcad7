/*
 * Contract for an appearance control: validate, check for settings, save and set visibility.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance
{
    internal interface IAppearanceControl
    {
        bool ValidateAppearance();
        bool HasSettings();
        void Save();
        bool Visible { set; }
    }
}
