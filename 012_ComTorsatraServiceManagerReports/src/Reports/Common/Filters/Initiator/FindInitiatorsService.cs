/*
 * Adapts the initiator repository to the multi-object search field. The field supplies the masks,
 * and the types set earlier through SetTypes are added to them. The result becomes a FindObjects
 * page with its total.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi.Field;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator
{
	internal class FindInitiatorsService : IFindMultiObjectsFieldService<InitiatorListItem>
    {
        private readonly FindInitiatorsRepository findInitiatorsRepository;

		/// <summary>
		/// Stays null until SetTypes is called. A Find before then, or after setting an empty list,
		/// throws from the InitiatorSearchFilter constructor.
		/// </summary>
		private IReadOnlyList<InitiatorType> initiatorTypes;

		public FindInitiatorsService(IServer server)
		{
            findInitiatorsRepository = new FindInitiatorsRepository(server);
		}

		public void SetTypes(IReadOnlyList<InitiatorType> initiatorTypes)
        {
            this.initiatorTypes = initiatorTypes;
		}

		public async Task<FindObjects<InitiatorListItem>> Find(IReadOnlyList<string> masks)
		{
			var result = await findInitiatorsRepository.Find(new InitiatorSearchFilter(masks, initiatorTypes));
            // A failed call gives an empty FindObjects instead of an exception.
            if (!result.IsLoaded)
            {
                return new FindObjects<InitiatorListItem>();
            }

            return new FindObjects<InitiatorListItem>(result.Value, (int) result.TotalRecords);
        }
	}
}
