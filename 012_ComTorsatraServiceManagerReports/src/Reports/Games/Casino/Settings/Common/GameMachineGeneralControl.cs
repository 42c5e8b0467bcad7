/*
 * Edits the general settings of a slot game machine held in a SlotGameMachineWizardBean: machine
 * name, game, room, which parameter set applies (game, room or machine-specific) and coin value.
 * Init must run first, because it stores the bean and fills the game combo; the parameter getters
 * and setters and Save read from that bean. The owner listens through the ChangeGame, ChangeRoom
 * and ChangeParameter delegates, which fire on combo selection changes and when a parameter check
 * becomes checked. Many setters route through a private Invoke wrapper so they can be called from
 * worker threads. The three checks are drawn as radios and kept mutually exclusive by
 * CheckRadioSimulated.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
    internal partial class GameMachineGeneralControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Callbacks set by the owning form and called with no arguments. A null delegate means no
        /// listener, and each call site checks for null first.
        /// </summary>
        public SimpleHandler ChangeParameter;
        public SimpleHandler ChangeGame;
        public SimpleHandler ChangeRoom;

        /// <summary>
        /// Assigned only by Init. SelectedGameId, SelectedParameter and Save dereference it, so
        /// they need Init to have run.
        /// </summary>
        private SlotGameMachineWizardBean bean;


        public GameMachineGeneralControl()
        {
            this.InitializeComponent();
        }

        public void Init(SlotGameMachineWizardBean bean)
        {
            this.bean = bean;
            // Fills gameCombo from bean.Games through the shared ComboHelper.
            ComboHelper.AddComboDictionaryItems(bean.Games, gameCombo);
        }

        public void Save()
        {
            // Hands the same Games collection and combo to ComboHelper. Which side is updated is
            // decided there.
            ComboHelper.SelectComboDictionaryItem(bean.Games, gameCombo);
        }

        /// <summary>
        /// Hides Control.Invoke for MethodInvoker. Off the UI thread the delegate is marshalled
        /// synchronously to the control's thread; on it, the delegate runs directly.
        /// </summary>
        private void Invoke(MethodInvoker methodToInvoke)
        {
            if ( InvokeRequired )
            {
                base.Invoke( methodToInvoke );
            }
            else
            {
                methodToInvoke.Invoke();
            }
        }

        public string SelectedGame
        {
            get 
            {
                // With no selection this returns null rather than throwing.
                if (gameCombo.SelectedItem == null)
                    return null;
                return ((ComboDictionaryItem<string>)gameCombo.SelectedItem).Key; 
            }
        }

        public BLBaseGUID SelectedGameId
        {
            get
            {
                // Needs a selected item, because the cast and .Key are applied without a null
                // check.
                var name = ((ComboDictionaryItem<string>)gameCombo.SelectedItem).Key;
                // Reverse lookup: finds the first pair whose Value equals the selected key. For
                // example, key "Poker" with {g1:"Slots", g2:"Poker"} gives g2. First throws
                // InvalidOperationException when no value matches.
                return bean.GameNameDictionary.First( pair => pair.Value == name ).Key;
            }
        }

        public string MachineName
        {
            get { return machineNameTE.Text; }
            set { machineNameTE.Text = value; }
        }

        public bool MachineNameEnable
        {
            set
            {
                // true hides the hint label and enables the name box; false shows the label and
                // disables the box. BeginUpdate/EndUpdate merge both changes into one relayout.
                Invoke( delegate
                        {
                            layoutControl.BeginUpdate();
                            disableMachineLabelLC.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                            machineNameTE.Enabled = value;
                            layoutControl.EndUpdate();
                        } );
            }
        }


        public ValidityData MachineNameMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask( machineNameTE, value );
            }
        }

        public object GameRoom
        {
            get { return gameRoomCombo.SelectedItem; }
            // The selection change can raise gameRoomCombo's SelectedIndexChanged event and so
            // reach ChangeRoom.
            set
            {
                Invoke( delegate
                            {
                                gameRoomCombo.SelectedItem = value;
                            }
                        );
            }
        }

        public void ClearGameRooms()
        {
            // Empties the room list; AddGameRoom then refills it one item at a time.
            Invoke( delegate
                        {
                            gameRoomCombo.Properties.Items.Clear();
                            gameRoomCombo.SelectedItem = -1;
                        }
                    );
        }

        public void AddGameRoom( object gameRoom )
        {
            Invoke( delegate
                        {
                            gameRoomCombo.Properties.Items.Add( gameRoom );
                        }
                    );
        }

        public object SelectedParameter
        {
            get
            {
                // Checks are tested in a fixed order (game, room, machine), and the matching
                // member of UsedGameParameters is returned. It returns null when none is checked.
                var _bean = bean.UsedGameParameters;
                
                if ( gameParamCheck.Checked )
                {
                    return _bean.Game;
                }

                if (roomParamCheck.Checked)
                {
                    return _bean.Room;
                }

                if (customParamCheck.Checked)
                {
                    return _bean.Machine;
                }

                return null;
            }
            set
            {
                Invoke( delegate
                            {
                                var _bean = bean.UsedGameParameters;

                                // value must be non-null, since Equals is called on it. A value
                                // matching none of the three leaves the checks as they are.
                                // Checking a box runs CheckRadioSimulated, which clears the others
                                // and fires ChangeParameter.
                                if (value.Equals(_bean.Game))
                                {
                                    gameParamCheck.Checked = true;
                                }
                                else if (value.Equals(_bean.Room))
                                {
                                    roomParamCheck.Checked = true;
                                }
                                else if (value.Equals(_bean.Machine))
                                {
                                    customParamCheck.Checked = true;
                                }
                            } );
            }
        }

        public bool EnabledGameSettings
        {
            set
            {
                Invoke( delegate
                            {
                                // All three parameter checks start disabled in the designer, so
                                // the owner must enable each available option.
                                gameParamCheck.Enabled = value;
                            } );
            }
        }

        public bool EnabledMachineSettings
        {
            set
            {
                Invoke( delegate
                            {
                                customParamCheck.Enabled = value;
                            } );
            }
        }

        public bool EnabledRoomSettings
        {
            set
            {
                Invoke( delegate
                            {
                                roomParamCheck.Enabled = value;
                            } );
            }
        }

        private void gameCombo_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if (ChangeGame != null)
            {
                ChangeGame();
            }
        }

        private void gameRoomCombo_SelectedIndexChanged( object sender, System.EventArgs e )
        {
            if (ChangeRoom != null)
            {
                ChangeRoom();    
            }
        }

        public bool IsEditMode
        {
            set
            {
                // Only makes controls read-only. machineNameTE is not touched here and is governed
                // by MachineNameEnable.
                gameCombo.Properties.ReadOnly = value;
                gameRoomCombo.Properties.ReadOnly = value;
                gameParamCheck.Properties.ReadOnly = value;
                roomParamCheck.Properties.ReadOnly = value;
                customParamCheck.Properties.ReadOnly = value;
                coinValueTE.Properties.ReadOnly = value;
            }
        }

        public bool EnabledControls
        {
            // Runs without the Invoke wrapper, so it must be called on the UI thread. gameCombo
            // and machineNameTE are left unchanged.
            set
            {
                gameRoomCombo.Enabled = value;
                gameParamCheck.Enabled = value;
                roomParamCheck.Enabled = value;
                customParamCheck.Enabled = value;
                coinValueTE.Enabled = value;
            }
        }

        public Money CoinValue
        {
            // Parsing is delegated to Money.Parse on the raw EditValue. The setter writes
            // value.Value back.
            get { return Money.Parse(coinValueTE.EditValue); }
            set { coinValueTE.EditValue = value.Value; }
        }

        public bool ShowCoinValue
        {
            set
            {
                Invoke( delegate
                            {
                                layoutControl.BeginUpdate();
                                // coinValueLC starts as OnlyInCustomization, so the field stays
                                // hidden at run time until this is set to true.
                                coinValueLC.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                layoutControl.EndUpdate();
                            } );
            }
        }

        public ValidityData CoinValueMask
        {
            set
            {
                DevExpressControlHelper.SetTextEditMask( coinValueTE, value );
            }
        }

        private void gameParamCheck_CheckedChanged( object sender, EventArgs e )
        {
            CheckRadioSimulated( gameParamCheck, roomParamCheck, customParamCheck );
        }

        private void roomParamCheck_CheckedChanged( object sender, EventArgs e )
        {
            CheckRadioSimulated( roomParamCheck, customParamCheck, gameParamCheck );
        }

        private void customParamCheck_CheckedChanged( object sender, EventArgs e )
        {
            CheckRadioSimulated( customParamCheck, gameParamCheck, roomParamCheck );
        }

        /// <summary>
        /// Emulates a radio group. If game is checked and the user clicks room, room's handler
        /// clears game; game's handler then sees game unchecked but room checked and does nothing,
        /// so ChangeParameter fires once. If the user clicks the already checked box, it turns
        /// unchecked with both others clear. The else branch rechecks it, which re-enters this
        /// method and fires ChangeParameter again.
        /// </summary>
        private void CheckRadioSimulated( DevExpress.XtraEditors.CheckEdit curent, DevExpress.XtraEditors.CheckEdit cb1, DevExpress.XtraEditors.CheckEdit cb2 )
        {
            if ( curent.Checked )
            {
                cb1.Checked = false;
                cb2.Checked = false;

                if (ChangeParameter != null)
                {
                    ChangeParameter();
                }
            }
            else if (!cb1.Checked && !cb2.Checked)
            {
                curent.Checked = true;
            }
        }
    }
}
