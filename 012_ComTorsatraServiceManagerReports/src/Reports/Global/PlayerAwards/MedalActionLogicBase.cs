/*
 * Shared logic for the create and edit medal commands, built around one MedalBean that the medal
 * form edits. InitBean fills the bean with the session languages and the three medal types. The
 * constructor wires the bean's Save callback to Save, which copies the bean into the medal field,
 * converts the images to PNG and sends SaveMethod asynchronously. OnSaveCompleted then reports the
 * outcome back through the bean. Subclasses supply SaveMethod and must set the medal field before
 * the base Save runs.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.CommManagers;

	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.GUI;

	using Logging;

	using LanguageCode = Com.Torsatra.ServiceManager.Reports.Common.Languages.LanguageCode;
	using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

	/// <summary>
	/// Базовый класс для работы с медалями.
	/// </summary>
	internal abstract class MedalActionLogicBase
	{
		/// <summary>
		/// Target of Save. CreateMedalActionLogic assigns a new BLMedal in its Save override before
		/// calling the base. EditMedalActionLogic assigns the loaded medal in OnMedalLoaded.
		/// </summary>
		protected BLMedal medal;

		#region Конструкторы

		/// <summary>
		/// Конструктор, принимающий определенный сервер.
		/// </summary>
		protected MedalActionLogicBase(IServer server)
		{
			this.server = server;
			// This works because the bean field initializer runs before this body. Save is
			// virtual, so the delegate calls the subclass override.
			this.bean.Save = this.Save;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Инициализация контейнера данных
		/// </summary>
		protected void InitBean()
		{
			Logger.WriteStart();

			BLSessionData sessionData = SessionDataCache.Instance[server];

			bean.DefaultLanguageCode = sessionData.Options.DefaultLanguageCode;
			bean.Languages = sessionData.Languages;
			// A fresh dictionary on each InitBean call discards texts from any earlier use of the
			// bean.
			bean.LocalizedInfos = new System.Collections.Generic.Dictionary<LanguageCode, MedalBean.LocalizedInfo>();

			ServerConstants.BLMedalTypes constants = sessionData.Constants.MedalTypes;

			bean.MedalTypes = new System.Collections.Generic.Dictionary<BLBaseGUID, string>();
			bean.MedalTypes[constants.Icon] = "Icon (placed on balloon)";
			bean.MedalTypes[constants.Medal] = "Medal (placed in tooltip)";
			bean.MedalTypes[constants.PrivateMedal] = "Private Medal (visible only to owner)";

			bean.IconType = constants.Icon;
			// Medal is the preselected type; CreateMedalActionLogic sets it again and the edit
			// path replaces it with the loaded type.
			bean.SelectedType = constants.Medal;

			Logger.WriteEnd();
		}

		/// <summary>
		/// Конвертация картинок в формат PNG
		/// </summary>
		private static ImageData ToPngFormat(ImageData data)
		{
			Logger.WriteStart();

			// Null data or null content returns the input unchanged, so a medal without an image
			// is saved without one.
			if (data == null || data.Content == null)
			{
				Logger.WriteEnd();
				return data;
			}

			MemoryStream sourceImageStream = new MemoryStream(data.Content);
			Image image = Image.FromStream(sourceImageStream);

			// Data that is already PNG returns the same ImageData instance without re-encoding.
			if (image.RawFormat.Equals(ImageFormat.Png))
			{
				Logger.WriteEnd();
				return data;
			}

			// Any other format, for example JPEG or BMP, is re-encoded as PNG into a new stream
			// and returned as a new ImageData.
			sourceImageStream = new MemoryStream();
			image.Save(sourceImageStream, ImageFormat.Png);

			Logger.WriteEnd();
			return new ImageData(sourceImageStream.ToArray());
		}


		/// <summary>
		/// Метод для сохранения в зависимости от типа операции
		/// </summary>
		protected abstract MethodId SaveMethod { get; }

		/// <summary>
		/// Метод для сохранения в зависимости от типа операции
		/// </summary>
		protected virtual void Save()
		{
			Logger.WriteStart();

			this.medal.Active = bean.Activate;
			this.medal.Weight = bean.Weight;
			this.medal.BigImage = ToPngFormat(bean.BigImage);
			this.medal.SmallImage = ToPngFormat(bean.SmallImage);
			this.medal.MedalType = bean.SelectedType;

			// Old texts are cleared so a language removed in the form does not survive. Entries
			// with an empty name or description are then skipped, so a language can end up with
			// only one of the two.
			this.medal.Names.Clear();
			this.medal.Descriptions.Clear();

			foreach (System.Collections.Generic.KeyValuePair<LanguageCode, MedalBean.LocalizedInfo> localizedInfo in this.bean.LocalizedInfos)
			{
				if (!string.IsNullOrEmpty(localizedInfo.Value.Name))
					this.medal.Names[localizedInfo.Key] = localizedInfo.Value.Name;

				if (!string.IsNullOrEmpty(localizedInfo.Value.Desciption))
					this.medal.Descriptions[localizedInfo.Key] = localizedInfo.Value.Desciption;
			}

			SimplifiedServiceCall.AsyncCall(
				SaveMethod,
				this.server,
				new object[] { this.medal.CreateTransport() },
				this.OnSaveCompleted
				);

			Logger.WriteEnd();
		}

		private void OnSaveCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			Logger.WriteStart();

			// The bean callback is optional; it receives the call's IsLoaded flag.
			if (this.bean.OnSaveCompleted != null)
				this.bean.OnSaveCompleted(eventArgs.IsLoaded);

			Logger.WriteEnd();
		}

		#endregion

		#region Поля

		/// <summary>
		/// Контейнер с данными.
		/// </summary>
		protected readonly MedalBean bean = new MedalBean();

		/// <summary>
		/// Сервер.
		/// </summary>
		protected readonly IServer server;

		#endregion
	}
}
