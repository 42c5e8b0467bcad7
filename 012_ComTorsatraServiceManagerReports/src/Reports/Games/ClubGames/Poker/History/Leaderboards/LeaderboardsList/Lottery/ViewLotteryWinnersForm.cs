/*
 * Shows lottery winners as one grid row per ticket owner. The constructor groups the incoming
 * owner-ticket links by owner Guid, gathers each owner's ticket numbers and binds the resulting
 * rows. The designer setup sorts those rows by nickname.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;

partial class ViewLotteryWinnersForm : BaseForm
{
    private ViewLotteryWinnersForm()
    {
        InitializeComponent();

        DevExpressControlHelper.IncludeBarManager(this);

        // These names are resolved against the members of the BLLotteryTicketOwnerLinkRow objects
        // bound below.
        nickNameGridColumn.FieldName = "OwnerNickName";
        fullNameGridColumn.FieldName = "OwnerFullName";
        phoneGridColumn.FieldName = "Phone";
        ticketsGridColumn.FieldName = "Number";
    }

    public ViewLotteryWinnersForm(ICollection<BLLotteryTicketOwnerLink> lotteryTicketOwnerLinks)
        : this()
    {
        // For example, links (A,"1"), (A,"2") and (B,"3") give two entries: A with ["1","2"] and B
        // with ["3"]. An empty input gives an empty grid.
        IDictionary<BLBaseGUID, Tuple<BLLotteryTicketOwner, List<string>>> ownerLinks = new Dictionary<BLBaseGUID, Tuple<BLLotteryTicketOwner, List<string>>>();
        foreach (BLLotteryTicketOwnerLink lotteryTicketOwnerLink in lotteryTicketOwnerLinks)
        {
            Tuple<BLLotteryTicketOwner, List<string>> ownerLink;
            BLLotteryTicketOwner owner = lotteryTicketOwnerLink.Owner;
            BLBaseGUID guid = owner.Guid;
            // The first link for an owner creates its entry and later links reuse it, so the Tuple
            // keeps the owner object from that first link.
            if (ownerLinks.ContainsKey(guid))
            {
                ownerLink = ownerLinks[guid];
            }
            else
            {
                ownerLink = new Tuple<BLLotteryTicketOwner, List<string>>(owner, new List<string>());
                ownerLinks.Add(guid, ownerLink);
            }
            ownerLink.Item2.Add(lotteryTicketOwnerLink.TicketNumber);
        }

        List<BLLotteryTicketOwnerLinkRow> rows = new();
        foreach (Tuple<BLLotteryTicketOwner, List<string>> ownerLink in ownerLinks.Values)
        {
            rows.Add(new BLLotteryTicketOwnerLinkRow(ownerLink.Item1, ownerLink.Item2));
        }

        gridControl.DataSource = rows;
    }
    
    private void closeSimpleButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
