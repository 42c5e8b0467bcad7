/*
 * Opens the medal form for an existing medal and fills it once the server returns that medal. Call
 * prepares the shared bean, shows the form at once and starts an asynchronous GET_MEDAL request.
 * OnMedalLoaded copies the loaded BLMedal into the bean and keeps it in the medal field. The base
 * Save later writes the edits into that object and sends it with UPDATE_MEDAL.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System.Linq;
	using System.Windows.Forms;

	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.GUI;
	using Com.Torsatra.ServiceManager.Reports.Properties;

	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.CommManagers;
	using Com.Torsatra.ServiceManager.Utils;

	using Logging;

	using LanguageCode = Com.Torsatra.ServiceManager.Reports.Common.Languages.LanguageCode;

	/// <summary>
	/// Класс логики редактирования медали.
	/// </summary>
	internal class EditMedalActionLogic : MedalActionLogicBase
	{
		private readonly BLBaseGUID medalId;

		#region Конструкторы

		/// <summary>
		/// Конструктор, принимающий определенный сервер и ID медали
		/// </summary>
		public EditMedalActionLogic(BLBaseGUID medalId, IServer server)
			: base(server)
		{
			this.medalId = medalId;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Выполняет всю работу команды:
		/// готовит необходимые данные, показывает окно, осуществляет загрузку и
		/// дает возможность сохранить
		/// </summary>
		public void Call()
		{
			Logger.WriteStart();

			this.InitBean();

			this.bean.OperationType = OperationType.Edit;

			// The form is shown before the load starts, so it opens with the InitBean defaults and
			// learns of the loaded values through OnLoadCompleted.
			Control windowControl = new MedalForm(bean);
			windowControl.Text = Resources.EDIT_MEDAL_DIALOG;
			windowControl.Show();

			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.GET_MEDAL,
				this.server,
				new object[] { TLConverter.PrepareGuid(medalId) },
				typeof(BLMedal),
				this.OnMedalLoaded
				);
		}

		#endregion

		#region Реализация MedalActionLogicBase

		/// <summary>
		/// Метод для сохранения в зависимости от типа операции
		/// </summary>
		protected override MethodId SaveMethod
		{
			get
			{
				return MethodIdCM.UPDATE_MEDAL;
			}
		}

		#endregion

		/// <summary>
		/// Обработчик события загрузки информации о медали
		/// </summary>
		private void OnMedalLoaded(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				// Kept so that the base Save edits this loaded object instead of needing a new
				// one.
				this.medal = CollectionUtils.GetFirstElement<BLMedal>(eventArgs.Objects);
				this.bean.Activate = this.medal.Active;
				this.bean.Weight = this.medal.Weight;
				this.bean.SmallImage = this.medal.SmallImage;
				this.bean.BigImage = this.medal.BigImage;
				this.bean.SelectedType = this.medal.MedalType;

				// Languages are the union of both dictionaries' keys, and a language with only one
				// of the two texts gets an empty string for the other. Example: Names {en: Gold}
				// and Descriptions {en: text, de: Text} give en (Gold, text) and de (empty, Text).
				foreach (LanguageCode lang in this.medal.Names.Keys
					.Concat(this.medal.Descriptions.Keys)
					.Distinct())
				{
					string name = this.medal.Names.ContainsKey(lang)
						? this.medal.Names[lang]
						: string.Empty;
					string description = this.medal.Descriptions.ContainsKey(lang)
						? this.medal.Descriptions[lang]
						: string.Empty;
					this.bean.LocalizedInfos[lang] = new MedalBean.LocalizedInfo(name, description);
				}
			}

			// Also called when loading fails, with false, so the form hears about both outcomes;
			// on failure the bean keeps its InitBean defaults.
			if (this.bean.OnLoadCompleted != null)
				this.bean.OnLoadCompleted(eventArgs.IsLoaded);
		}
	}
}
