/*
 * Exercises the business services against PostgreSQL, taking the connection string from the first
 * argument if given: it lists territories, fetches orders by table and by comma list, saves a
 * selection and replays a saved search.
 */
#:project src
using System.Data;
using static BusinessLayer.BusinessServices;

var connectionString = args.Length > 0 ? args[0] : "Host=localhost;Username=postgres";
var territories = GetTerritories(connectionString).Territory;
Print(territories);
territories.Rows.RemoveAt(1);
Print(GetOrders(territories, connectionString).Tables[0]);
Print(GetOrders("1,3", connectionString).Tables[0]);
SaveTerritoryMRU(territories, "North and West", connectionString);
var searches = GetRecentTVPSearch(connectionString).Tables[0];
Print(searches);
Print(GetOrdersByRecentSearch((int)searches.Rows[0][0], connectionString).Tables[0]);

static void Print(DataTable table)
{
    // Prints one comma-separated line per row, then a blank line.
    Console.WriteLine(string.Join("\n", table.AsEnumerable().Select(row => string.Join(", ", row.ItemArray))) + "\n");
}
