/*
 * Extends the async save with asynchronous validation. Before saving, it gathers every view model
 * reachable through this one's properties. It runs the checks of those that implement
 * IAsyncValidationViewModel, and the save proceeds only if all of them and Validate pass.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public abstract class AsyncValidateSaveViewModel : AsyncSaveViewModel
    {
        protected override async Task SaveInternal()
        {
            // The async checks run first and Validate still runs after a failed check, so every
            // error can surface together.
            var awaitCalls = await RunValidationCalls();
            if (Validate() && awaitCalls)
                await Save();
        }

        private async Task<bool> RunValidationCalls()
        {
            var allViewModels = new List<BaseViewModel>();
            FindAllViewModels(this, allViewModels);

            var validationViewModels =
                allViewModels.OfType<IAsyncValidationViewModel>().ToList();
            // With no async validators the gate passes at once and only Validate decides.
            if (!validationViewModels.Any())
                return true;

            // All checks run concurrently, and a single false result blocks the save.
            return (await Task.WhenAll(
                    validationViewModels.Select(viewModel => viewModel.RunValidationCall()).ToList()))
                .All(result => result);
        }

        private static void FindAllViewModels(BaseViewModel viewModel, List<BaseViewModel> allViewModels)
        {
            // Skipping models already collected stops endless recursion on cycles and keeps shared
            // children from being validated twice.
            if (allViewModels.Contains(viewModel))
                return;

            allViewModels.Add(viewModel);
            foreach (var propertyInfo in GetProperties(viewModel))
            {
                var value = propertyInfo.GetValue(viewModel);
                switch (value)
                {
                    case BaseViewModel viewModelProp:
                        FindAllViewModels(viewModelProp, allViewModels);
                        break;
                    // Collections of view models are walked item by item with null entries
                    // skipped, and other property values are ignored.
                    case IEnumerable<BaseViewModel> viewModels:
                    {
                        foreach (var model in viewModels)
                        {
                            if (model is not null)
                                FindAllViewModels(model, allViewModels);
                        }

                        break;
                    }
                }
            }
        }
    }
}
