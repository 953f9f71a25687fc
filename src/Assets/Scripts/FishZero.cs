/// <summary>
/// 鱼体型 - fishzero 表的一行：按鱼的大小（0~10）决定收线的各项属性
/// </summary>
public class FishZero
{
	public float HongSpeed;
	public float HongSubSpeed;
	public float LvSpeed;
	public float LvSubSpeed;
	public float LvSpeedBaoji;
	public int Random_Baoji_MaxNum;
}
