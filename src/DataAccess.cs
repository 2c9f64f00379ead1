/*
 * Runs every query through Fill, which binds its values in order to $1, $2 and loads the rows into
 * a named table of the given DataSet. Order lookups share one query that matches TerritoryID
 * against an array expression: a bound int array, a split comma string, or a subquery over a saved
 * search.
 */
using System.Data;
using System.Linq;
using ApplicationData;
using Npgsql;

namespace DAL;

public static class DataAccess
{
    public static TerritoryDS GetTerritories(string connectionString)
        => Fill(new TerritoryDS(), "Territory", connectionString, "SELECT * FROM Territory ORDER BY TerritoryID");

    // The keys go as one array, in place of a table-valued parameter.
    public static OrdersDS GetOrdersWithTVP(string connectionString, TerritoryDS.TerritoryDataTable selectedTerritories)
        => GetOrders(connectionString, "$1", TerritoryIds(selectedTerritories));

    /// <summary>
    /// For example "1,3" becomes {1,3}; any non-numeric part makes the int cast fail in the
    /// database.
    /// </summary>
    public static OrdersDS GetOrdersWithDelimitedString(string connectionString, string selectedTerritories)
        => GetOrders(connectionString, "string_to_array($1, ',')::int[]", selectedTerritories);

    // One statement, so all or nothing.
    public static void SaveTerritoryMRU(string connectionString, string searchCriteriaDescription, TerritoryDS.TerritoryDataTable selectedTerritories)
        => Fill(new DataSet(), "Saved", connectionString, "WITH s AS (INSERT INTO RecentSearch (Description) VALUES ($1) RETURNING HistoryID) "
            + "INSERT INTO RecentSearchTerritory SELECT HistoryID, unnest($2) FROM s", searchCriteriaDescription, TerritoryIds(selectedTerritories));

    public static RecentSearchDS GetRecentTVPSearch(string connectionString)
        => Fill(new RecentSearchDS(), "RecentSearch", connectionString, "SELECT * FROM RecentSearch ORDER BY HistoryID DESC");

    /// <summary>
    /// An unknown historyId gives an empty array, so no orders come back.
    /// </summary>
    public static OrdersDS GetOrdersByRecentSearch(int historyId, string connectionString)
        => GetOrders(connectionString, "ARRAY(SELECT TerritoryID FROM RecentSearchTerritory WHERE HistoryID = $1)", historyId);

    /// <summary>
    /// territoryIds is spliced into the SQL text, so it must be one of the fixed fragments above;
    /// value binds to its $1.
    /// </summary>
    private static OrdersDS GetOrders(string connectionString, string territoryIds, object value)
        => Fill(new OrdersDS(), "Orders", connectionString, "SELECT * FROM Orders WHERE TerritoryID = ANY(" + territoryIds + ") ORDER BY OrderID", value);

    private static int[] TerritoryIds(DataTable territories)
        => territories.AsEnumerable().Select(row => row.Field<int>("TerritoryID")).ToArray();

    // The values are the SQL's $1, $2.
    private static T Fill<T>(T dataSet, string tableName, string connectionString, string sql, params object[] values) where T : DataSet
    {
        var adapter = new NpgsqlDataAdapter(sql, connectionString);
        // Unnamed parameters match $1, $2 by position, and their database types come from the
        // values, so an int[] binds as an integer array.
        adapter.SelectCommand.Parameters.AddRange(values.Select(value => new NpgsqlParameter { Value = value }).ToArray());
        adapter.Fill(dataSet, tableName);
        return dataSet;
    }
}
