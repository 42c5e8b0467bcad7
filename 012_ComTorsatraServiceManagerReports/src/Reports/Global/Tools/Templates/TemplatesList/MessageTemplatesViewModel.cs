/*
 * Lists message templates as selectable items and sends add, edit and view requests to a
 * MessageTemplateNavigationService, which calls back with the outcome so the list can stay in step
 * with it.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList
{
	internal class MessageTemplatesViewModel : GuidSingleSelectionViewModel<GuidItemViewModel>
	{
		private readonly MessageTemplateNavigationService navigationService;
		public MessageTemplatesViewModel(MessageTemplateNavigationService navigationService)
		{
			this.navigationService = navigationService;
			// Create and edit permissions come from the navigation service, while viewing is
			// always allowed.
			this.CreateEnabled = navigationService.CreateEnabled;
			this.ViewEnabled = true;
			this.EditEnabled = navigationService.EditEnabled;
		}
		protected override void OnAdd()
		{
			navigationService.Add(OnCreate);
		}
		protected override void OnEdit(GuidItemViewModel parameter)
		{
			navigationService.Edit(parameter.Key, OnSave);
		}
		protected override void OnView(GuidItemViewModel parameter)
		{
			navigationService.View(parameter.Key);
		}
		/// <summary>
		/// Callback from Add; a new list item is added only when the template was loaded, and
		/// nothing happens otherwise.
		/// </summary>
		private void OnCreate(bool isLoaded, BLTemplate template)
		{
			if (isLoaded)
			{
				AddNewItem(new GuidItemViewModel(template.Guid, template.Name, true, true), true);
			}
		}
		/// <summary>
		/// Callback from Edit; when loading succeeded, the existing item with this template's Guid
		/// gets the new name.
		/// </summary>
		private void OnSave(bool isLoaded, BLTemplate template)
		{
			if (isLoaded)
			{
				UpdateItem((BLBaseGUID)template.Guid, template.Name);
			}
		}
	}
}
