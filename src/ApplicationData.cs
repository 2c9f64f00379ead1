/*
 * Typed DataSets: TerritoryDS builds its one Territory table, while OrdersDS and RecentSearchDS
 * stay empty until filled.
 */
using System.Data;

namespace ApplicationData;

public class TerritoryDS : DataSet
{
    public TerritoryDS()
    {
        Tables.Add(Territory);
    }

    public TerritoryDataTable Territory { get; } = new();

    public class TerritoryDataTable : DataTable
    {
        public TerritoryDataTable() : base("Territory")
        {
            Columns.Add("TerritoryID", typeof(int));
            // No type given, so the column holds strings.
            Columns.Add("TerritoryDescription");
        }
    }
}

public class OrdersDS : DataSet
{
}

public class RecentSearchDS : DataSet
{
}
