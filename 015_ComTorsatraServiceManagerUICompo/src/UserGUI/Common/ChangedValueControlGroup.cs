using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common
{
    /// <summary>
    /// Predstavlja grupu kontroli koje istovremeno treba da se kolorisu kada se promeni stanje njihove vrednost.
    /// </summary>
    public class ChangedValueControlGroup
    {
        private readonly List<BaseControl> controls;
        private readonly Func<bool> checkValuePredicate;

        /// <summary>
        /// Aktivira se kada se promeni vrednost editora (BaseEdit) koji je prosledjen u ovom objektu
        /// </summary>
        public Action ValueChanged;

        /// <summary>
        /// Konstrukur
        /// </summary>
        /// <param name="editor">Editor ciju promenu vrednosti treba pratiti, svaka promena ce proveriti vrednost i primeniti stil na sve registrovane kontrole grupe</param>
        /// <param name="checkValuePredicate">
        /// metoda koja ako vraca false gasi style BaseControl.ChangedValueStyle istovremeno za sve kontrole,
        /// inace true primenjuje style BaseControl.ChangedValueStyle na sve controle
        /// </param>
        /// <param name="labels">Dodatne kontrole kao label uz <code>editor</code> na koje takodje primeni stil</param>
        public ChangedValueControlGroup(BaseEdit editor, Func<bool> checkValuePredicate, params BaseControl[] labels)
        {
            this.checkValuePredicate = checkValuePredicate; 

            // The editor is always first in the list, so it gets the style together with its
            // labels.
            controls = new List<BaseControl> { editor };

            if (!labels.IsEmpty())
            {
                 controls.AddRange(labels);
            }
            // The editor's event holds a reference to this group for as long as the editor exists.
            editor.EditValueChanged += textEdit_EditValueChanged;
        }

        private void textEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The style is applied before ValueChanged fires, so listeners already see the
            // controls styled.
            CheckAndSetChangedValueStyle();
            ValueChanged?.Invoke();
        }

        public void SetChangedValueStyle(bool changed)
        {
            foreach (BaseControl control in controls)
            {
                DevExpressControlHelper.SetChangedValueStyle(control, changed);
            }
        }

        /// <summary>
        /// Evaluates the predicate without changing any style.
        /// </summary>
        public bool CheckValue()
        {
            return checkValuePredicate();
        }

        public bool CheckAndSetChangedValueStyle()
        {
            bool changed = checkValuePredicate();

            SetChangedValueStyle(changed);
            return changed;
        }
    }

    public class ChangedValueControlGroups
    {
        private readonly ICollection<ChangedValueControlGroup> changedValueControlGroups;

        public Action<bool> ValueChanged;

        public ChangedValueControlGroups(params ChangedValueControlGroup[] changedValueControlGroups)
        {
            this.changedValueControlGroups = new List<ChangedValueControlGroup>(changedValueControlGroups.Length);

            foreach (var group in changedValueControlGroups)
            {
                // Plain assignment replaces any handler set earlier, so a group reports to only
                // one ChangedValueControlGroups.
                group.ValueChanged = GroupValueChanged;
                this.changedValueControlGroups.Add(group);
            }
        }

        public void SetChangedValueStyles(bool changed)
        {
            foreach (ChangedValueControlGroup group in changedValueControlGroups)
            {
                group.SetChangedValueStyle(changed);
            }

            // Listeners receive the forced flag. The predicates are not evaluated.
            ValueChanged?.Invoke(changed);
        }

        private void GroupValueChanged()
        {
            if (ValueChanged != null)
            {
                // Only the predicates run. The styles of the other groups stay as they are.
                bool isAnyGroupChanged = changedValueControlGroups.Count(group => group.CheckValue()) > 0;
                ValueChanged.Invoke(isAnyGroupChanged);
            }
        }

        public void CheckAndSetChangedValueStyles()
        {
            // Count is used instead of Any so that every group is visited and restyled. Any would
            // stop at the first changed group.
            bool isAnyGroupChanged = changedValueControlGroups
                                     .Count(group => group.CheckAndSetChangedValueStyle()) > 0;
            if (ValueChanged != null)
            {
                ValueChanged.Invoke(isAnyGroupChanged);
            }
        }
    }
}
