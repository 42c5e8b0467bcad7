/*
 * Adds a caption to the base per-language text model, limited to 200 characters by its attribute.
 * A changed name updates IsFilled and then calls NameChanged, so the owner can recompute HasName
 * for all languages. The empty-name error depends only on HasName, not on this language's own
 * name. A HasName change revalidates Name, so the error appears or clears at once.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using Com.Torsatra.ServiceManager.Reports.Common.Languages;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
	using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

	internal class LocalizedParametersViewModel : LocalizedTextViewModel
    {
        private string name;
        private bool hasName;

        public LocalizedParametersViewModel(Language language)
            : base(language)
        {
        }

        [StringLength(200)]
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                if (SetPropertyValue(ref name, value))
                {
                    SetIsFilled();
                    NameChanged?.Invoke();
                }
            }
        }

        public bool HasName
        {
            get { return hasName; }
            set
            {
                if (SetPropertyValue(ref hasName, value))
                {
                    Validate(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Public field set by the owner; if it is left null, name changes still update IsFilled.
        /// </summary>
        public Action NameChanged;

        protected override void SetIsFilled()
        {
            IsFilled = !string.IsNullOrWhiteSpace(Name);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Name) && !HasName)
            {
                yield return new ValidationError("Name can't be empty", false);
            }
        }
    }
}
