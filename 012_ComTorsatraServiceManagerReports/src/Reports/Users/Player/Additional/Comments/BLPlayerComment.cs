/*
 * Models a player comment for display, an editable copy of it, and two report actions to delete or
 * edit it. BLPlayerComment is built from a TPlayerComment transport object. EditCommentAction
 * wraps a selected comment in a BLPlayerCommentEditable that keeps the same Guid, then hands it to
 * the base save action tied to SET_PLAYER_COMMENT. That editable object turns itself into
 * TSetPlayerCommentArgs through GetTransport. A comment with a null Admin can't be deleted and
 * only opens read-only.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Additional.Comments
{
	/// <summary>
	/// Read-only view of one player comment; the Category, DisplayText and Feature attributes on
	/// its properties mark what the report shows.
	/// </summary>
	[ClassVersion("1.3")]
	internal class BLPlayerComment : BLReportBase, INewContextObject
	{
		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(new FeatureKeys[] { FeatureKeys.SHORT_ID })]
		public ShortId ShortId => Player.ShortId;

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerLogin => UserHelper.GetLogin(Player);

		[CommonCategory]
		[DisplayText("Admin")]
		public string AdminLogin => UserHelper.GetLoginOrSystem(Admin);

		/// <summary>
		/// Ties this comment to its player's Guid for the INewContextObject interface.
		/// </summary>
		public BLGUID ContextId => Player.Guid;

		public BLPlayer Player { get; }

		public BLUser Admin { get; }

		[MemoString]
		[DescriptionText("Text of comment")]
		[CommonCategory]
		[DisplayText("Comment")]
		public string Comment { get; }

		[CommonCategory]
		[DisplayText("Date")]
		public DateTime Date { get; }

		public override string GetCaption()
		{
			return "Player comment";
		}

		protected BLPlayerComment()
		{
		}

		protected BLPlayerComment(TPlayerComment info, IServer server)
			: base((TBaseTransportObject)info, server)
		{
			// Admin stays null when the transport has no admin; both actions below check that null
			// to block deleting and editing.
			if (info.admin != null)
			{
				Admin = new BLUser(info.admin, server);
			}
			Comment = info.comment;
			// The transport date is turned into a DateTime through TLConverterBase before it is
			// stored.
			Date = TLConverterBase.GetDateTime(info.date);
			Player = TLConverter.GetPlayer(info.player, server);
		}

		public override string[] GetOrderProperties()
		{
			// Gives the column order by property name, so each string must match a property above.
			return new string[5] { "ShortId", "PlayerLogin", "AdminLogin", "Date", "Comment" };
		}
	}
	/// <summary>
	/// Holds a comment that can be changed and sent back to the server; only Comment has a setter,
	/// and it is marked Required for the editor.
	/// </summary>
	internal class BLPlayerCommentEditable : BLReportBase, ITransportable
	{
		private readonly BLPlayer player;

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerLogin => UserHelper.GetLogin(player);

		[CommonCategory]
		[DisplayText("Admin")]
		public string AdminLogin { get; }

		[MemoString]
		[DescriptionText("Text of comment")]
		[CommonCategory]
		[Required]
		[DisplayText("Comment")]
		[EditMaskString(EditMaskKeys.VisibilityInEditor | EditMaskKeys.Required)]
		public string Comment { get; set; }

		[CommonCategory]
		[DisplayText("Date")]
		public DateTime Date { get; }

		public BLPlayerCommentEditable(string admin, BLPlayer player, IServer server)
			: base(server)
		{
			// A new comment takes the current UTC time from TimeZoneManager and leaves Guid unset,
			// so GetTransport sends no commentGuid.
			Date = TimeZoneManager.Instance.GetUtcNow();
			AdminLogin = admin;
			this.player = player;
		}

		public BLPlayerCommentEditable(BLPlayerComment playerComment)
			: base(playerComment.Server)
		{
			AdminLogin = playerComment.AdminLogin;
			Comment = playerComment.Comment;
			Date = playerComment.Date;
			player = playerComment.Player;
			// Copying the Guid means GetTransport fills commentGuid, so the save names this
			// existing comment.
			base.Guid = playerComment.Guid;
		}

		public object GetTransport()
		{
			TSetPlayerCommentArgs tSetPlayerCommentArgs = new TSetPlayerCommentArgs();
			tSetPlayerCommentArgs.playerGuid = TLConverter.PrepareGuid(player.Guid);
			tSetPlayerCommentArgs.commentText = TLConverter.PrepareString(Comment);
			// With no Guid (new comment) commentGuid is left at its default, and only the player
			// Guid and text are sent.
			if (base.Guid != null)
			{
				tSetPlayerCommentArgs.commentGuid = TLConverter.PrepareGuid(base.Guid);
			}
			return tSetPlayerCommentArgs;
		}

		public override string GetCaption()
		{
			return "Player comment";
		}

		public override string[] GetOrderProperties()
		{
			return new string[4] { "AdminLogin", "PlayerLogin", "Date", "Comment" };
		}

		protected BLPlayerCommentEditable()
		{
		}
	}
	internal class DeleteCommentAction : SingleSelectionAction
	{
		protected override string Permission => "Delete player comment (Player Explorer)";

		public override string GetCaption()
		{
			return "Delete comment";
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// Enables deletion only for comments that have an admin; the cast assumes the
			// selection is a BLPlayerComment.
			return ((BLPlayerComment)selectedObject).Admin != null;
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The delete call is sent only when the user answers Yes; any other answer does
			// nothing.
			if (MessageHelper.ShowQuestionMessage(Resources.Q_COMMENT_DELETE) == DialogResult.Yes)
			{
				BLPlayerComment comment = (BLPlayerComment)(selectedObject);
				// The call is started without waiting for a result; the comment is named by its
				// Guid alone.
				SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_PLAYER_COMMENT, comment.Server, comment.Guid);
			}
		}
	}
	internal class EditCommentAction : SaveOpenedObjectSingleAction
	{
		protected override string Permission => "Edit player comment (Player Explorer)";

		protected override MethodId SaveMethodId => MethodIdCM.SET_PLAYER_COMMENT;

		protected override Type ObjectType => typeof(BLPlayerComment);

		public override string GetCaption()
		{
			return "Edit comment";
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLPlayerComment comment = (BLPlayerComment)(selectedObject);
			// A comment with no admin opens read-only in the viewer, and the save path is skipped.
			if (comment.Admin == null)
			{
				OpenObjectManager.Instance.OpenObject(comment, readOnly: true);
				return;
			}
			// The editable copy, not the original, goes to the base save action, which is set up
			// for SET_PLAYER_COMMENT.
			BLPlayerCommentEditable playerComment = new BLPlayerCommentEditable(comment);
			base.Execute(playerComment);
		}

		public EditCommentAction()
		{
		}
	}
}
