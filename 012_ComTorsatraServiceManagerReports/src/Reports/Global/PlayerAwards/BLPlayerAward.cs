/*
 * Represents one award given to a player, built from a TPlayerAward transport object. All values
 * are set once in the protected constructor and exposed as get-only properties. The player's GUID
 * is kept as ContextId for INewContextObject, which serves as the player identifier for opening
 * new tabs. GetOrderProperties gives the column order; BLPlayerAwardForPlayer overrides it to
 * leave out Face.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
	using System;
	using System.Diagnostics.CodeAnalysis;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;

	using Common;
	using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
	using Registrators;

	using Logging;

	/// <summary>
	/// Награда игрока.
	/// </summary>
	[ClassVersion("1.1")]
	internal class BLPlayerAward : BLReportBase, INewContextObject
	{
		#region Поля

		/// <summary>
		/// Get-only auto properties can be assigned only in a constructor. The parameterless
		/// constructor leaves the strings and links null and Date at default(DateTime).
		/// </summary>
		[CommonCategory]
		[DisplayText("Face")]
		[DefaultHidden]
		public string Face { get; }

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(new[] { FeatureKeys.SHORT_ID })]
		public ShortId ShortId { get; }

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerLink { get; }

		[CommonCategory]
		[DisplayText("Medal")]
		public string Medal { get; }

		[CommonCategory]
		[DisplayText("Grantee")]
		public string Grantee { get; }

		[CommonCategory]
		[DisplayText("Date")]
		public DateTime Date { get; }

		[CommonCategory]
		[DisplayText("Comment")]
		[MemoString]
		public string Comment { get; }

		#endregion

		#region Конструкторы

		/// <summary>
		/// Конструктор, разрешающий создавать объект по умолчанию.
		/// </summary>
		protected BLPlayerAward()
		{
		}

		/// <summary>
		/// Обычный конструктор.
		/// </summary>
		protected BLPlayerAward(TPlayerAward award, IServer server)
			: base(award, server)
		{
			// ContextId is set first because PlayerLink, a few lines down, is built from it.
			// Moving this line below that one would hand the link the property's default value.
			this.ContextId = TLConverter.GetGUID(server, award.playerId);
			this.Face = award.playerFace;
			this.ShortId = new ShortId(award.playerShortId);
			this.PlayerLink = new PlayerExplorerLink(this.ContextId, award.playerLogin, true);
			this.Medal = award.medalName;
			this.Grantee = award.granteeName;
			// Date goes through TLConverterBase.GetDateTime; the other fields are copied from the
			// transport as they are, or wrapped in ShortId and PlayerExplorerLink.
			this.Date = TLConverterBase.GetDateTime(award.date);
			this.Comment = award.comment;
		}
		#endregion

		#region Реализация BLReportBase

		public override string GetCaption()
		{
			return "Player award";
		}

		/// <summary>
		/// Возвращает порядок вывода свойств.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "list of the columns")]
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					"Face",
					"ShortId",
					"PlayerLink",
					"Medal",
					"Grantee",
					"Date",
					"Comment"
				};
		}
		#endregion

		#region Реализация INewContextObject

		/// <summary>
		/// Идентификатор игрока для вызова новых вкладок.
		/// </summary>
		public BLGUID ContextId { get; }

		#endregion
	}
}
