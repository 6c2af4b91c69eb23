/// <summary>
/// An inventory entry: the item's name and, as inven sets it, its position in invList.
/// </summary>
public class invBase {
	public string invObjName;
	public int invObjNum;
}
