/*
 * Report row for one prepaid card, built from a TPrepaidCard transport. The constructor converts
 * the dates and resolves the creator, activator and owner into users through the server. It reads
 * the status from the DYID_PREPAID_CARD_STATUS dictionary. The public properties carry attributes
 * that label and format the columns, and GetOrderProperties fixes the column order. The owner link
 * is built once in the constructor, while the creator and activator links are made anew on each
 * property read.
 */
using System;
using Com . Torsatra . ServiceManager . BaseUI;
using Com . Torsatra . ServiceManager . Reports . Base;
using Com . Torsatra . ServiceManager . Reports . Common . ExplorerLink;
using Com . Torsatra . ServiceManager . Reports . Common;
using Com . Torsatra . ServiceManager . Reports . Reports . Users . Common;
using Com . Torsatra . ServiceManager . ReportsBase . Selectors;
using Com . Torsatra . ServiceManager . BizLogic;
using Com . Torsatra . ServiceManager . TransportLayer;
using Com . Torsatra . ServiceManager . Reports . Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;

[ClassVersion ("1.11")]
internal class BLPrepaidCard : BLReportBase
{
    private readonly string activationCode;
    private readonly DateTime activationDate;
    private readonly BLUser? activator;
    private readonly string cardNumber;
    private readonly DateTime creationDate;
    private readonly BLUser? creator;
    private readonly Money nominalPrice;
    private readonly TypesSelector status;
    private readonly DateTime expirationDate;
    private readonly UserExplorerLink? ownerLogin;
    private readonly DateTime assignDate;

    protected BLPrepaidCard (TPrepaidCard transport, IServer server) : base (transport, server)
    {
        activationCode = transport.activationCode;
        activationDate = TLConverterBase.GetDateTime (transport.activationDate);

        // GetUser can yield null, as the nullable field shows. The matching link property below
        // then returns null instead of a link.
        activator = transport.activator.GetUser (server);

        cardNumber = transport.cardNumber;
        creationDate = TLConverterBase.GetDateTime (transport.creationDate);

        creator = transport.creator.GetUser (server);

        nominalPrice = transport.nominalPrice.GetMoney (false);
        status = TLConverter.GetTypesSelector ("DYID_PREPAID_CARD_STATUS", server, transport.status);
        expirationDate = TLConverterBase.GetDateTime (transport.expirationDate);

        // OwnerLogin stays null when no owner resolves. Unlike the creator and activator links,
        // the owner link is always built with its flag set to true.
        var owner = transport.owner.GetUser (server);
        if (owner != null)
        {
            ownerLogin = new UserExplorerLink (owner, true);
        }

        assignDate = TLConverterBase.GetDateTime (transport.assignDate);
    }

    /// <summary>
    /// The parameterless constructor leaves every field at its type's default value.
    /// </summary>
    protected BLPrepaidCard () { }

    [CommonCategory]
    [DisplayText ("PIN code")]
    public string ActivationCode => activationCode;

    [CommonCategory]
    [DisplayText ("Utilization/Cancelation date")]
    [DisplayFormatString ("G")]
    public DateTime ActivationDate => activationDate;

    [CommonCategory]
    [DisplayText ("Utilized/Canceled by")]
    [ShowLinkButton]
    public UserExplorerLink? ActivatorLogin => activator == null ? null : new UserExplorerLink (activator, activator.IsAgent || activator.IsPlayer);

    [CommonCategory]
    [DisplayText ("Expiration date")]
    [DisplayFormatString ("G")]
    public DateTime ExpirationDate => expirationDate;

    [CommonCategory]
    [DisplayText ("Card number")]
    public string CardNumber => cardNumber;

    [CommonCategory]
    [DisplayText ("Creation date")]
    [DisplayFormatString ("G")]
    public DateTime CreationDate => creationDate;

    [CommonCategory]
    [DisplayText ("Creator")]
    public UserExplorerLink? CreatorLogin => creator == null ? null : new UserExplorerLink (creator, creator.IsAgent);

    [CommonCategory]
    [DisplayText ("Nominal price")]
    [EditMaskString (EditMaskKeys.Money)]
    public Money NominalPrice => nominalPrice;

    [CommonCategory]
    [DisplayText ("Status")]
    public TypesSelector Status => status;

    [CommonCategory]
    [DisplayText ("Owner")]
    [ShowLinkButton]
    [Feature (FeatureKeys.AGENTS)]
    public UserExplorerLink? OwnerLogin => ownerLogin;

    [CommonCategory]
    [DisplayText ("Assign date")]
    public DateTime AssignDate => assignDate;

    public override string GetCaption () => "Prepaid Card";

    /// <summary>
    /// nameof keeps this in step if OwnerLogin is renamed.
    /// </summary>
    public override string DefaultExplorer => nameof (OwnerLogin);

    /// <summary>
    /// This lists all eleven display properties through nameof, so renames carry over. Adding a
    /// property means adding it here to place its column.
    /// </summary>
    public override string[] GetOrderProperties () => [
        nameof (CreatorLogin),
        nameof (CreationDate),
        nameof (CardNumber),
        nameof (ActivationCode),
        nameof (NominalPrice),
        nameof (Status),
        nameof (OwnerLogin),
        nameof (AssignDate),
        nameof (ExpirationDate),
        nameof (ActivatorLogin),
        nameof (ActivationDate)
    ];
}
