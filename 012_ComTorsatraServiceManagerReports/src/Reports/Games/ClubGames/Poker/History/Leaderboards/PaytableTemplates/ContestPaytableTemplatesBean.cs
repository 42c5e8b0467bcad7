/*
 * Holds the state shared between the template list and its action logic: the loaded templates
 * keyed by Guid, a selected template id, the Add, Edit and Delete delegates, and callbacks that
 * carry a success flag.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates{
internal class ContestPaytableTemplatesBean{
public IReadOnlyDictionary<BLBaseGUID,ContestPaytableTemplate> PayTableTemplates{
get;
set;
}

public System.Action Add;
public Action<ContestPaytableTemplate> Edit;
public Action<BLBaseGUID> Delete;
public BLBaseGUID PaytableTemplateId{
get;
set;
}

public Action<bool,ContestPaytableTemplate> OnEdit;
public Action<bool,ContestPaytableTemplate> OnAdd;
public Action<bool> OnDelete;
public Action<bool> OnLoad;
}
}
