namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System.Windows.Forms;

	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.GUI;
	using Com.Torsatra.ServiceManager.Reports.Properties;

	using Com.Torsatra.ServiceManager.CommManagers;
	using Com.Torsatra.ServiceManager.BizLogic;

	using Logging;

	/// <summary>
	/// Класс логики создания медали.
	/// </summary>
	internal class CreateMedalActionLogic : MedalActionLogicBase
	{
		#region Конструкторы

		/// <summary>
		/// Конструктор, принимающий определенный сервер
		/// </summary>
		public CreateMedalActionLogic(IServer server)
			: base(server)
		{
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Выполняет всю работу команды:
		/// готовит необходимые данные, показывает окно и
		/// дает возможность сохранить
		/// </summary>
		public void Call()
		{
			// There is no WriteEnd here, since the form stays open after Call returns.
			Logger.WriteStart();

			// InitBean must run first: it resets the bean and sets defaults that the lines below
			// then overwrite.
			this.InitBean();

			this.bean.OperationType = OperationType.Create;

			// Defaults for a new medal: weight 1000, Medal type, active.
			this.bean.Weight = 1000;
			this.bean.SelectedType = SessionDataCache.Instance[this.server].Constants.MedalTypes.Medal;
			this.bean.Activate = true;

			System.Windows.Forms.Control windowControl = new MedalForm(bean);
			windowControl.Text = Resources.CREATE_MEDAL;
			// Shown without blocking; saving goes through bean.Save to the Save override.
			windowControl.Show();
		}

		#endregion

		/// <summary>
		/// Метод для сохранения в зависимости от типа операции
		/// </summary>
		protected override MethodId SaveMethod
		{
			get
			{
				return MethodIdCM.CREATE_MEDAL;
			}
		}

		protected override void Save()
		{
			// A new BLMedal is made when the user saves, since create has no loaded medal to fill.
			this.medal = new BLMedal(this.server);

			base.Save();
		}
	}
}
