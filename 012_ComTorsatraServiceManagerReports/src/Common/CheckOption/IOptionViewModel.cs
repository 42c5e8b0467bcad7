/*
 * Contract for a checkable GUI option: commands to check, uncheck or open its documentation link,
 * plus a settable caption, state flags and a tooltip shown when it is disabled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common.CheckOption
{
    using System.Windows.Input;

    public interface IOptionViewModel
    {
        ICommand OpenDocLinkCommand { get; }
        
        ICommand CheckOptionCommand { get; }
        
        ICommand UnCheckOptionCommand { get; }

        string OptionCaption { get; set; }

        bool OptionEnabled { get; set; }
        
        bool OptionRequired { get; set; }
        
        bool OptionChecked { get; set; }
        
        string DisabledOptionTooltip { get; set; }
        
        bool OptionVisible { get; set; }
        
        bool IsReadOnly { get; set;  }
    }
}
