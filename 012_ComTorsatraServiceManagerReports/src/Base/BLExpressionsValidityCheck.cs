using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// The edit masks the server sends in its constants, keyed like the local masks. A key the
    /// server gave no mask for (or no server table at all) falls back to LocalValidityMasks.
    /// </summary>
    public class BLExpressionsValidityCheck : LocalValidityMasks
    {
        private readonly IDictionary<EditMaskKeys, ValidityData> serverData = new Dictionary<EditMaskKeys, ValidityData>();

        public void Init(TExpressionsValidityCheck check)
        {
            Add(EditMaskKeys.Address, check.address);
            Add(EditMaskKeys.CardHolderName, check.cardHolderName);
            Add(EditMaskKeys.CardNumber, check.cardNumber);
            Add(EditMaskKeys.City, check.city);
            Add(EditMaskKeys.Currency, check.currency);
            Add(EditMaskKeys.CurrencySigned, check.currencyAdj);
            Add(EditMaskKeys.Login, check.login);
            Add(EditMaskKeys.LongInt, check.longInt);
            Add(EditMaskKeys.LongString, check.longString);
            Add(EditMaskKeys.MachineName, check.machineName);
            Add(EditMaskKeys.Memo, check.memo);
            Add(EditMaskKeys.Name, check.name);
            Add(EditMaskKeys.NickName, check.nickName);
            Add(EditMaskKeys.Password, check.password);
            Add(EditMaskKeys.Percent, check.percent);
            Add(EditMaskKeys.PersonSocialSecurityNumber, check.personSocialSecurityNumber);
            Add(EditMaskKeys.Phone, check.phone);
            Add(EditMaskKeys.State, check.state);
            Add(EditMaskKeys.Url, check.url);
            Add(EditMaskKeys.Zipcode, check.zipcode);
        }

        public ValidityData MachineName => GetValidityData(EditMaskKeys.MachineName, this);

        public ValidityData LongInt => GetValidityData(EditMaskKeys.LongInt, this);

        public ValidityData UserPassword => GetValidityData(EditMaskKeys.Password, this);

        /// <summary>
        /// The login mask for searches: the login mask with each minimum length lowered to 1, or
        /// null while there is no login mask.
        /// </summary>
        public ValidityData LoginLike
        {
            get
            {
                var login = GetValidityData(EditMaskKeys.Login, this);
                return login == null ? null : AddLikeData(login);
            }
        }

        public static ValidityData GetValidityData(EditMaskKeys key, BLExpressionsValidityCheck check)
        {
            if (check != null && check.serverData.TryGetValue(key, out var data))
            {
                return data;
            }

            return GetLocalValidityData(key);
        }

        /// <summary>
        /// The server masks that are not valid regular expressions, as "key: mask".
        /// </summary>
        public ICollection<string> ValidateMasks()
        {
            var invalidMasks = new List<string>();
            foreach (var pair in serverData)
            {
                try
                {
                    new Regex(pair.Value.RegExpMask);
                }
                catch (ArgumentException)
                {
                    invalidMasks.Add(pair.Key + ": " + pair.Value.RegExpMask);
                }
            }

            return invalidMasks;
        }

        /// <summary>
        /// A mask the server left out is not added, so its key keeps the local mask.
        /// </summary>
        private void Add(EditMaskKeys key, TValidityData validityData)
        {
            if (validityData?.regExpMask != null)
            {
                AddData(serverData, key, validityData.regExpMask, validityData.length);
            }
        }
    }
}
