/*
 * Sits between the upload form and the upload service. The constructor registers the presenter
 * with the form and hooks its handlers into the service's validate and import callbacks.
 * Subclasses start work through Upload and Import, and turn a successful validation into grid
 * data. Each callback follows the same three-way split: no server response gives the form's
 * server-error path, a response with failure sends the comments as (line, text) pairs to the form,
 * and success either fills the grid or reports the import as done.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	internal abstract class BaseUploadCsvFilePresenter
	{
		protected readonly UploadCSVFileForm form;

		protected string Content => form.Content;
		protected string Separator => form.Separator;

		protected abstract GridDataTable CreateGridDataTable(ICSVValidationResult result);

		/// <summary>
		/// Builds one (line number, comment text) tuple per comment, keeping the order. A null
		/// collection gives an empty list, so the form always receives a collection.
		/// </summary>
		private static ICollection<Tuple<int, string>> GetErrors(ICollection<BLCsvValidationComment> errors)
		{
			if (errors == null)
			{
				return new List<Tuple<int, string>>();
			}
			ICollection<Tuple<int, string>> pairs = new List<Tuple<int, string>>(errors.Count);
			foreach (var error in errors)
			{
				var pair = new Tuple<int, string>(error.Line, error.Comment);
				pairs.Add(pair);
			}
			return pairs;
		}

		private void OnError(ICollection<BLCsvValidationComment> errors)
		{
			var pairs = GetErrors(errors);
			form.AddErrors(pairs);
		}

		private void OnValidate(bool isLoaded, ICSVValidationResult result)
		{
			// When isLoaded is false the service passes a null result, so result is read only on
			// the loaded branch.
			if (isLoaded)
			{
				if (result.Success)
				{
					var data = CreateGridDataTable(result);
					form.UpdateAfterSuccessfulValidation(data);
				}
				else
				{
					OnError(result.Comments);
				}
			}
			else
			{
				form.OnUploadServerError();
			}
		}

		private void OnImport(bool isLoaded, ICSVValidationResult result)
		{
			if (isLoaded)
			{
				// A successful import sends nothing to the form's error list. Only the form's
				// success update runs.
				if (result.Success)
				{
					form.UpdateAfterSuccessfulImport();
				}
				else
				{
					OnError(result.Comments);
				}
			}
			else
			{
				form.OnImportServerError();
			}
		}

		protected BaseUploadCsvFilePresenter(UploadCSVFileForm form, BaseUploadCsvFileService importService)
		{
			this.form = form;
			// The form receives its presenter before the service callbacks are wired.
			form.SetPresenter(this);

			// Assigning the delegates replaces any handlers already set, so the service reports to
			// the last presenter that was built with it.
			importService.OnValidate = OnValidate;
			importService.OnImport = OnImport;
		}

		public virtual void Show()
		{
			form.Show();
		}

		public abstract void Upload();
		public abstract void Import();
	}
}
