/*
 * Backs the dialog that names and saves a new random prize template. Name is validated through
 * ValidateProperty. Save builds a template from that name and the bonus setting given at
 * construction, sends it through the repository, and exposes the returned copy as NewTemplate for
 * the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

#nullable enable

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template
{
    internal class NewTemplateViewModel : AsyncSaveViewModel
    {
        private readonly BLRandomPrizeBonusSetting bonusSetting;
        
        private readonly RandomPrizeTemplateRepository repository;
        
        private string name = default!;

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value, nameof(Name));
        }

        public RandomPrizeTemplate NewTemplate { get; private set; } = default!;

        public NewTemplateViewModel(BLRandomPrizeBonusSetting bonusSetting, RandomPrizeTemplateRepository repository)
        {
            this.bonusSetting = bonusSetting;
            this.repository = repository;
        }

        /// <summary>
        /// Only Name is checked: a null, empty or all-whitespace value yields one error, and any
        /// other property yields none.
        /// </summary>
        protected override IEnumerable<ValidationError>? ValidateProperty(string? propertyName)
        {
            if (propertyName == nameof(Name)
                && string.IsNullOrWhiteSpace(name))
            {
                yield return new ValidationError("Name can't be empty", false);
            }
        }

        protected override async Task Save()
        {
            var template = new RandomPrizeTemplate(name, bonusSetting);

            var callResult = await repository.Set(template);
            
            // Stays null until a save returns a template, which lets the caller tell whether
            // anything was stored.
            NewTemplate = callResult.Value;

            OnSave(callResult.IsLoaded);
        }
    }
}
