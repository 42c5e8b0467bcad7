/*
 * Adapts a BLAliasFilterValue to a single-select control with three fixed entries. Choosing "Is
 * set" or "Is not set" stores a flag. Any other string is stored as an alias mask. Reading the
 * selection back turns the flag into its entry text, or else returns the mask. Clone copies
 * whichever condition is set into a new value object.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	using BaseUI;
	
	public class AliasSelector : ICustomItemSingleSelector, ICloneable, ISelectorValue
	{
	    private const string CUSTOM_VALUE_ITEM = "Custom value";
		
	    private const string IS_SET_ITEM = "Is set";
	    private const string IS_NOT_SET_ITEM = "Is not set";
		
	    private readonly List<string> items = new()
	    {
		    CUSTOM_VALUE_ITEM,
		    IS_SET_ITEM,
		    IS_NOT_SET_ITEM
	    };

	    public AliasSelector()
	    {
		    Value = new BLAliasFilterValue();
	    }

	    /// <summary>
	    /// Builds a separate BLAliasFilterValue instead of sharing the source's, so editing the
	    /// clone leaves the original untouched. Only the condition that is non-null gets copied.
	    /// </summary>
	    private AliasSelector(AliasSelector selector)
	    {
		    Value = new BLAliasFilterValue();
		    var source = selector.Value;
		    if (source != null)
		    {
			    if (source.AliasMask != null)
			    {
				    Value.SetMask(source.AliasMask);
			    }
			    if (source.AliasIsSet != null)
			    {
				    Value.SetIsSet(source.AliasIsSet.Value);
			    }
		    }
	    }
	    
	    public BLAliasFilterValue Value { get; private set; }

	    public object Clone()
	    {
		    return new AliasSelector(this);
	    }
	    
	    IReadOnlyList<object> ICustomItemSingleSelector.Items => items;
	    
	    object ICustomItemSingleSelector.CustomItem => CUSTOM_VALUE_ITEM;
	    
	    object ICustomItemSingleSelector.SelectedValue
	    {
		    get => GetValue();
		    set => SetValue((string) value);
	    }

	    /// <summary>
	    /// A null value, which the cast in SelectedValue allows, falls to the default branch.
	    /// SetMask(null) then clears both the mask and the flag.
	    /// </summary>
	    private void SetValue(string value)
	    {
		    switch (value)
		    {
				case IS_SET_ITEM:
					Value.SetIsSet(true);
					break;
			    case IS_NOT_SET_ITEM:
				    Value.SetIsSet(false);
				    break;
			    default:
				    Value.SetMask(value);
				    break;
		    }
	    }

	    /// <summary>
	    /// The flag is checked before the mask. A mask that is null or whitespace yields null,
	    /// which means nothing is selected.
	    /// </summary>
	    private string GetValue()
	    {
		    if (Value.AliasIsSet != null)
		    {
			    return Value.AliasIsSet.Value ? IS_SET_ITEM : IS_NOT_SET_ITEM;
		    }

		    if (!String.IsNullOrWhiteSpace(Value.AliasMask))
		    {
			    return Value.AliasMask;
		    }

		    return null;
	    }
	    
	    object ISelectorValue.Object
	    {
		    get => Value;
		    // Throws InvalidCastException if the object is not a BLAliasFilterValue.
		    set => Value = (BLAliasFilterValue) value;
	    }
    }
}
