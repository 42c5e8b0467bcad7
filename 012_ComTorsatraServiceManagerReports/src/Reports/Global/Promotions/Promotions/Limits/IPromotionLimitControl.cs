/*
 * Control contract for one promotion limit. Its limit type can be read and set, DeleteLimit is a
 * plain EventHandler event, and SetCaption sets its text.
 */
using System;
using System.Windows.Forms;



namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
    /// <summary>
    /// PromotionLimit control interface.
    /// </summary>
    internal interface IPromotionLimitControl
    {
        PromotionLimitType PromotionLimitType { get; set; }
        
		event EventHandler DeleteLimit;

        void SetCaption(string caption);
    }
}
