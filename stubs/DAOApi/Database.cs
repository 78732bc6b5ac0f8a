// Stand-in for NetOffice's DAOApi Database, the wrapper of an Access database opened over COM.
// NetOffice is not served here and the Access database engine can't run here; nothing calls a
// member of it, so it has none.
namespace NetOffice.DAOApi
{
	public class Database
	{
	}
}
