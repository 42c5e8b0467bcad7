// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor: mask, length, password character and null handling.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;

        public MaskProperties Mask { get; } = new MaskProperties();

        public MaskSettings MaskSettings { get; } = new MaskSettings();

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnPropertiesChanged(); }
        }

        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>An image shown in the editor beside its text.</summary>
        public System.Drawing.Image ContextImage { get; set; }

        public ContextImageAlignment ContextImageAlignment { get; set; }

        public string NullValuePrompt { get; set; }

        /// <summary>The text shown for <paramref name="value"/>: formatted by the mask when it serves as display format.</summary>
        public override string GetDisplayText(object value)
        {
            if (value != null && Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && value is System.IFormattable formattable
                && (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTime))
                return formattable.ToString(Mask.EditMask, System.Globalization.CultureInfo.CurrentCulture);
            return base.GetDisplayText(value);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (!(item is RepositoryItemTextEdit source)) return;
            maxLength = source.maxLength;
            passwordChar = source.passwordChar;
            AllowNullInput = source.AllowNullInput;
            NullValuePrompt = source.NullValuePrompt;
            Mask.MaskType = source.Mask.MaskType;
            Mask.EditMask = source.Mask.EditMask;
            Mask.UseMaskAsDisplayFormat = source.Mask.UseMaskAsDisplayFormat;
        }

        public bool ValidateOnEnterKey { get; set; }

        public event DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler FormatEditValue;

    }
}
