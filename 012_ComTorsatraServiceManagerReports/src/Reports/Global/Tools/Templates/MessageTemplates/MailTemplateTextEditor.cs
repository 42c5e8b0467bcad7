/*
 * A mail-template text editor for one language. It lays out captions, six text editors, a
 * parameters list beside them and a caret label under the body. SetText binds a
 * BLEmailTemplateText and copies its fields in; Save writes the edits back to that same object, so
 * SetText must come first. Errors come either from SetErrors or from ValidateRequiredFields, and
 * both leave them in each edit's ErrorText, which IsValid reads. Any edit change and every
 * SetErrors call raise OnChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    /// <summary>
    /// Edits the text of a mail template in one language: sender, recipient, subject and body.
    /// The parameters of the template type are listed beside the body; a double click inserts one
    /// at the caret. Parameters are matched in the texts as written.
    /// </summary>
    internal class MailTemplateTextEditor : XtraUserControl
    {
        private readonly TextEdit fromNameTextEdit = new TextEdit();
        private readonly TextEdit fromMailTextEdit = new TextEdit();
        private readonly TextEdit toNameTextEdit = new TextEdit();
        private readonly TextEdit toEmailTextEdit = new TextEdit();
        private readonly TextEdit subjectTextEdit = new TextEdit();
        private readonly EmailTextMemoEdit textMemoEdit = new EmailTextMemoEdit();
        private readonly ListBoxControl parametersListBox = new ListBoxControl();
        private readonly LabelControl caretPositionLabel = new LabelControl();
        private BLEmailTemplateText emailTemplateText;
        private bool isDefaultLanguage;

        public MailTemplateTextEditor()
        {
            // Column 0 sizes to the captions, column 1 takes the remaining width for the edits,
            // and column 2 is a fixed 200 pixels for the parameters.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 7 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            AddRow(layout, 0, "From name", fromNameTextEdit);
            AddRow(layout, 1, "From e-mail", fromMailTextEdit);
            AddRow(layout, 2, "To name", toNameTextEdit);
            AddRow(layout, 3, "To e-mail", toEmailTextEdit);
            AddRow(layout, 4, "Subject", subjectTextEdit);
            AddRow(layout, 5, "Text", textMemoEdit);
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(caretPositionLabel, 1, 6);
            parametersListBox.Dock = DockStyle.Fill;
            // The parameters list sits in column 2 and spans rows 0 to 5, beside every edit row.
            layout.Controls.Add(parametersListBox, 2, 0);
            layout.SetRowSpan(parametersListBox, 6);
            Controls.Add(layout);

            // Each of the six edits raises OnChanged, so the owner hears about any change,
            // including those made by code.
            foreach (var edit in new[] { fromNameTextEdit, fromMailTextEdit, toNameTextEdit, toEmailTextEdit, subjectTextEdit, textMemoEdit })
            {
                edit.EditValueChanged += (sender, e) => OnChanged?.Invoke();
            }
            // The label shows whatever text the memo reports when its caret moves.
            textMemoEdit.CaretPositionChanged = text => caretPositionLabel.Text = text;
            parametersListBox.DoubleClick += parametersListBox_DoubleClick;
        }

        public event Action OnChanged;

        /// <summary>
        /// True only when all six texts are null or empty.
        /// </summary>
        public bool IsEmpty => AllEdits.All(edit => string.IsNullOrEmpty(edit.Text));

        /// <summary>
        /// This reads ErrorText, not the texts, so it reflects the last SetErrors or
        /// ValidateRequiredFields call.
        /// </summary>
        public bool IsValid => AllEdits.All(edit => string.IsNullOrEmpty(edit.ErrorText));

        /// <summary>
        /// The same six edits in a fixed order, so CreateChangedValues yields one value per field
        /// in that order.
        /// </summary>
        private IEnumerable<TextEdit> AllEdits =>
            new[] { fromNameTextEdit, fromMailTextEdit, toNameTextEdit, toEmailTextEdit, subjectTextEdit, textMemoEdit };

        public void SetText(BLEmailTemplateText text)
        {
            emailTemplateText = text;
            fromNameTextEdit.Text = text.FromName;
            fromMailTextEdit.Text = text.FromMail;
            toNameTextEdit.Text = text.ToName;
            toEmailTextEdit.Text = text.ToEmail;
            subjectTextEdit.Text = text.Subject;
            textMemoEdit.Text = text.Text;
        }

        public ICollection<ChangedValue> CreateChangedValues()
        {
            // Each lambda reads the edit's Text when it is invoked, not when the list is made.
            return AllEdits.Select(edit => new ChangedValue(() => edit.Text)).ToList();
        }

        public void SetParameters(ICollection<string> parameters)
        {
            // Clearing first makes each call replace the list; null leaves it empty.
            parametersListBox.Items.Clear();
            if (parameters != null)
            {
                parametersListBox.Items.AddRange(parameters.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// The default language's page is the one whose fields are required.
        /// </summary>
        public void SetDefaultLanguage(string language)
        {
            isDefaultLanguage = true;
        }

        /// <summary>
        /// Each field shows the descriptions of its errors; null clears them all.
        /// </summary>
        public void SetErrors(BLEmailTemplateValidationErrors errors)
        {
            // For a null errors object each errors?. access gives null, which FormatErrors turns
            // into a null ErrorText.
            fromNameTextEdit.ErrorText = FormatErrors(errors?.FromNameErrors);
            fromMailTextEdit.ErrorText = FormatErrors(errors?.FromEmailErrors);
            toNameTextEdit.ErrorText = FormatErrors(errors?.ToNameErrors);
            toEmailTextEdit.ErrorText = FormatErrors(errors?.ToEmailErrors);
            subjectTextEdit.ErrorText = FormatErrors(errors?.SubjectErrors);
            textMemoEdit.ErrorText = FormatErrors(errors?.TextErrors);
            // OnChanged lets the owner re-read IsValid after the errors change.
            OnChanged?.Invoke();
        }

        /// <summary>
        /// Gives those of the parameters that some field of this text uses.
        /// </summary>
        public ICollection<string> GetConflictParameters(ICollection<string> parameters)
        {
            // Matching is by case-sensitive substring, with a null text read as empty. For
            // example, a parameter "Name" also counts when a field holds "{FirstName}".
            return parameters.Where(parameter => AllEdits.Any(edit => (edit.Text ?? string.Empty).Contains(parameter))).ToList();
        }

        public void RemoveConflictParameters(ICollection<string> parameters)
        {
            foreach (var edit in AllEdits)
            {
                // Aggregate strips every occurrence of each parameter in turn; with "{A}" and
                // "{B}", "x{A}y{B}" becomes "xy". Setting Text also raises OnChanged.
                edit.Text = parameters.Aggregate(edit.Text ?? string.Empty, (text, parameter) => text.Replace(parameter, string.Empty));
            }
        }

        /// <summary>
        /// An empty page of another language passes; otherwise the subject and the text are needed.
        /// </summary>
        public bool ValidateRequiredFields()
        {
            // An untouched page in a language other than the default passes without its errors
            // being changed.
            if (!isDefaultLanguage && IsEmpty)
            {
                return true;
            }
            // Only the subject and text are checked here; errors already set on the other fields
            // remain, and IsValid still counts them.
            subjectTextEdit.ErrorText = string.IsNullOrEmpty(subjectTextEdit.Text) ? "Subject is required" : null;
            textMemoEdit.ErrorText = string.IsNullOrEmpty(textMemoEdit.Text) ? "Text is required" : null;
            return IsValid;
        }

        public void Save()
        {
            // Needs a prior SetText, since it writes into the object that SetText stored.
            emailTemplateText.FromName = fromNameTextEdit.Text;
            emailTemplateText.FromMail = fromMailTextEdit.Text;
            emailTemplateText.ToName = toNameTextEdit.Text;
            emailTemplateText.ToEmail = toEmailTextEdit.Text;
            emailTemplateText.Subject = subjectTextEdit.Text;
            emailTemplateText.Text = textMemoEdit.Text;
        }

        private static void AddRow(TableLayoutPanel layout, int row, string caption, Control edit)
        {
            edit.Dock = DockStyle.Fill;
            layout.Controls.Add(new LabelControl { Text = caption }, 0, row);
            layout.Controls.Add(edit, 1, row);
        }

        private static string FormatErrors(ICollection<BLEmailTemplateValidationError> errors)
        {
            // A null list gives null, while an empty list gives an empty string; IsValid treats
            // both as no error.
            return errors == null ? null : string.Join(Environment.NewLine, errors.Select(error => error.Description));
        }

        private void parametersListBox_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens when no item is selected.
            if (parametersListBox.SelectedItem is string parameter)
            {
                // The selection is replaced by the parameter. For "Hello world" with start 6,
                // length 5 and parameter "{Name}", the text becomes "Hello {Name}" and the caret
                // moves to 12, just after the insert.
                var start = textMemoEdit.SelectionStart;
                textMemoEdit.Text = (textMemoEdit.Text ?? string.Empty).Remove(start, textMemoEdit.SelectionLength).Insert(start, parameter);
                textMemoEdit.Select(start + parameter.Length, 0);
            }
        }
    }
}
