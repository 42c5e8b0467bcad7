/*
 * Lists contest paytable templates as selectable items and routes create, edit and view through
 * the navigation service. SetTemplates must run first. It stores the caller's dictionary by
 * reference, and every later lookup, insert and replacement goes through that same dictionary.
 * Save callbacks update both the dictionary and the visible item only when the server call loaded.
 * Through the messenger the view model listens for enable messages and announces selection
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class ContestPaytableTemplateViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
    {
        private readonly ContestPaytableTemplateNavigationService navigationService;
        private IDictionary<BLBaseGUID, ContestPaytableTemplate> templates;
        private readonly IMessenger messenger;
        private bool enabled;

        public ContestPaytableTemplateViewModel(ContestPaytableTemplateNavigationService navigationService, IMessenger messenger)
        {
            this.navigationService = navigationService;
            this.messenger = messenger;

            messenger.Register<ContestPaytableSelectionEnabledMessage>(
                this, OnContestPaytableSelectionEnabled);
        }

        public void SetTemplates(IDictionary<BLBaseGUID, ContestPaytableTemplate> templates)
        {
            this.templates = templates;

            Items = new ObservableCollection<GuidItemViewModel>(
                templates.Values.Select(template =>
                new GuidItemViewModel(template.Guid, template.Name, true, true)));

            CreateEnabled = true;
            EditEnabled = true;
            ViewEnabled = true;
        }

        private void OnContestPaytableSelectionEnabled(ContestPaytableSelectionEnabledMessage message)
        {
            Enabled = message.Enabled;
            // Re-runs validation of SelectedItem so its error state follows the new Enabled value.
            Validate(nameof(SelectedItem));
        }

        public bool Enabled
        {
            get { return enabled; }
            set { SetPropertyValue(ref enabled, value, nameof(Enabled)); }
        }

        protected override void OnAdd()
        {
            navigationService.Add(OnCreate);
        }

        protected override void OnEdit(GuidItemViewModel parameter)
        {
            // parameter.Key is the template Guid, because items are built from template.Guid. A
            // key missing from the dictionary makes the indexer throw.
            navigationService.Edit(templates[parameter.Key], OnSave);
        }

        protected override void OnView(GuidItemViewModel parameter)
        {
            navigationService.View(templates[parameter.Key]);
        }

        private void OnCreate(bool isLoaded, ContestPaytableTemplate template)
        {
            if (isLoaded)
            {
                // Add throws if a template with the same Guid is already present. OnSave uses the
                // indexer instead, which replaces the existing entry.
                templates.Add(template.Guid, template);

                AddNewItem(new GuidItemViewModel(template.Guid, template.Name, true, true), true);
            }
        }

        private void OnSave(bool isLoaded, ContestPaytableTemplate template)
        {
            if (isLoaded)
            {
                templates[template.Guid] = template;

                UpdateItem(template.Guid, template.Name);
            }
        }

        protected override void OnSelectedItem()
        {
            base.OnSelectedItem();

            // The message carries no data, so receivers must read the current selection
            // themselves.
            messenger.Send(new ContestPaytableSelectionChangedMessage());
        }
    }
}
