using System;
using System.Collections.Generic;
using System.Data;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
  /// <summary>
  /// Builds the DataSet behind the detailed rummy hand view: one row per round with each player's
  /// scores, and under each round the rows with each turn's cards and actions as RTF.
  /// </summary>
  internal class DetailedTableHandHistoryHelper
  {
    private const string BEGIN_RTF = "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17 ";
    private const string END_RTF = "}";

    /// <summary>
    /// Wraps plain text in the fixed RTF header used across this class. TextFromRTF depends on
    /// every cell starting with exactly this header.
    /// </summary>
    private static string ConvertStringToRTF(string value)
    {
      return "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17 " + value + "\\par }";
    }

    private static string ConvertActionsToRTFstring(
      IEnumerable<BLRummyAction> actions)
    {
      string str1 = string.Empty;
      foreach (BLRummyAction action in actions)
      {
        // Important actions are wrapped in bold on/off markers. TextFromRTF removes these exact
        // sequences, so the spacing around them must stay as it is.
        if (action.Important)
          str1 = str1 + "\\b " + action.Name + " \\b0 ";
        else
          str1 += action.Name;
        str1 += "\\par ";
      }
      return "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17 " + str1 + "}";
    }

    /// <summary>
    /// Expects a string that starts with the header from ConvertStringToRTF or
    /// ConvertActionsToRTFstring. Shorter input throws. Example: an important action "Draw" is
    /// stored as header + "\b Draw \b0 \par }" and comes back as "Draw ".
    /// </summary>
    public static string TextFromRTF(string rtf)
    {
      return rtf.Remove(0, "{\\rtf1\\ansi\\ansicpg1251\\deff0\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17 ".Length).Replace("\\b ", "").Replace(" \\b0 ", "").Replace("\\par ", " ").Replace("}", "");
    }

    /// <summary>
    /// Player columns are named by nickname, so a duplicate nickname in players throws when the
    /// column is added. Round numbers go into a unique string column, so they cannot repeat.
    /// </summary>
    private static DataSet CreateDataSetStructure(
      IEnumerable<string> players,
      string mainTableName,
      string actionTableName,
      string hideColumnName,
      string roundResultFieldName)
    {
      DataSet dataSet = new DataSet("HandDetails");
      DataTable table1 = new DataTable(mainTableName);
      DataColumn column1 = new DataColumn("mainRoundCol", typeof (string));
      column1.Unique = true;
      column1.Caption = "Round #";
      table1.Columns.Add(column1);
      DataColumn column2 = new DataColumn("startDateCol");
      column2.Caption = "Start Date";
      table1.Columns.Add(column2);
      DataColumn column3 = new DataColumn("endDateCol");
      column3.Caption = "End Date";
      table1.Columns.Add(column3);
      DataColumn column4 = new DataColumn(roundResultFieldName);
      column4.Caption = "";
      table1.Columns.Add(column4);
      DataTable table2 = new DataTable(actionTableName);
      DataColumn column5 = new DataColumn(hideColumnName, typeof (string));
      table2.Columns.Add(column5);
      DataColumn column6 = new DataColumn("titleCol");
      column6.Caption = "";
      table2.Columns.Add(column6);
      foreach (string player in players)
      {
        DataColumn column7 = new DataColumn(player);
        column7.Caption = player;
        table1.Columns.Add(column7);
        DataColumn column8 = new DataColumn(player);
        column8.Caption = player;
        table2.Columns.Add(column8);
      }
      dataSet.Tables.Add(table1);
      dataSet.Tables.Add(table2);
      // The relation links each round row to its turn rows through the round number, so the turn
      // rows must use the same numbers, as strings, as the main table.
      dataSet.Relations.Add("Actions", dataSet.Tables[mainTableName].Columns["mainRoundCol"], dataSet.Tables["Actions"].Columns[hideColumnName]);
      return dataSet;
    }

    /// <summary>
    /// Every nickname found in the rounds must also be in the players list used to build the
    /// columns, because cells are addressed by nickname.
    /// </summary>
    private static void FillDataSetStructure(
      DataSet ds,
      IEnumerable<BLRummyRound> rounds,
      string mainTableName,
      string actionTableName,
      string roundResultFieldName)
    {
      DataTable table1 = ds.Tables[mainTableName];
      DataTable table2 = ds.Tables[actionTableName];
      Dictionary<string, int> dictionary = new Dictionary<string, int>();
      foreach (BLRummyRound round in rounds)
      {
        DataRow row = table1.NewRow();
        row["mainRoundCol"] = (object) round.Number;
        row["startDateCol"] = (object) round.StartDate;
        row["endDateCol"] = (object) round.EndDate;
        string str = string.Empty;
        // The round result cell holds the round result first, then each player's own result, one
        // per line.
        if (!StringUtils.IsTrimmedEmptyString(round.RoundResult))
          str = round.RoundResult + "\n";
        try
        {
          foreach (BLRummyPlayerRound player in round.Players)
          {
            // Each cell reads "change (total)", for example "-5 (20)".
            row[player.Nickname] = (object) (player.PointsChange.ToString() + " (" + player.TotalPoints.ToString() + ")");
            if (!dictionary.ContainsKey(player.Nickname))
              dictionary.Add(player.Nickname, 0);
            dictionary[player.Nickname] += player.TotalPoints;
            if (!StringUtils.IsTrimmedEmptyString(player.PlayerRoundResult))
              str = str + player.PlayerRoundResult + "\n";
          }
          row[roundResultFieldName] = (object) str;
        }
        catch (Exception ex)
        {
          MessageHelper.ProcessError(ex);
        }
        finally
        {
          // The row is added even if a player column fails, so the round still appears with
          // whatever was filled before the error.
          table1.Rows.Add(row);
        }
      }
      // The closing row adds up TotalPoints for each player over all rounds. Totals of 10 and 25
      // give "35". Its label must not clash with a round number in the unique column.
      DataRow row1 = table1.NewRow();
      row1["mainRoundCol"] = (object) "Win amount";
      foreach (KeyValuePair<string, int> keyValuePair in dictionary)
        row1[keyValuePair.Key] = (object) keyValuePair.Value.ToString();
      table1.Rows.Add(row1);
      // Turn rows are built only after every round row exists, so the relation can always find a
      // parent round.
      foreach (BLRummyRound round in rounds)
      {
        // Layout for one round: two rows per turn, then one final row. With 3 turns the array
        // holds 7 rows: Remaining Cards at 0, 2, 4, Actions at 1, 3, 5, and Final Remaining Cards
        // at 6. The first player's turn count sets the size.
        DataRow[] rowArray = new DataRow[round.Players[0].Turns.Count * 2 + 1];
        DataRow row2 = rowArray[rowArray.Length - 1] = table2.NewRow();
        row2["titleCol"] = (object) DetailedTableHandHistoryHelper.ConvertStringToRTF("Final Remaining Cards");
        row2["actionRoundCol"] = (object) round.Number;
        foreach (BLRummyPlayerRound player in round.Players)
        {
          for (int index = 0; index < player.Turns.Count; ++index)
          {
            DataRow row3 = rowArray[index * 2];
            DataRow row4 = rowArray[index * 2 + 1];
            // Only the first player creates the turn rows. The players after it write their
            // columns into the same rows.
            if ((object) player == (object) round.Players[0])
            {
              row3 = table2.NewRow();
              row3["titleCol"] = (object) DetailedTableHandHistoryHelper.ConvertStringToRTF("Remaining Cards");
              row4 = table2.NewRow();
              row4["titleCol"] = (object) DetailedTableHandHistoryHelper.ConvertStringToRTF("Actions");
              row3["actionRoundCol"] = row4["actionRoundCol"] = (object) round.Number;
            }
            BLRummyPlayerTurn turn = player.Turns[index];
            row3[player.Nickname] = (object) DetailedTableHandHistoryHelper.ConvertStringToRTF(turn.RemainingCards);
            row4[player.Nickname] = (object) DetailedTableHandHistoryHelper.ConvertActionsToRTFstring(turn.Actions);
            rowArray[index * 2] = row3;
            rowArray[index * 2 + 1] = row4;
          }
          row2[player.Nickname] = (object) DetailedTableHandHistoryHelper.ConvertStringToRTF(player.FinalRemainingCards);
        }
        // Rows are added in array order, so the final cards row comes last even though it was
        // created first.
        foreach (DataRow row5 in rowArray)
          table2.Rows.Add(row5);
      }
    }

    public static DataSet CreateHandDetailedInfoDS(
      ICollection<BLRummyRound> rounds,
      ICollection<string> players,
      string mainTableName,
      string hideColumnName,
      string roundResultFieldName)
    {
      DataSet structure = DetailedTableHandHistoryHelper.CreateDataSetStructure((IEnumerable<string>) players, mainTableName, "Actions", hideColumnName, roundResultFieldName);
      // With null or empty rounds the DataSet has its columns but no rows, not even the win amount
      // row.
      if (rounds != null && rounds.Count > 0)
        DetailedTableHandHistoryHelper.FillDataSetStructure(structure, (IEnumerable<BLRummyRound>) rounds, mainTableName, "Actions", roundResultFieldName);
      return structure;
    }
  }
}
