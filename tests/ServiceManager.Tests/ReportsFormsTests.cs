/*
 * Opens the Reports part's forms and view lists through reflection and works them by control name.
 * Create builds any Reports type from its name relative to the Reports prefix, using public or
 * non-public constructors, and Get and Set reach properties by name. Modal dialogs are answered
 * through Dialogs.Answer with a function that takes each dialog and returns true once it has
 * handled it; Press builds such a function for a single button. Some tests cache session data for
 * a server first, so that the objects built from transport can read its constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>The Reports part's WinForms dialogs, opened the way the program opens them.</summary>
    public class ReportsFormsTests
    {
        /// <summary>
        /// Namespace prefix that Create puts in front of each relative type name.
        /// </summary>
        private const string Reports = "Com.Torsatra.ServiceManager.Reports.Reports.";

        [Fact]
        public void AMailingListFilterLoadsTheListOnlyWhenTheUserChoosesToViewIt()
        {
            var list = (BLViewListBase)Create("Users.Player.Tools.PlayerMailingList.BLMailingList");

            // Pressing the view button gives true and cancel gives false, so ApplyFilter's result
            // follows the user's choice in MailingApplyFilterForm.
            Assert.True(Dialogs.Answer(() => list.ApplyFilter(null), Press("MailingApplyFilterForm", "viewSimpleButton")));
            Assert.False(Dialogs.Answer(() => list.ApplyFilter(null), Press("MailingApplyFilterForm", "cancelSimpleButton")));
        }

        [Fact]
        public void ThePromotionEditorHandsTheChosenBonusPaymentToThePromotion()
        {
            // Each deferred payment option gets a distinct value from 1 to 6, so NearestWeekday
            // and WeekdayOfNextWeek can be told apart in the final assertion.
            var payments = new BLPromotionDeferredPayment(new TPromotionDeferredPayment
            {
                FIRST_DAY_OF_NEXT_MONTH = 1, FIRST_WEEKDAY_OF_NEXT_MONTH = 2, NEAREST_WEEKDAY = 3,
                NEXT_DAY = 4, NEXT_HOUR = 5, WEEKDAY_OF_NEXT_WEEK = 6
            });
            var singleDeposit = new BLBaseGUID(0, 1);
            var promotion = Create("Global.Promotions.Promotions.BLPromotion");
            Set(promotion, "PromotionType", singleDeposit);
            // Starting state: payment on the nearest weekday with parameter 3.
            Set(promotion, "DeferredPayment", payments.NearestWeekday);
            Set(promotion, "DeferredPaymentParameter", 3);
            var bean = Create("Global.Promotions.Promotions.PromotionBean");
            Set(bean, "Promotion", promotion);
            Set(bean, "PromotionDeferredPayment", payments);

            // The dictionary maps the same GUID that was set as the promotion type to its display
            // name, so the form can find a name for it.
            using (var form = (Form)Create("Global.Promotions.Promotions.PromotionForm", bean, Create("Global.Promotions.Common.BonusSettingsBean"),
                       new Dictionary<BLBaseGUID, string> { { singleDeposit, "Single deposit" } }, LanguageCode.English, false))
            {
                form.Show();
                Dialogs.Answer(() => { ((Button)Find(form, "bonusPaymentButton")).PerformClick(); return true; }, dialog =>
                {
                    // Any other dialog is left unanswered.
                    if (dialog.GetType().Name != "ChangeBonusPaymentSettingsForm") return false;
                    // The same weekday as the current one, now in the next week.
                    ((CheckEdit)Find(dialog, "weekdayOfNextWeekCheckEdit")).Checked = true;
                    ((ComboBoxEdit)Find(dialog, "weekdayOfNextWeekComboBoxEdit")).SelectedIndex = ((ComboBoxEdit)Find(dialog, "nearestWeekdayComboBoxEdit")).SelectedIndex;
                    ((Button)Find(dialog, "saveSimpleButton")).PerformClick();
                    return true;
                });

                // The dialog copied the weekday index, so only the payment option changes and the
                // parameter stays 3.
                Assert.Equal(payments.WeekdayOfNextWeek, Get(promotion, "DeferredPayment"));
                Assert.Equal(3, Get(promotion, "DeferredPaymentParameter"));
            }
        }

        [Fact]
        public void EscapeLeavesTheCloseRemoteGameSessionDialogWithoutClosingTheSession()
        {
            var saved = false;
            var bean = Create("Games.Casino.History.RemoteGameSession.RemoteGameSessionBean");
            Set(bean, "SeamlessWalletFeatureEnabled", true);
            Set(bean, "SelectedWalletType", new BLWalletType(new TWalletType { name = "Cash" }));
            // Save is a public field holding a delegate, so it is replaced with GetField; the
            // delegate records whether it ran.
            bean.GetType().GetField("Save").SetValue(bean, (Func<bool>)(() => saved = true));

            using (var form = (Form)Create("Games.Casino.History.RemoteGameSession.CloseRemoteGameSessionForm", bean))
            {
                form.Show();
                // ProcessDialogKey is protected on Form, so it is invoked through reflection with
                // Escape, as the form would handle the key itself.
                typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Keys.Escape });

                Assert.False(form.Visible);
                Assert.False(saved);
            }
        }

        [Fact]
        public void TheCaptchaHistoryListsTheLoadedChecksNewestFirst()
        {
            var server = new ServerConnect { ServerName = "Captcha", Url = "http://127.0.0.1/captcha" };
            var served = ServedSessionData.Load();
            served.constants.captchaResults = new TCaptchaResults { FAILED = 1, IN_PROGRESS = 2, PASSED = 3 };
            served.constants.playerStatus = new TPlayerStatus { ACTIVE = 1, DELETED = 2, FAILED = 3, LOCKED = 4, PENDING = 5, RESTRICTED = 6 };
            // Sets the captcha result and player status constants in the cached session data
            // before BLCaptchaHistory is built for this server.
            ServedSessionData.Cache(server, served);
            var one = new BLBaseGUID(0, 1).GetGuid();
            // Builds a row with the given id and start hour; its result GUID (0, 3) matches PASSED
            // = 3 in the cached constants.
            TCaptchaHistoryRow Row(int id, int hour) => new TCaptchaHistoryRow
            {
                guid = new BLBaseGUID(0, id).GetGuid(), captchaResult = new BLBaseGUID(0, 3).GetGuid(), question = "7+5", answer = "12",
                startDate = new DateTime(2024, 5, 1, hour, 0, 0), events = new TCaptchaProgressEvent[0]
            };
            // Rows are loaded oldest first (hours 9 then 10), so a list that is newest first must
            // put row 12 on top.
            var history = Create("Global.Captcha.History.BLCaptchaHistory", new TCaptchaHistory
            {
                clientType = one, operatingSystemType = one, gameSessionGuid = new BLBaseGUID(0, 7).GetGuid(),
                player = new TPublicPlayerInfo { guid = new BLBaseGUID(0, 9).GetGuid(), login = "anna", status = one },
                rows = new[] { Row(11, 9), Row(12, 10) }
            }, server);

            using (var form = (Form)Create("Global.Captcha.History.CaptchaHistoryForm"))
            {
                var presenter = Create("Global.Captcha.History.CaptchaHistoryPresenter",
                    form, Create("Global.Captcha.History.CaptchaHistoryTableService", new BLBaseGUID(0, 7), server, null), null, false);
                // The form's window, without the load that would ask the server for the history.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                // As the service hands over the loaded history.
                presenter.GetType().GetMethod("OnCaptchaHistoryLoaded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, new[] { history });

                var rows = ((ListBoxControl)Find(form, "listBoxControl")).Items;
                Assert.Equal(2, rows.Count);
                // The first item is the hour-10 row, confirming the reversed order.
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), Get(rows[0], "StartDate"));
            }
        }

        [Fact]
        public void PickingAnAccessRuleLetsThePosPaymentsSettingBeSaved()
        {
            // GetUninitializedObject creates the navigation service without running any
            // constructor.
            var navigation = FormatterServices.GetUninitializedObject(typeof(BizObjectFactoryInitializer).Assembly
                .GetType(Reports + "Users.Common.Rules.PlayerAccessRuleNavigationService", true));
            var rules = Create("Users.Common.Rules.AccessRuleSingleSelectionViewModel", navigation, null);
            // The list is created from the Items property's declared type, so it matches what the
            // view model stores.
            var items = (IList)Activator.CreateInstance(rules.GetType().GetProperty("Items").PropertyType);
            items.Add(Create("Users.Common.Rules.AccessRuleItemViewModel", new BLBaseGUID(0, 5), "VIP players", false));
            Set(rules, "Items", items);
            var bean = Create("Users.Agent.Settings.POS.POSPaymentsSettingsBean");
            Set(bean, "AgentName", "north");
            Set(bean, "AccessRuleViewModel", rules);

            using (var form = (Form)Create("Users.Agent.PersonalInfo.POSPaymentsSettingsForm", bean))
            {
                form.Show();
                // The access-rule option, with no rule chosen yet.
                ((RadioGroup)Find(form, "radioGroup")).SelectedIndex = 1;
                // With the access-rule option chosen and no rule picked, saving is disabled.
                Assert.False(Find(form, "saveButton").Enabled);

                ((ComboBoxEdit)Find(form, "comboBoxEdit")).SelectedIndex = 0;

                Assert.True(Find(form, "saveButton").Enabled);
            }
        }

        /// <summary>
        /// Throws if the name does not resolve; the constructor is matched against the given
        /// arguments among both public and non-public ones.
        /// </summary>
        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BizObjectFactoryInitializer).Assembly.GetType(Reports + type, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        /// <summary>
        /// GetProperty returns null for an unknown name, so a mistyped name throws
        /// NullReferenceException here and in Set.
        /// </summary>
        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);

        /// <summary>
        /// Searches all nested controls; Single throws if the name matches no control or more than
        /// one.
        /// </summary>
        private static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// The returned function handles only a dialog whose type name equals form: it clicks the
        /// named button and returns true, and for any other dialog it returns false.
        /// </summary>
        private static Func<Form, bool> Press(string form, string button) => dialog =>
        {
            if (dialog.GetType().Name != form) return false;
            ((Button)Find(dialog, button)).PerformClick();
            return true;
        };
    }
}
