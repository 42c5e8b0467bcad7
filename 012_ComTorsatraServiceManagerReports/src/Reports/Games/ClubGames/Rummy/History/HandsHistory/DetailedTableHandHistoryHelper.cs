/*
 * Builds a two-table DataSet for a rummy table's detailed hand history: a main table with one row
 * per round plus a closing "Win amount" row, and an action table with remaining-cards and action
 * rows for each turn, joined to the rounds by a relation named "Actions". CreateHandDetailedInfoDS
 * is the entry point. It builds the columns first, one per player in each table, and fills rows
 * only when there is at least one round. Action-table cells hold small RTF documents that start
 * with a fixed header, and TextFromRTF turns such a cell back into plain text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  internal class DetailedTableHandHistoryHelper
  {
    /// <summary>
    /// Every RTF cell built here starts with this header, and TextFromRTF strips exactly its
    /// length, so any change to it also changes what TextFromRTF removes.
    /// </summary>
    private const string BEGIN_RTF = "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17 ";
    private const string END_RTF = "}";

    /// <summary>
    /// Wraps one value as a single paragraph: "A" becomes BEGIN_RTF + "A\par }".
    /// </summary>
    private static string ConvertStringToRTF(string value)
    {
      return BEGIN_RTF + value + "\\par }";
    }

    /// <summary>
    /// Writes one paragraph per action, in enumeration order; an empty sequence gives just
    /// BEGIN_RTF + "}".
    /// </summary>
    private static string ConvertActionsToRTFstring(
      IEnumerable<BLRummyAction> actions)
    {
      string rtfText = string.Empty;
      foreach (BLRummyAction action in actions)
      {
        // Important actions are wrapped in bold-on and bold-off control words; the spaces around
        // them are the exact patterns TextFromRTF removes.
        if (action.Important)
          rtfText = rtfText + "\\b " + action.Name + " \\b0 ";
        else
          rtfText += action.Name;
        rtfText += "\\par ";
      }
      return BEGIN_RTF + rtfText + END_RTF;
    }

    /// <summary>
    /// Expects input that starts with BEGIN_RTF; String.Remove throws if the string is shorter.
    /// Trace: header + "\b Fold \b0 \par }" becomes "Fold \b0 \par }", then "Fold\par }", then
    /// "Fold }", and finally "Fold ". Every "}" is removed, including any inside the text.
    /// </summary>
    public static string TextFromRTF(string rtf)
    {
      return rtf.Remove(0, BEGIN_RTF.Length).Replace("\\b ", "").Replace(" \\b0 ", "").Replace("\\par ", " ").Replace("}", "");
    }

    private static DataSet CreateDataSetStructure(
      IEnumerable<string> players,
      string mainTableName,
      string actionTableName,
      string hideColumnName,
      string roundResultFieldName)
    {
      DataSet dataSet = new DataSet("HandDetails");
      DataTable mainTable = new DataTable(mainTableName);
      // The round column is unique, so adding a second main row with the same round number, or a
      // round numbered "Win amount", throws a ConstraintException.
      DataColumn roundColumn = new DataColumn("mainRoundCol", typeof (string));
      roundColumn.Unique = true;
      roundColumn.Caption = "Round #";
      mainTable.Columns.Add(roundColumn);
      DataColumn startDateColumn = new DataColumn("startDateCol");
      startDateColumn.Caption = "Start Date";
      mainTable.Columns.Add(startDateColumn);
      DataColumn endDateColumn = new DataColumn("endDateCol");
      endDateColumn.Caption = "End Date";
      mainTable.Columns.Add(endDateColumn);
      DataColumn roundResultColumn = new DataColumn(roundResultFieldName);
      roundResultColumn.Caption = "";
      mainTable.Columns.Add(roundResultColumn);
      DataTable actionTable = new DataTable(actionTableName);
      DataColumn hideColumn = new DataColumn(hideColumnName, typeof (string));
      actionTable.Columns.Add(hideColumn);
      DataColumn titleColumn = new DataColumn("titleCol");
      titleColumn.Caption = "";
      actionTable.Columns.Add(titleColumn);
      // Each player name becomes a column name in both tables, so a duplicate name, or one equal
      // to a fixed column name, makes Columns.Add throw.
      foreach (string player in players)
      {
        DataColumn mainPlayerColumn = new DataColumn(player);
        mainPlayerColumn.Caption = player;
        mainTable.Columns.Add(mainPlayerColumn);
        DataColumn actionPlayerColumn = new DataColumn(player);
        actionPlayerColumn.Caption = player;
        actionTable.Columns.Add(actionPlayerColumn);
      }
      dataSet.Tables.Add(mainTable);
      dataSet.Tables.Add(actionTable);
      // The parent is the main table's round column and the child is the hidden column, so each
      // action row is tied to its round by round number.
      dataSet.Relations.Add("Actions", dataSet.Tables[mainTableName].Columns["mainRoundCol"], dataSet.Tables["Actions"].Columns[hideColumnName]);
      return dataSet;
    }

    private static void FillDataSetStructure(
      DataSet ds,
      IEnumerable<BLRummyRound> rounds,
      string mainTableName,
      string actionTableName,
      string roundResultFieldName)
    {
      DataTable mainTable = ds.Tables[mainTableName];
      DataTable actionTable = ds.Tables[actionTableName];
      // Adds up TotalPoints for each nickname across all rounds, for the "Win amount" row.
      Dictionary<string, int> dictionary = new Dictionary<string, int>();
      foreach (BLRummyRound round in rounds)
      {
        DataRow row = mainTable.NewRow();
        row["mainRoundCol"] = round.Number;
        row["startDateCol"] = round.StartDate;
        row["endDateCol"] = round.EndDate;
        string roundResultText = string.Empty;
        if (!StringUtils.IsTrimmedEmptyString(round.RoundResult))
          roundResultText = round.RoundResult + "\n";
        // If a nickname has no column, the row indexer throws. The error goes to MessageHelper,
        // and finally still adds the row with its number and dates but without the round result
        // text.
        try
        {
          foreach (BLRummyPlayerRound player in round.Players)
          {
            // Example: a PointsChange of -5 with a TotalPoints of 20 shows as "-5 (20)".
            row[player.Nickname] = player.PointsChange.ToString() + " (" + player.TotalPoints.ToString() + ")";
            if (!dictionary.ContainsKey(player.Nickname))
              dictionary.Add(player.Nickname, 0);
            dictionary[player.Nickname] += player.TotalPoints;
            if (!StringUtils.IsTrimmedEmptyString(player.PlayerRoundResult))
              roundResultText = roundResultText + player.PlayerRoundResult + "\n";
          }
          row[roundResultFieldName] = roundResultText;
        }
        catch (Exception ex)
        {
          MessageHelper.ProcessError(ex);
        }
        finally
        {
          mainTable.Rows.Add(row);
        }
      }
      // Only the label and the player columns are set; players who never appeared in a round stay
      // empty.
      DataRow winAmountRow = mainTable.NewRow();
      winAmountRow["mainRoundCol"] = "Win amount";
      foreach (KeyValuePair<string, int> keyValuePair in dictionary)
        winAmountRow[keyValuePair.Key] = keyValuePair.Value.ToString();
      mainTable.Rows.Add(winAmountRow);
      // Second pass over the same rounds, building the action-table rows.
      foreach (BLRummyRound round in rounds)
      {
        // Sized from the first player's turns: with 3 turns, indices 0, 2 and 4 hold remaining
        // cards, 1, 3 and 5 hold actions, and 6 holds the final cards.
        DataRow[] rowArray = new DataRow[round.Players[0].Turns.Count * 2 + 1];
        DataRow finalCardsRow = rowArray[rowArray.Length - 1] = actionTable.NewRow();
        finalCardsRow["titleCol"] = DetailedTableHandHistoryHelper.ConvertStringToRTF("Final Remaining Cards");
        finalCardsRow["actionRoundCol"] = round.Number;
        foreach (BLRummyPlayerRound player in round.Players)
        {
          for (int index = 0; index < player.Turns.Count; ++index)
          {
            DataRow remainingCardsRow = rowArray[index * 2];
            DataRow actionsRow = rowArray[index * 2 + 1];
            // The first player creates the pair of rows for each turn, and later players write
            // their cells into the rows already stored at the same index.
            if (player == round.Players[0])
            {
              remainingCardsRow = actionTable.NewRow();
              remainingCardsRow["titleCol"] = DetailedTableHandHistoryHelper.ConvertStringToRTF("Remaining Cards");
              actionsRow = actionTable.NewRow();
              actionsRow["titleCol"] = DetailedTableHandHistoryHelper.ConvertStringToRTF("Actions");
              remainingCardsRow["actionRoundCol"] = actionsRow["actionRoundCol"] = round.Number;
            }
            BLRummyPlayerTurn turn = player.Turns[index];
            remainingCardsRow[player.Nickname] = DetailedTableHandHistoryHelper.ConvertStringToRTF(turn.RemainingCards);
            actionsRow[player.Nickname] = DetailedTableHandHistoryHelper.ConvertActionsToRTFstring(turn.Actions);
            rowArray[index * 2] = remainingCardsRow;
            rowArray[index * 2 + 1] = actionsRow;
          }
          finalCardsRow[player.Nickname] = DetailedTableHandHistoryHelper.ConvertStringToRTF(player.FinalRemainingCards);
        }
        // Rows are added only after every player has filled them, so each turn's remaining-cards
        // row is followed by its actions row.
        foreach (DataRow actionRow in rowArray)
          actionTable.Rows.Add(actionRow);
      }
    }

    public static DataSet CreateHandDetailedInfoDS(
      ICollection<BLRummyRound> rounds,
      ICollection<string> players,
      string mainTableName,
      string hideColumnName,
      string roundResultFieldName)
    {
      // "Actions" names the action table, and the relation of the same name is built on it.
      DataSet structure = DetailedTableHandHistoryHelper.CreateDataSetStructure(players, mainTableName, "Actions", hideColumnName, roundResultFieldName);
      if (rounds != null && rounds.Count > 0)
        DetailedTableHandHistoryHelper.FillDataSetStructure(structure, rounds, mainTableName, "Actions", roundResultFieldName);
      return structure;
    }
  }
}
