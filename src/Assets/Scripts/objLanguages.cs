/// <summary>
/// Holds one language entry: a numeric id, a name and a loading string.
/// </summary>
public class objLanguages {
	public objLanguages(int id, string name, string loading){
		_id = id;
		_name = name;
		_loading = loading;
	}
	public int _id { get; set; }
	public string _name { get; set; }
	public string _loading { get; set; }
}
