using System;
using ApplicationData;
using DAL;

namespace BusinessLayer
{
    /// <summary>
    /// Static facade with no state of its own: every method passes its arguments straight to
    /// DataAccess, so each caller must supply the connection string on every call.
    /// </summary>
    public static class BusinessServices
    {
        /// <summary>
        /// Returns the TerritoryDS object which contains a listing of ALL of the available Territories.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static TerritoryDS GetTerritories(string connectionString)
        {
            return DataAccess.GetTerritories(connectionString);
        }
        
        /// <summary>
        /// Returns the OrdersDS typed dataset which contains all of the Orders matching the specified Territories.  Submitted as a data table (Multiple Territory objects).
        /// </summary>
        /// <param name="selectedTerritories"></param>
        /// <returns></returns>
        public static ApplicationData.OrdersDS GetOrders(TerritoryDS.TerritoryDataTable selectedTerritories, string connectionString)
        {
            // Note the argument order is swapped here: DataAccess takes the connection string
            // first, unlike this method's signature.
            return DataAccess.GetOrdersWithTVP(connectionString, selectedTerritories);
        }

        /// <summary>
        /// Returns the OrdersDS typed dataset which contains all of the PO's matching the specified Territories.  Submitted as a Delimited String.
        /// </summary>
        /// <param name="selectedTerritories"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static ApplicationData.OrdersDS GetOrders(string selectedTerritories, string connectionString)
        {
            // Same order swap as the table overload; the delimited string is forwarded unparsed,
            // so the delimiter rules are whatever DataAccess expects.
            return DataAccess.GetOrdersWithDelimitedString(connectionString, selectedTerritories);
        }

        /// <summary>
        /// Records the Selected Territories into the TVP Search data tables as the Most Recent Selected Territories
        /// </summary>
        /// <param name="selectedTerritories"></param>
        /// <param name="searchCriteriaDescription"></param>
        /// <param name="connectionString"></param>
        public static void SaveTerritoryMRU(TerritoryDS.TerritoryDataTable selectedTerritories, string searchCriteriaDescription, string connectionString)
        {
            // The description is passed before the table, the reverse of this method's parameters.
            DataAccess.SaveTerritoryMRU(connectionString, searchCriteriaDescription, selectedTerritories);
        }

        /// <summary>
        /// Returns the Most Recently Selected Territory Searches
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static RecentSearchDS GetRecentTVPSearch(string connectionString)
        {
            return DataAccess.GetRecentTVPSearch(connectionString);
        }

        /// <summary>
        /// Returns the Most Recently Searched Territory Order listing.
        /// </summary>
        /// <param name="historyId"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static OrdersDS GetOrdersByRecentSearch(int historyId, string connectionString)
        {
            // Unlike the other calls, DataAccess takes historyId before the connection string
            // here, matching this method's own order.
            return DataAccess.GetOrdersByRecentSearch(historyId, connectionString);
        }
    }
}
