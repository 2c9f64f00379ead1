/*
 * xUnit tests that run the business services against a local PostgreSQL database and rely on its
 * contents: three territories, with two orders each in territories 1 and 3 and one in 2. Selection
 * builds a territory table from ids, and TerritoryIds flattens returned orders to a comma list of
 * their territory ids.
 */
using System;
using System.Data;
using System.Linq;
using ApplicationData;
using static BusinessLayer.BusinessServices;
using Xunit;

public class BusinessServicesTests
{
    private const string ConnectionString = "Host=localhost;Username=postgres";

    [Fact]
    public void ListsTerritories()
    {
        Assert.Equal(3, GetTerritories(ConnectionString).Territory.Rows.Count);
    }

    [Fact]
    public void SelectionAsTableOrStringGetsItsOrders()
    {
        Assert.Equal("1,1,3,3", TerritoryIds(GetOrders(Selection(1, 3), ConnectionString)));
        Assert.Equal("1,1,3,3", TerritoryIds(GetOrders("1,3", ConnectionString)));
    }

    [Fact]
    public void SavedSelectionIsNewestSearchAndGetsItsOrders()
    {
        // Saved in this order so the later search must come back first from the listing.
        SaveTerritoryMRU(Selection(1), "Older", ConnectionString);
        SaveTerritoryMRU(Selection(2, 3), "Newest", ConnectionString);
        var newest = GetRecentTVPSearch(ConnectionString).Tables["RecentSearch"].Rows[0];
        Assert.Equal("Newest", newest["Description"]);
        Assert.Equal("2,3,3", TerritoryIds(GetOrdersByRecentSearch((int)newest["HistoryID"], ConnectionString)));
    }

    [Fact]
    public void EmptySelectionOrUnknownSearchGetsNoOrders()
    {
        // An empty selection binds an empty array, which matches no order.
        Assert.Empty(TerritoryIds(GetOrders(Selection(), ConnectionString)));
        // -1 matches no saved search.
        Assert.Empty(TerritoryIds(GetOrdersByRecentSearch(-1, ConnectionString)));
    }

    private static TerritoryDS.TerritoryDataTable Selection(params int[] territoryIds)
    {
        var selection = new TerritoryDS.TerritoryDataTable();
        Array.ForEach(territoryIds, territoryId => selection.Rows.Add(territoryId));
        return selection;
    }

    private static string TerritoryIds(OrdersDS orders)
    {
        return string.Join(",", orders.Tables["Orders"].AsEnumerable().Select(row => row["TerritoryID"]));
    }
}
