/*
 * Carries one language's name and optional description for a mission; the language code is held by
 * the LocalizedContent base. The name must contain non-whitespace text, which is checked on
 * construction and on every later assignment.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name
{
    internal class MissionName : LocalizedContent
    {
        #region Fields

        private string name;
        #endregion

        #region Constructor
        public MissionName(LanguageCode languageCode, string name)
            : base(languageCode)
        {
            Name = name;
        }
        #endregion

        #region Public Properties
        public string Name
		{
			get => name;
			set
			{
			    // Null, empty and whitespace-only names all raise ArgumentNullException, so "  "
			    // is refused just like null.
			    if (string.IsNullOrWhiteSpace(value))
			    {
			        throw new ArgumentNullException(nameof(Name));
			    }

				name = value;
			}
		}

		/// <summary>
		/// Not validated; null or empty descriptions are stored as given.
		/// </summary>
		public string Description { get; set; }
        #endregion
    }
}
