/*
 * Builds a three-state multi-selector over BLBaseGUID keys. Its items come from one server
 * dictionary, picked by the DictionaryId of the DictionarySelectorAttribute in the selector
 * parameters. Clone goes through the private copy constructor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
	internal class AttributeStateFilter : ThreeStatesMultiSelector<BLBaseGUID>
	{
		public AttributeStateFilter(SelectorParameters parameters)
		{
			// The as cast yields null for any other attribute type, so a selector set up with the
			// wrong attribute fails here with a TorsatraException.
			DictionarySelectorAttribute attribute = parameters.Attribute as DictionarySelectorAttribute;

			if (attribute == null)
			{
				throw new TorsatraException("Wrong selector attribute. Use DictionarySelectorAttribute");
			}

			ServerDictionaries = AllDictionaries.Instance.GetDictionaries(parameters.Server);

			var attributesDictionary = ServerDictionaries.GetDictionary(attribute.DictionaryId);

			Init(attributesDictionary);
		}

		/// <summary>
		/// The copy constructor serves Clone. It leaves ServerDictionaries unassigned, so only
		/// instances built from parameters have it.
		/// </summary>
		private AttributeStateFilter(AttributeStateFilter filter)
			: base(filter)
		{
		}

		protected ServerDictionaries ServerDictionaries { get; }

		public override object Clone()
		{
			return new AttributeStateFilter(this);
		}
	}
}
