/*
 * Shared flow for tamper token actions that ask the user for a comment. Call opens a memo editor
 * titled with the caption and the token, and can load the current comment from the server first.
 * When the editor saves, an asynchronous server call sends the token id and the comment.
 * MemoEditBean links the form to this logic: it carries the comment, the Save delegate, and the
 * GUI callbacks that run after loading and saving. Subclasses choose the caption, the saving
 * method id, whether to preload, and an optional report context to reload after a successful save.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal abstract class BaseTamperTokenActionLogic
    {
        private readonly IServer server;
        private readonly BLBaseGUID tokenId;
        private readonly MemoEditBean bean;
        private readonly String token;
        private readonly String caption;
        private readonly MethodId savingMethodId;
        private readonly IReportContext reportContext;

        protected BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId savingMethodId)
            : this(tamperToken, caption, savingMethodId, false, null)
        {
        }

        protected BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId savingMethodId, bool needLoading)
            : this(tamperToken, caption, savingMethodId, needLoading, null)
        {
        }

        protected BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId savingMethodId, IReportContext reportContext)
            : this(tamperToken, caption, savingMethodId, false, reportContext)
        {
        }

        /// <summary>
        /// Every overload ends here, with needLoading defaulting to false and reportContext to
        /// null; the server, id and token text are read from the row once.
        /// </summary>
        private BaseTamperTokenActionLogic(BLTamperToken tamperToken, string caption, MethodId savingMethodId, bool needLoading, IReportContext reportContext)
        {
            server = tamperToken.Server;
            tokenId = tamperToken.Guid;
            token = tamperToken.Token;
            this.caption = caption;
            this.savingMethodId = savingMethodId;
            this.reportContext = reportContext;
            bean = new MemoEditBean {NeedLoading = needLoading, Save = Save};
        }

        public void Call()
        {
            Control commentEditor = new MemoEditForm(bean);
            commentEditor.Text = $"{caption} {token}";
            commentEditor.Show();

            // The form is already shown when loading starts, so the loading callback can update
            // it.
            if (bean.NeedLoading)
            {
                SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_TAMPER_TOKEN, server, new object[] {tokenId}, LoadingFinished);
            }
        }

        private void LoadingFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            // The comment is replaced only on success, but the GUI callback runs either way with
            // the success flag.
            if (eventArgs.IsLoaded)
            {
                BLTamperToken tamperToken = CollectionUtils.GetFirstElement<BLTamperToken>(eventArgs.Objects);
                bean.Comment = tamperToken.Comment;
            }

            if (bean.UpdateGUIAfterLoading != null)
            {
                bean.UpdateGUIAfterLoading(eventArgs.IsLoaded);
            }
        }

        private void Save()
        {
            // A comment that is empty after trimming is sent as an empty string.
            string comment = StringUtils.IsTrimmedEmptyString(bean.Comment) ? string.Empty : bean.Comment;
            SimplifiedServiceCall.AsyncCall(savingMethodId, server, new object[] {tokenId, comment}, SavingFinished);
        }

        private void SavingFinished(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && reportContext != null)
            {
                reportContext.ReloadReport();
            }

            if (bean.UpdateGUIAfterSaving != null)
            {
                bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
            }
        }
    }
}
