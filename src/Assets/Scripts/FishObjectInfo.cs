/// <summary>
/// 鱼属性 - fishobjinfo 表的一行
/// </summary>
public class FishObjectInfo
{
	/// <summary>
	/// Public fields with no constructor or initialisers, so any column that is left unset stays
	/// null for strings and 0 for ints.
	/// </summary>
	public string FishPrefab;
	public int fishInitIsNum;//水池里鱼的编号，0为不能放养
	public string WinFishName;
	public int WinDiamond;
	public int WinFishNum;
	public int WinLong;
	public string WinFishZhao_True;
	public int PiaoNum;
	public int FishSize;
	public int WinGlodMini;
	public int WinGlodMax;
	public int WinFishWeightMini;
	public int WinFishWeightMax;
}
