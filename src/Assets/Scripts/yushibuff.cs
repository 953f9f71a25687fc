/*
 * Runs a shop whose stock lives in twenty-one shopGoods slots. The slots are saved to PlayerPrefs
 * and shown through UI objects found by fixed names. BuyButtonClick checks the FishingGame balance
 * and records the chosen slot in buyNum; buyconfirm then credits that slot, charges the balance
 * and runs the save/load/redraw cycle. ToggleSelect turns the toggles' isOn states into each
 * slot's IsSelect and the values in shopbuff, and shopInit does the reverse, then sets initOver,
 * which ToggleSelect needs before it does anything. subGoods takes one unit from each selected
 * slot among 1–3 and 10–15, and either saves the result or reloads storage to undo it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The component is found in the scene and reaches all of its UI through GameObject.Find with fixed
/// names (ListToggleN, shopGoodcountTextN, ButtonListN, bj1, bmob_con). GameObject.Find returns
/// only active objects, so a renamed or inactive object makes the lookup return null and the
/// following GetComponent call throw.
/// </summary>
public class yushibuff : MonoBehaviour
{
	//***********************
	//鱼市变量，读取变量
	public bool initOver;

	//***********************

	public bmob_con bmob_convar;
	/// <summary>
	/// Holds the selection results computed by this class. ToggleSelect, BuffFuZhiForbl, the
	/// private BuffFuZhi helpers and, for YuerBuff, shopLoadAll write to it. Each float is set to a
	/// fixed constant rather than accumulated.
	/// </summary>
	public shopBuffStruct shopbuff;

	/// <summary>
	/// Slots are addressed by number everywhere: PlayerPrefs keys shopGoodsN_*, toggles ListToggleN
	/// and the codes in BuyButtonClick and buyconfirm. Slots 1–3 feed YuerBuff, slots 4–9 and 16–21
	/// feed GanBuff, and slots 10–15 feed the coke_* values. No method loops over the slots, so
	/// adding one means editing every method by hand.
	/// </summary>
	public shopGoods shopGoods1;
	public shopGoods shopGoods2;
	public shopGoods shopGoods3;
	public shopGoods shopGoods4;
	public shopGoods shopGoods5;
	public shopGoods shopGoods6;
	public shopGoods shopGoods7;
	public shopGoods shopGoods8;
	public shopGoods shopGoods9;
	public shopGoods shopGoods10;
	public shopGoods shopGoods11;
	public shopGoods shopGoods12;
	public shopGoods shopGoods13;
	public shopGoods shopGoods14;
	public shopGoods shopGoods15;
	public shopGoods shopGoods16;
	public shopGoods shopGoods17;
	public shopGoods shopGoods18;
	public shopGoods shopGoods19;
	public shopGoods shopGoods20;
	public shopGoods shopGoods21;
	/// <summary>
	/// Assigned in Start from the object named bj1; if Start returns early it keeps whatever the
	/// Inspector set. BuyButtonClick, buyconfirm and open_ok_dhk_shop all dereference it.
	/// </summary>
	public FishingGame blvar;

	/// <summary>
	/// Slot number chosen in BuyButtonClick and read by buyconfirm, where 0 means there is nothing
	/// to buy. buyconfirm does not reset it, so it keeps the last chosen slot.
	/// </summary>
	public int buyNum;


	/// <summary>
	/// GanToggle1–12 map in order onto slots 4–9 and then 16–21, so GanToggle7 is slot 16.
	/// yuer_odds1–3 map onto slots 1–3 and coke1–6 onto slots 10–15.
	/// </summary>
	public struct shopBuffStruct{
		//这是渔竿的加成
		public bool GanToggle1;
		public bool GanToggle2;
		public bool GanToggle3;
		public bool GanToggle4;
		public bool GanToggle5;
		public bool GanToggle6;
		public bool GanToggle7;
		public bool GanToggle8;
		public bool GanToggle9;
		public bool GanToggle10;
		public bool GanToggle11;
		public bool GanToggle12;
		//鱼饵
		public bool yuer_odds1;
		public bool yuer_odds2;
		public bool yuer_odds3;
		//汽水
		public bool coke1;//经验汽水
		public bool coke2;//金币汽水
		public bool coke3;//稀有度汽水
		public bool coke4;//爆击汽水
		public bool coke5;//大鱼汽水
		public bool coke6;//力量汽水
		//
		public float YuerBuff;
		/// <summary>
		/// No assignment in this class sets it to 0. When none of slots 4–9 or 16–21 is selected,
		/// ToggleSelect and BuffFuZhiForbl leave it at its previous value.
		/// </summary>
		public float GanBuff;
		/// <summary>
		/// ToggleSelect sets each coke_* to a fixed bonus when its toggle is on and to 0 when it is
		/// off, so 0 means that slot is inactive there.
		/// </summary>
		public float coke_exp;
		public float coke_gold;
		public float coke_lvspeed;
		public float coke_baoji;
		public float coke_xiyou;
		public float coke_dayuodds;


	}


	/// <summary>
	/// Value type: the shopGoodsN fields are changed in place (shopGoods1.Count += 20 updates the
	/// field itself), but copying one into a local would change only the copy. shopSaveAll stores
	/// all four members as PlayerPrefs ints.
	/// </summary>
	public struct shopGoods{
		public int Count;//数量
		/// <summary>
		/// Money and MoneyBuyCount are only saved and loaded in this class; no method here changes
		/// them.
		/// </summary>
		public int Money;//收费金额
		public int MoneyBuyCount;//收费购买次数
		/// <summary>
		/// Every test in this class compares against 1, so any stored value other than 1 counts as
		/// not selected.
		/// </summary>
		public int IsSelect;//是否选择购买，存1为true，因为不给bool

	}



	/// <summary>
	/// The steps run in a fixed order: return if the shop's yuer_jiacheng_text is absent, load
	/// stored slots, draw the UI (which sets initOver), and only then run ToggleSelect, which
	/// returns at once while initOver is false.
	/// </summary>
	void Start(){
		if(GameObject.Find ("yuer_jiacheng_text")==null){//不是挂在prefab上创建的，就停止
			Debug.Log("yuer_jiacheng_tex找不到，说明不是prefab创建的，到这就行了");
			return;
		}
		// bj1 must exist and carry FishingGame; otherwise GetComponent is called on null and
		// throws, and the calls below never run.
		blvar=GameObject.Find ("bj1").GetComponent<FishingGame> ();
		shopGoods1.Count=30;
		Debug.Log ("blvar金币获取--------------------------------："+blvar.var_tili_int);

		// shopLoadAll fills the slots, shopInit checks the matching toggles and sets initOver, and
		// ToggleSelect then reads those toggles back into shopbuff and saves. Swapping the last
		// two would make ToggleSelect return early.
		shopLoadAll ();
		shopInit ();
		ToggleSelect ();



	}//end start

	//*************************************************************
	public void BuffFuZhiForbl(){
		// Recomputes shopbuff from the stored IsSelect keys alone, without touching Count or any
		// UI. Missing keys read as 0 (the PlayerPrefs.GetInt default), so on a fresh install
		// nothing is selected and shopbuff keeps its current values.
		Debug.Log ("进入BuffFuZhiForbl");
		shopGoods1.IsSelect = PlayerPrefs.GetInt ("shopGoods1_IsSelect");
		shopGoods2.IsSelect = PlayerPrefs.GetInt ("shopGoods2_IsSelect");
		shopGoods3.IsSelect = PlayerPrefs.GetInt ("shopGoods3_IsSelect");
		shopGoods4.IsSelect = PlayerPrefs.GetInt ("shopGoods4_IsSelect");
		shopGoods5.IsSelect = PlayerPrefs.GetInt ("shopGoods5_IsSelect");
		shopGoods6.IsSelect = PlayerPrefs.GetInt ("shopGoods6_IsSelect");
		shopGoods7.IsSelect = PlayerPrefs.GetInt ("shopGoods7_IsSelect");
		shopGoods8.IsSelect = PlayerPrefs.GetInt ("shopGoods8_IsSelect");
		shopGoods9.IsSelect = PlayerPrefs.GetInt ("shopGoods9_IsSelect");
		shopGoods10.IsSelect = PlayerPrefs.GetInt ("shopGoods10_IsSelect");
		shopGoods11.IsSelect = PlayerPrefs.GetInt ("shopGoods11_IsSelect");
		shopGoods12.IsSelect = PlayerPrefs.GetInt ("shopGoods12_IsSelect");
		shopGoods13.IsSelect = PlayerPrefs.GetInt ("shopGoods13_IsSelect");
		shopGoods14.IsSelect = PlayerPrefs.GetInt ("shopGoods14_IsSelect");
		shopGoods15.IsSelect = PlayerPrefs.GetInt ("shopGoods15_IsSelect");
		shopGoods16.IsSelect = PlayerPrefs.GetInt ("shopGoods16_IsSelect");
		shopGoods17.IsSelect = PlayerPrefs.GetInt ("shopGoods17_IsSelect");
		shopGoods18.IsSelect = PlayerPrefs.GetInt ("shopGoods18_IsSelect");
		shopGoods19.IsSelect = PlayerPrefs.GetInt ("shopGoods19_IsSelect");
		shopGoods20.IsSelect = PlayerPrefs.GetInt ("shopGoods20_IsSelect");
		shopGoods21.IsSelect = PlayerPrefs.GetInt ("shopGoods21_IsSelect");



		// Tests run in slot order and later matches overwrite earlier ones: with slots 2 and 3
		// both stored as 1, YuerBuff ends at 0.1. YuerBuff is not reset when none of the three is
		// selected.
		if(shopGoods1.IsSelect==1){
			shopbuff.YuerBuff= 0f;
		}

		if(shopGoods2.IsSelect==1){
			shopbuff.YuerBuff = 0.05f;
		}

		if(shopGoods3.IsSelect==1){
			shopbuff.YuerBuff = 0.1f;//鱼饵加成0.1
		}




		//***********************************
		//渔竿
		if(shopGoods4.IsSelect==1){
			shopbuff.GanBuff = 1.1f;//渔竿加成
		}

		if(shopGoods5.IsSelect==1){
			shopbuff.GanBuff = 1.5f;//渔竿加成
		}

		if(shopGoods6.IsSelect==1){
			shopbuff.GanBuff = 2f;//渔竿加成
		}

		if(shopGoods7.IsSelect==1){
			shopbuff.GanBuff = 2.5f;//渔竿加成
		}

		if(shopGoods8.IsSelect==1){
			shopbuff.GanBuff = 3f;//渔竿加成
		}

		if(shopGoods9.IsSelect==1){
			shopbuff.GanBuff = 3.5f;//渔竿加成
		}

		// Slots 16–21 are tested after slot 9, so the sequence continues from 4 to 5.5 in steps of
		// 0.3. A selected slot later in this list overrides any earlier one; for example, slots 6
		// and 18 both stored selected give 4.6.
		if(shopGoods16.IsSelect==1){
			shopbuff.GanBuff = 4f;//渔竿加成
		}

		if(shopGoods17.IsSelect==1){
			shopbuff.GanBuff = 4.3f;//渔竿加成
		}

		if(shopGoods18.IsSelect==1){
			shopbuff.GanBuff = 4.6f;//渔竿加成
		}

		if(shopGoods19.IsSelect==1){
			shopbuff.GanBuff = 4.9f;//渔竿加成
		}

		if(shopGoods20.IsSelect==1){
			shopbuff.GanBuff = 5.2f;//渔竿加成
		}

		if(shopGoods21.IsSelect==1){
			shopbuff.GanBuff = 5.5f;//渔竿加成
		}





		//汽水加成
		if (shopGoods10.IsSelect == 1) {
			// Each of slots 10–15 sets its coke_* value only when its key is 1. An unselected slot
			// leaves its field as it was, so several slots can be active together.
			shopbuff.coke_exp = 1.3f;
		}
		if (shopGoods11.IsSelect == 1) {

			shopbuff.coke_gold = 1.3f;
		}
		if (shopGoods12.IsSelect == 1) {

			shopbuff.coke_xiyou = 0.02f;
		}
		if (shopGoods13.IsSelect == 1) {
			shopbuff.coke_baoji =2f;
		}
		if (shopGoods14.IsSelect == 1) {
			shopbuff.coke_dayuodds = 0.05f;
		}
		if (shopGoods15.IsSelect == 1) {
			shopbuff.coke_lvspeed =1.3f;
		}


	}//end buffzhengji


	//**************************************************

	public void ToggleSelect(){
		// Copies every ListToggleN's isOn into the slot's IsSelect and flags, sets the matching
		// shopbuff value, then saves and redraws. It is gated on initOver: until shopInit has
		// checked the toggles from the stored IsSelect values, isOn does not reflect storage, and
		// the shopSaveAll below would write it over the saved selections.
		Debug.Log ("进入ToggleSelect子程序");
		if (initOver == false) {
			Debug.Log ("没初始化完，拦截");
			return;
		}
		Debug.Log ("进入ToggleSelect");
		// Slots 1–3 are handled in that order, so if several toggles are on, YuerBuff ends at the
		// highest one's value. When all three are off YuerBuff is left alone here, and the
		// shopLoadAll below then sets it to 0 because slots 2 and 3 were saved as 0.
		Toggle toggle = GameObject.Find ("ListToggle1").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods1.IsSelect = 1;
			Debug.Log ("1饵被选择");
			shopbuff.yuer_odds1 = true;
			shopbuff.YuerBuff = 0f;//鱼饵加成0



		}else{
			shopGoods1.IsSelect = 0;
			shopbuff.yuer_odds1 = false;

		}


		toggle = GameObject.Find ("ListToggle2").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods2.IsSelect = 1;
			Debug.Log ("2被选择");
			shopbuff.yuer_odds2 = true;
			shopbuff.YuerBuff = 0.05f;



		}else{
			shopGoods2.IsSelect = 0;
			shopbuff.yuer_odds2 = false;

		}


		toggle = GameObject.Find ("ListToggle3").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods3.IsSelect = 1;
			Debug.Log ("3被选择");
			shopbuff.yuer_odds3 = true;
			shopbuff.YuerBuff = 0.1f;

		}else{
			shopGoods3.IsSelect = 0;
			shopbuff.yuer_odds3 = false;

		}










		//*******************************

		toggle = GameObject.Find ("ListToggle4").GetComponent<Toggle> ();
		// Slot 4 maps to GanToggle1 and 1.1. The mapping continues one for one through slot 9
		// (GanToggle6) and then slots 16–21 (GanToggle7–12). Turning a toggle off clears its flag
		// and IsSelect but leaves GanBuff at its previous value.
		if(toggle.isOn ){
			shopGoods4.IsSelect = 1;
			Debug.Log ("4被选择");
			shopbuff.GanToggle1 = true;
			shopbuff.GanBuff = 1.1f;


		}else{
			shopGoods4.IsSelect = 0;

			shopbuff.GanToggle1 = false;
		}
		toggle = GameObject.Find ("ListToggle5").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods5.IsSelect = 1;
			Debug.Log ("5被选择");
			shopbuff.GanToggle2 = true;
			shopbuff.GanBuff = 1.5f;


		}else{
			shopGoods5.IsSelect = 0;
			shopbuff.GanToggle2 = false;
		}
		toggle = GameObject.Find ("ListToggle6").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods6.IsSelect = 1;
			Debug.Log ("6被选择");
			shopbuff.GanToggle3 = true;
			shopbuff.GanBuff = 2f;


		}else{
			shopGoods6.IsSelect = 0;
			shopbuff.GanToggle3 = false;
		}
		toggle = GameObject.Find ("ListToggle7").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods7.IsSelect = 1;
			Debug.Log ("7被选择");
			shopbuff.GanToggle4 = true;
			shopbuff.GanBuff = 2.5f;


		}else{
			shopGoods7.IsSelect = 0;
			shopbuff.GanToggle4 = false;
		}
		toggle = GameObject.Find ("ListToggle8").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods8.IsSelect = 1;
			Debug.Log ("8被选择");
			shopbuff.GanToggle5 = true;
			shopbuff.GanBuff = 3f;


		}else{
			shopGoods8.IsSelect = 0;
			shopbuff.GanToggle5 = false;
		}
		toggle = GameObject.Find ("ListToggle9").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods9.IsSelect = 1;
			Debug.Log ("9被选择");
			shopbuff.GanToggle6 = true;
			shopbuff.GanBuff = 3.5f;


		}else{
			shopGoods9.IsSelect = 0;
			shopbuff.GanToggle6 = false;
		}
		toggle = GameObject.Find ("ListToggle16").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods16.IsSelect = 1;
			Debug.Log ("16被选择");
			shopbuff.GanToggle7 = true;
			shopbuff.GanBuff = 4f;


		}else{
			shopGoods16.IsSelect = 0;
			shopbuff.GanToggle7 = false;
		}
		toggle = GameObject.Find ("ListToggle17").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods17.IsSelect = 1;
			Debug.Log ("17被选择");
			shopbuff.GanToggle8 = true;
			shopbuff.GanBuff = 4.3f;


		}else{
			shopGoods17.IsSelect = 0;
			shopbuff.GanToggle8 = false;
		}
		toggle = GameObject.Find ("ListToggle18").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods18.IsSelect = 1;
			Debug.Log ("18被选择");
			shopbuff.GanToggle9 = true;
			shopbuff.GanBuff = 4.6f;


		}else{
			shopGoods18.IsSelect = 0;
			shopbuff.GanToggle9 = false;
		}
		toggle = GameObject.Find ("ListToggle19").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods19.IsSelect = 1;
			Debug.Log ("19被选择");
			shopbuff.GanToggle10 = true;
			shopbuff.GanBuff = 4.9f;


		}else{
			shopGoods19.IsSelect = 0;
			shopbuff.GanToggle10 = false;
		}
		toggle = GameObject.Find ("ListToggle20").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods20.IsSelect = 1;
			Debug.Log ("20被选择");
			shopbuff.GanToggle11 = true;
			shopbuff.GanBuff = 5.2f;


		}else{
			shopGoods20.IsSelect = 0;
			shopbuff.GanToggle11 = false;
		}
		toggle = GameObject.Find ("ListToggle21").GetComponent<Toggle> ();
		if(toggle.isOn ){
			shopGoods21.IsSelect = 1;
			Debug.Log ("21被选择");
			shopbuff.GanToggle12 = true;
			shopbuff.GanBuff = 5.5f;


		}else{
			shopGoods21.IsSelect = 0;
			shopbuff.GanToggle12 = false;
		}



		//汽水
		toggle = GameObject.Find ("ListToggle10").GetComponent<Toggle> ();
		// For slots 10–15, on sets the cokeN flag, IsSelect and a fixed value (slot 10 gives
		// coke_exp 1.5). Off sets IsSelect and the value to 0 but does not touch the cokeN flag,
		// which this method only sets to true.
		if(toggle.isOn ){//经验汽水
			shopGoods10.IsSelect = 1;
			Debug.Log ("10被选择");
			shopbuff.coke1 = true;
			shopbuff.coke_exp =1.5f;//加成
		}else{
			shopGoods10.IsSelect = 0;
			shopbuff.coke_exp = 0f;
		}

		toggle = GameObject.Find ("ListToggle11").GetComponent<Toggle> ();
		if(toggle.isOn ){//金币汽水
			shopGoods11.IsSelect = 1;
			Debug.Log ("11被选择");
			shopbuff.coke2 = true;
			shopbuff.coke_gold = 1.5f;//加成

		}else{
			shopGoods11.IsSelect = 0;
			shopbuff.coke_gold = 0f;

		}
		toggle = GameObject.Find ("ListToggle12").GetComponent<Toggle> ();
		if(toggle.isOn ){//稀有汽水
			shopGoods12.IsSelect = 1;
			Debug.Log ("12被选择");
			shopbuff.coke3 = true;
			shopbuff.coke_xiyou = 0.01f;//加成
		}else{
			shopGoods12.IsSelect = 0;
			shopbuff.coke_xiyou = 0f;
		}


		toggle = GameObject.Find ("ListToggle13").GetComponent<Toggle> ();
		if(toggle.isOn ){//爆击汽水
			shopGoods13.IsSelect = 1;
			Debug.Log ("13被选择");
			shopbuff.coke4 = true;
			shopbuff.coke_baoji = 2f;//加成
		}else{
			shopGoods13.IsSelect = 0;
			shopbuff.coke_baoji = 0f;

		}



		toggle = GameObject.Find ("ListToggle14").GetComponent<Toggle> ();
		if(toggle.isOn ){//大鱼汽水
			shopGoods14.IsSelect = 1;
			Debug.Log ("14被选择");
			shopbuff.coke5 = true;
			shopbuff.coke_dayuodds = 0.05f;//加成
		}else{
			shopGoods14.IsSelect = 0;
			shopbuff.coke_dayuodds = 0f;

		}


		toggle = GameObject.Find ("ListToggle15").GetComponent<Toggle> ();
		if(toggle.isOn ){//力量汽水
			shopGoods15.IsSelect = 1;
			Debug.Log ("15被选择");
			shopbuff.coke6 = true;
			shopbuff.coke_lvspeed = 1.5f;//加成
		}else{
			shopGoods15.IsSelect = 0;
			shopbuff.coke_lvspeed = 0f;

		}







		// Saving first lets the following shopLoadAll read back exactly these IsSelect values and
		// recompute YuerBuff from slots 2 and 3; shopInit then redraws counts and interactable
		// states. Loading before saving would discard the selections just read from the toggles.
		shopSaveAll ();
		shopLoadAll ();//加载本地存储
		shopInit ();//到这调用shopinit初始化各种按钮和计数，是否选择



		// Requires an object named bmob_con carrying that component. UpdateGame is called only
		// after the local state has been saved.
		bmob_convar = GameObject.Find ("bmob_con").GetComponent<bmob_con> ();
		bmob_convar.UpdateGame ();
	}//end



	/// <summary>
	/// Shows a message-only dialog by passing the text to FishingGame.open_xxk_piao2, so blvar must
	/// be set.
	/// </summary>
	public void open_ok_dhk_shop(string content){
		blvar.open_xxk_piao2 (content);
	}


	/// <summary>
	/// First step of a purchase: checks the slot's price against the FishingGame balance and, if
	/// there is enough, stores num in buyNum and opens the confirm dialog. No currency is spent
	/// here. Each price must match what buyconfirm subtracts: slot 5 needs 7600 gold here and
	/// buyconfirm calls subGold(7600). A num with no branch, such as 0 or 22, does nothing and
	/// leaves buyNum unchanged.
	/// </summary>
	public void BuyButtonClick(int num){
		if(num == 1){
			// The test is >=, so exactly 1800 gold is enough, and the balance would be 0 after
			// buyconfirm.
			if(blvar.var_gold_int>=1800){
				buyNum = num;
				open_shopyesnodhk ("基础鱼饵×20");
			}else{
				open_ok_dhk_shop ("金币不足。");
			}
		}
		if(num == 2){
			if(blvar.var_gold_int>=3600){
				buyNum = num;
				open_shopyesnodhk ("中级鱼饵×20");
			}else{
				open_ok_dhk_shop ("金币不足。");
			}
		}
		if(num == 3){
			// Slots 3, 9, 17, 19, 21 and 10–15 are priced in var_diamond_int; the rest are priced
			// in var_gold_int.
			if(blvar.var_diamond_int>=3){
				buyNum = num;
				open_shopyesnodhk ("高级鱼饵×20");
			}else{
				open_ok_dhk_shop ("钻石不足。");
			}
		}
		// Slot 4 has no price and opens no dialog. A non-negative gold balance only sets buyNum to
		// 0, which buyconfirm answers with a message instead of a purchase.
		if(num == 4){
			if(blvar.var_gold_int>=0){
				buyNum = 0;
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 5){
			if(blvar.var_gold_int>=7600){
				buyNum = num;
				open_shopyesnodhk ("玻璃钢鱼竿×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 6){
			if(blvar.var_gold_int>=15200){
				buyNum = num;
				open_shopyesnodhk ("碳素鱼竿×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}

		if(num == 7){
			if(blvar.var_gold_int>=65500){
				buyNum = num;
				open_shopyesnodhk ("高碳鱼竿×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 8){
			if(blvar.var_gold_int>=118500){
				buyNum = num;
				open_shopyesnodhk ("纳米硼鱼竿×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 9){
			if(blvar.var_diamond_int>=89){
				buyNum = num;
				open_shopyesnodhk ("钛金鱼竿×1");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}

		if(num == 16){
			if(blvar.var_gold_int>=387000){
				buyNum = num;
				open_shopyesnodhk ("大物师×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 17){
			if(blvar.var_diamond_int>=198){
				buyNum = num;
				open_shopyesnodhk ("水乡鲤×1");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 18){
			if(blvar.var_gold_int>=1440000){
				buyNum = num;
				open_shopyesnodhk ("伽玛鲤×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 19){
			if(blvar.var_diamond_int>=480){
				buyNum = num;
				open_shopyesnodhk ("枯法师×1");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 20){
			if(blvar.var_gold_int>=2715000){
				buyNum = num;
				open_shopyesnodhk ("红虎•樱花×1");
			}else{
				open_ok_dhk_shop ("金币不足");
			}

		}
		if(num == 21){
			if(blvar.var_diamond_int>=905){
				buyNum = num;
				open_shopyesnodhk ("纪州和竿×1");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		// Slots 10–15 come after 21 in this chain. The order has no effect, since each branch
		// tests a different num.
		if(num == 10){
			if(blvar.var_diamond_int>=18){
				buyNum = num;
				open_shopyesnodhk ("经验汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 11){
			if(blvar.var_diamond_int>=10){
				buyNum = num;
				open_shopyesnodhk ("金币汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}
		}
		if(num == 12){
			if(blvar.var_diamond_int>=15){
				buyNum = num;
				open_shopyesnodhk ("稀有度汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 13){
			if(blvar.var_diamond_int>=18){
				buyNum = num;
				open_shopyesnodhk ("爆击汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 14){
			if(blvar.var_diamond_int>=9){
				buyNum = num;
				open_shopyesnodhk ("大鱼汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}
		if(num == 15){
			if(blvar.var_diamond_int>=9){
				buyNum = num;
				open_shopyesnodhk ("力量汽水×50");
			}else{
				open_ok_dhk_shop ("钻石不足");
			}

		}

	}

	/// <summary>
	/// The body is empty, so calling this has no effect.
	/// </summary>
	public void NowSelect(string n){//切换时
	}

	// Update is called once per frame
	void Update()
	{
	}


	/// <summary>
	/// Finds the dialog under the runtime name Canvas_shop(Clone), which Unity gives an
	/// instantiated copy of the prefab, so the shop must exist as such an instance. transform.Find
	/// reaches the shopyesnodhk child even while it is inactive, which GameObject.Find would not.
	/// </summary>
	public void open_shopyesnodhk(string content){//弹确定对话框
		GameObject shoppanel = GameObject.Find("Canvas_shop(Clone)");//prefab实例名为canvas_shop(clone)
		GameObject shopyesnodhkpanel = shoppanel.transform.Find ("shopyesnodhk").gameObject;
		shopyesnodhkpanel.SetActive (true);
		Text text=shopyesnodhkpanel.transform.Find("goodsTitle").GetComponent<Text>();
		text.text = content;
	}


	/// <summary>
	/// Second step of a purchase, run from the confirm dialog: credits the slot stored in buyNum,
	/// charges blvar, checks that slot's toggle and marks it selected. The only balance test for
	/// the slot is the one BuyButtonClick made when it set buyNum.
	/// </summary>
	public void buyconfirm(){
		if (buyNum == 0) {
			open_ok_dhk_shop ("无需再次购买，直接勾选使用");
			return;
		}
		// Slots 1–3 add 20 units, slots 5–9 and 16–21 add 1, and slots 10–15 add 50, matching the
		// quantities in BuyButtonClick's dialog labels.
		if(buyNum==1){
			shopGoods1.Count+=20;
			// Setting isOn matters because ToggleSelect, called at the end, reads the toggles
			// rather than IsSelect. Without it, the IsSelect = 1 below would be overwritten by the
			// toggle's old state.
			GameObject.Find ("ListToggle1").GetComponent<Toggle> ().isOn =true;
			shopGoods1.IsSelect = 1;
			blvar.subGold(1800);//花费

			Debug.Log("1被确定！");
		}
		if(buyNum==2){
			shopGoods2.Count+=20;
			shopGoods2.IsSelect = 1;
			blvar.subGold(3600);//花费
			GameObject.Find ("ListToggle2").GetComponent<Toggle> ().isOn =true;
			shopGoods2.IsSelect = 1;
			Debug.Log("2被确定！");
		}
		if(buyNum==3){
			shopGoods3.Count+=20;
			shopGoods3.IsSelect = 1;
			blvar.subDiamond (3);//花费
			GameObject.Find ("ListToggle3").GetComponent<Toggle> ().isOn =true;
			shopGoods3.IsSelect = 1;
			Debug.Log("3被确定！");
		}

		// BuyButtonClick stores 0, not 4, for slot 4, so this branch runs only if buyNum is set to
		// 4 some other way.
		if(buyNum==4){//木头渔竿，不用买
			Debug.Log("应该到不了这里，不应该能购买到！");
			shopGoods4.Count+=1;
			blvar.subDiamond (0);//花费
			Debug.Log("应该到不了这里，不应该能购买到！出错！");


		}




		if(buyNum==5){
			shopGoods5.Count+=1;
			blvar.subGold(7600);//花费
			shopGoods5.IsSelect = 1;
			GameObject.Find ("ListToggle5").GetComponent<Toggle> ().isOn =true;
			shopGoods5.IsSelect = 1;
			Debug.Log("5被确定！");
		}
		if(buyNum==6){
			shopGoods6.Count+=1;
			blvar.subGold(15200);//花费
			GameObject.Find ("ListToggle6").GetComponent<Toggle> ().isOn =true;
			shopGoods6.IsSelect = 1;
			Debug.Log("6被确定！");

		}
		if(buyNum==7){
			shopGoods7.Count+=1;
			blvar.subGold(65500);//花费
			GameObject.Find ("ListToggle7").GetComponent<Toggle> ().isOn =true;
			shopGoods7.IsSelect = 1;
			Debug.Log("7被确定！");

		}
		if(buyNum==8){
			shopGoods8.Count+=1;
			blvar.subGold(118500);//花费
			GameObject.Find ("ListToggle8").GetComponent<Toggle> ().isOn =true;
			shopGoods8.IsSelect = 1;
			Debug.Log("8被确定！");

		}
		if(buyNum==9){
			shopGoods9.Count+=1;
			blvar.subDiamond(89);//花费
			GameObject.Find ("ListToggle9").GetComponent<Toggle> ().isOn =true;
			shopGoods9.IsSelect = 1;
			Debug.Log("9被确定！");

		}

		if(buyNum==16){
			shopGoods16.Count+=1;
			blvar.subGold(387000);//花费
			GameObject.Find ("ListToggle16").GetComponent<Toggle> ().isOn =true;
			shopGoods16.IsSelect = 1;
			Debug.Log("16被确定！");
		}
		if(buyNum==17){
			shopGoods17.Count+=1;
			blvar.subDiamond(198);//花费
			GameObject.Find ("ListToggle17").GetComponent<Toggle> ().isOn =true;
			shopGoods17.IsSelect = 1;
			Debug.Log("17被确定！");

		}
		if(buyNum==18){
			shopGoods18.Count+=1;
			blvar.subGold(1440000);//花费
			GameObject.Find ("ListToggle18").GetComponent<Toggle> ().isOn =true;
			shopGoods18.IsSelect = 1;
			Debug.Log("18被确定！");

		}
		if(buyNum==19){
			shopGoods19.Count+=1;
			blvar.subDiamond(480);//花费
			GameObject.Find ("ListToggle19").GetComponent<Toggle> ().isOn =true;
			shopGoods19.IsSelect = 1;
			Debug.Log("19被确定！");

		}
		if(buyNum==20){
			shopGoods20.Count+=1;
			blvar.subGold(2715000);//花费
			GameObject.Find ("ListToggle20").GetComponent<Toggle> ().isOn =true;
			shopGoods20.IsSelect = 1;
			Debug.Log("20被确定！");

		}
		if(buyNum==21){
			shopGoods21.Count+=1;
			blvar.subDiamond(905);//花费
			GameObject.Find ("ListToggle21").GetComponent<Toggle> ().isOn =true;
			shopGoods21.IsSelect = 1;
			Debug.Log("21被确定！");

		}
		if(buyNum==10){
			shopGoods10.Count+=50;
			blvar.subDiamond(18);//花费
			GameObject.Find ("ListToggle10").GetComponent<Toggle> ().isOn =true;
			shopGoods10.IsSelect = 1;
			Debug.Log("10被确定！");

		}
		if(buyNum==11){
			shopGoods11.Count+=50;
			blvar.subDiamond(10);//花费
			GameObject.Find ("ListToggle11").GetComponent<Toggle> ().isOn =true;
			shopGoods11.IsSelect = 1;
			Debug.Log("11被确定！");

		}
		if(buyNum==12){
			shopGoods12.Count+=50;
			blvar.subDiamond(15);//花费
			GameObject.Find ("ListToggle12").GetComponent<Toggle> ().isOn =true;
			shopGoods12.IsSelect = 1;
			Debug.Log("12被确定！");

		}
		if(buyNum==13){
			shopGoods13.Count+=50;
			blvar.subDiamond(18);//花费
			GameObject.Find ("ListToggle13").GetComponent<Toggle> ().isOn =true;
			shopGoods13.IsSelect = 1;
			Debug.Log("13被确定！");

		}

		if(buyNum==14){
			shopGoods14.Count+=50;
			blvar.subDiamond(9);//花费
			GameObject.Find ("ListToggle14").GetComponent<Toggle> ().isOn =true;
			shopGoods14.IsSelect = 1;
			Debug.Log("14被确定！");

		}
		if(buyNum==15){
			shopGoods15.Count+=50;
			blvar.subDiamond(9);//花费
			GameObject.Find ("ListToggle15").GetComponent<Toggle> ().isOn =true;
			shopGoods15.IsSelect = 1;
			Debug.Log("15被确定！");

		}








		// ToggleSelect rebuilds IsSelect and shopbuff from the toggles and saves when initOver is
		// set. shopSaveAll persists the new Count even if ToggleSelect returned early.
		// blvar.SaveAll stores the spent currency, shopLoadAll and shopInit redraw, and
		// RefreshData and UpdateGame follow.
		ToggleSelect ();//关闭后才更新界面
		shopSaveAll ();
		blvar.SaveAll ();
		shopLoadAll ();//加载本地存储
		shopInit ();//到这调用shopinit初始化各种按钮和计数，是否选择


		blvar.RefreshData ();
		bmob_convar = GameObject.Find ("bmob_con").GetComponent<bmob_con> ();
		bmob_convar.UpdateGame ();
	}





	/// <summary>
	/// Pushes slot state into the UI (count labels, interactable flags and checked toggles), then
	/// sets initOver. It returns before touching anything when yuer_jiacheng_text is not found, so
	/// subGoods can reach it through subGoodsReturn while the shop is closed without throwing.
	/// </summary>
	public void shopInit(){//写了shoploadall不要再loadall，否则覆盖了ischeck
		Debug.Log("进入shopinit初始化子程！");
		if (GameObject.Find ("yuer_jiacheng_text") == null) {
			Debug.Log("指向null");
			return;//为了防止进入游戏界面时，生成各个脚本时，有些是先生成了update，然后才执行start的情况

		}
		Text yuer_jiacheng_text=GameObject.Find("yuer_jiacheng_text").GetComponent<Text>();
		yuer_jiacheng_text.text ="（勾选后自动使用，单选）";
		// Only slots 1–3 and 10–15 have count labels. The other slots are reflected only through
		// their toggle's interactable flag and their ButtonListN object.
		Text shopGoodcountText1=GameObject.Find("shopGoodcountText1").GetComponent<Text>();
		shopGoodcountText1.text =shopGoods1.Count.ToString();

		Text shopGoodcountText2=GameObject.Find("shopGoodcountText2").GetComponent<Text>();
		shopGoodcountText2.text =shopGoods2.Count.ToString();
		Text shopGoodcountText3=GameObject.Find("shopGoodcountText3").GetComponent<Text>();
		shopGoodcountText3.text =shopGoods3.Count.ToString();
		Text shopGoodcountText10=GameObject.Find("shopGoodcountText10").GetComponent<Text>();
		shopGoodcountText10.text =shopGoods10.Count.ToString();
		Text shopGoodcountText11=GameObject.Find("shopGoodcountText11").GetComponent<Text>();
		shopGoodcountText11.text =shopGoods11.Count.ToString();
		Text shopGoodcountText12=GameObject.Find("shopGoodcountText12").GetComponent<Text>();
		shopGoodcountText12.text =shopGoods12.Count.ToString();
		Text shopGoodcountText13=GameObject.Find("shopGoodcountText13").GetComponent<Text>();
		shopGoodcountText13.text =shopGoods13.Count.ToString();
		Text shopGoodcountText14=GameObject.Find("shopGoodcountText14").GetComponent<Text>();
		shopGoodcountText14.text = shopGoods14.Count.ToString();
		Text shopGoodcountText15=GameObject.Find("shopGoodcountText15").GetComponent<Text>();
		shopGoodcountText15.text =shopGoods15.Count.ToString();

		Toggle ListToggle1 = GameObject.Find ("ListToggle1").GetComponent<Toggle> ();
		Toggle ListToggle2 = GameObject.Find ("ListToggle2").GetComponent<Toggle> ();
		Toggle ListToggle3 = GameObject.Find ("ListToggle3").GetComponent<Toggle> ();
		Toggle ListToggle4 = GameObject.Find ("ListToggle4").GetComponent<Toggle> ();

		Toggle ListToggle5 = GameObject.Find ("ListToggle5").GetComponent<Toggle> ();
		Toggle ListToggle6 = GameObject.Find ("ListToggle6").GetComponent<Toggle> ();
		Toggle ListToggle7 = GameObject.Find ("ListToggle7").GetComponent<Toggle> ();
		Toggle ListToggle8 = GameObject.Find ("ListToggle8").GetComponent<Toggle> ();
		Toggle ListToggle9 = GameObject.Find ("ListToggle9").GetComponent<Toggle> ();
		Toggle ListToggle10 = GameObject.Find ("ListToggle10").GetComponent<Toggle> ();
		Toggle ListToggle11 = GameObject.Find ("ListToggle11").GetComponent<Toggle> ();
		Toggle ListToggle12 = GameObject.Find ("ListToggle12").GetComponent<Toggle> ();
		Toggle ListToggle13 = GameObject.Find ("ListToggle13").GetComponent<Toggle> ();
		Toggle ListToggle14 = GameObject.Find ("ListToggle14").GetComponent<Toggle> ();
		Toggle ListToggle15 = GameObject.Find ("ListToggle15").GetComponent<Toggle> ();
		Toggle ListToggle16 = GameObject.Find ("ListToggle16").GetComponent<Toggle> ();
		Toggle ListToggle17 = GameObject.Find ("ListToggle17").GetComponent<Toggle> ();
		Toggle ListToggle18 = GameObject.Find ("ListToggle18").GetComponent<Toggle> ();
		Toggle ListToggle19 = GameObject.Find ("ListToggle19").GetComponent<Toggle> ();
		Toggle ListToggle20 = GameObject.Find ("ListToggle20").GetComponent<Toggle> ();
		Toggle ListToggle21 = GameObject.Find ("ListToggle21").GetComponent<Toggle> ();
		//*****************
		shopGoods4 .Count= 1;//木头渔竿：

				// shopGoods4.Count is forced to 1 on each call just above, and slot 4's
				// interactable flag is not changed here. Below, a Count under 1 disables a toggle:
				// once slot 2 reaches Count 0, ListToggle2 becomes non-interactable, but its isOn
				// state is not cleared here.
				if (shopGoods1.Count < 1){
			ListToggle1.interactable = false;
				}else{
			ListToggle1.interactable = true;
				}

		if (shopGoods2.Count < 1){

			ListToggle2.interactable = false;

		}else{

			ListToggle2.interactable = true;

		}

		if (shopGoods3.Count < 1){

			ListToggle3.interactable = false;

		}else{

			ListToggle3.interactable = true;

		}


		// For slots 5–9 and 16–21, a Count under 1 also sets IsSelect to 0 in memory, and a Count
		// of 1 or more hides the slot's ButtonListN. GameObject.Find skips inactive objects, so
		// once the button is hidden it is not found again and the null check keeps the next call
		// from throwing.
		if(shopGoods5.Count<1){

			ListToggle5.interactable =false;
			shopGoods5.IsSelect=0;
		}else{

			ListToggle5.interactable =true;
			if(GameObject.Find("ButtonList5")!=null){
				GameObject t=GameObject.Find("ButtonList5");
				t.SetActive (false);
			}
		}
		if(shopGoods6.Count<1){

			ListToggle6.interactable =false;
			shopGoods6.IsSelect=0;
		}else{

			ListToggle6.interactable =true;
			if(GameObject.Find("ButtonList6")!=null){
				GameObject t=GameObject.Find("ButtonList6");
				t.SetActive (false);
			}
		}
		if(shopGoods7.Count<1){

			ListToggle7.interactable =false;
			shopGoods7.IsSelect=0;
		}else{

			ListToggle7.interactable =true;
			if(GameObject.Find("ButtonList7")!=null){
				GameObject t=GameObject.Find("ButtonList7");
				t.SetActive (false);
			}
		}
		if(shopGoods8.Count<1){

			ListToggle8.interactable =false;
			shopGoods8.IsSelect=0;
		}else{

			ListToggle8.interactable =true;
			if(GameObject.Find("ButtonList8")!=null){
				GameObject t=GameObject.Find("ButtonList8");
				t.SetActive (false);
			}
		}
		if(shopGoods9.Count<1){

			ListToggle9.interactable =false;
			shopGoods9.IsSelect=0;
		}else{

			ListToggle9.interactable =true;
			if(GameObject.Find("ButtonList9")!=null){
				GameObject t=GameObject.Find("ButtonList9");
				t.SetActive (false);
			}
		}


		if(shopGoods16.Count<1){

			ListToggle16.interactable =false;
			shopGoods16.IsSelect=0;
		}else{

			ListToggle16.interactable =true;
			if(GameObject.Find("ButtonList16")!=null){
				GameObject t=GameObject.Find("ButtonList16");
				t.SetActive (false);
			}
		}

		if(shopGoods17.Count<1){

			ListToggle17.interactable =false;
			shopGoods17.IsSelect=0;
		}else{

			ListToggle17.interactable =true;
			if(GameObject.Find("ButtonList17")!=null){
				GameObject t=GameObject.Find("ButtonList17");
				t.SetActive (false);
			}
		}
		if(shopGoods18.Count<1){

			ListToggle18.interactable =false;
			shopGoods18.IsSelect=0;
		}else{

			ListToggle18.interactable =true;
			if(GameObject.Find("ButtonList18")!=null){
				GameObject t=GameObject.Find("ButtonList18");
				t.SetActive (false);
			}
		}
		if(shopGoods19.Count<1){

			ListToggle19.interactable =false;
			shopGoods19.IsSelect=0;
		}else{

			ListToggle19.interactable =true;
			if(GameObject.Find("ButtonList19")!=null){
				GameObject t=GameObject.Find("ButtonList19");
				t.SetActive (false);
			}
		}
		if(shopGoods20.Count<1){

			ListToggle20.interactable =false;
			shopGoods20.IsSelect=0;
		}else{

			ListToggle20.interactable =true;
			if(GameObject.Find("ButtonList20")!=null){
				GameObject t=GameObject.Find("ButtonList20");
				t.SetActive (false);
			}
		}
		if(shopGoods21.Count<1){

			ListToggle21.interactable =false;
			shopGoods21.IsSelect=0;
		}else{

			ListToggle21.interactable =true;
			if(GameObject.Find("ButtonList21")!=null){
				GameObject t=GameObject.Find("ButtonList21");
				t.SetActive (false);
			}
		}

		// Slots 10–15 only change their interactable flag here; IsSelect is kept even at Count 0,
		// and subGoods reports the empty slot when it reaches it.
		if(shopGoods10.Count<1){

			ListToggle10.interactable =false;
		}else{

			ListToggle10.interactable =true;

		}
		if(shopGoods11.Count<1){

			ListToggle11.interactable =false;
		}else{

			ListToggle11.interactable =true;

		}
		if(shopGoods12.Count<1){

			ListToggle12.interactable =false;
		}else{

			ListToggle12.interactable =true;

		}

		if(shopGoods13.Count<1){

			ListToggle13.interactable =false;
		}else{

			ListToggle13.interactable =true;

		}
		if(shopGoods14.Count<1){

			ListToggle14.interactable =false;
		}else{

			ListToggle14.interactable =true;

		}
		if(shopGoods15.Count<1){

			ListToggle15.interactable =false;
		}else{

			ListToggle15.interactable =true;

		}

		//*************************************
		//判断IsSelect
		if(shopGoods1.IsSelect ==1 && shopGoods1.Count>0){
			// This pass only turns toggles on, when IsSelect is 1 and Count is above 0. It never
			// sets isOn to false, so a toggle that is already on stays on even when its slot is
			// not selected.
			ListToggle1.isOn = true;
			Debug.Log("初始化，shopgood1设为ture");
		}
		if(shopGoods2.IsSelect ==1 && shopGoods2.Count>0){
			ListToggle2.isOn = true;
			Debug.Log("初始化，shopgood2设为ture");
		}
		if(shopGoods3.IsSelect ==1 && shopGoods3.Count>0){
			ListToggle3.isOn = true;
			Debug.Log("初始化，shopgood3设为ture");
		}
		if(shopGoods4.IsSelect ==1 && shopGoods4.Count>0){
			ListToggle4.isOn = true;
			Debug.Log("初始化，shopGood4设为ture");
		}

		if(shopGoods5.IsSelect ==1 && shopGoods5.Count>0){
			ListToggle5.isOn = true;
			Debug.Log("初始化，shopGood5设为ture");
		}
		if(shopGoods6.IsSelect ==1 && shopGoods6.Count>0){
			ListToggle6.isOn = true;
			Debug.Log("初始化，shopGood6设为ture");
		}
		if(shopGoods7.IsSelect ==1 && shopGoods7.Count>0){
			ListToggle7.isOn = true;
			Debug.Log("初始化，shopGood7设为ture");
		}
		if(shopGoods8.IsSelect ==1 && shopGoods8.Count>0){
			ListToggle8.isOn = true;
			Debug.Log("初始化，shopGood8设为ture");
		}
		if(shopGoods9.IsSelect ==1 && shopGoods9.Count>0){
			ListToggle9.isOn = true;
			Debug.Log("初始化，shopGood9设为ture");
		}else{
			Debug.Log("9不能选，原类？"+shopGoods9.IsSelect);
		}
		if(shopGoods10.IsSelect ==1 && shopGoods10.Count>0){
			ListToggle10.isOn = true;
			Debug.Log("初始化，shopGood10设为ture");
		}
		if(shopGoods11.IsSelect ==1 && shopGoods11.Count>0){
			ListToggle11.isOn = true;
			Debug.Log("初始化，shopGood11设为ture");
		}
		if(shopGoods12.IsSelect ==1 && shopGoods12.Count>0){
			ListToggle12.isOn = true;
			Debug.Log("初始化，shopGood12设为ture");
		}

		if(shopGoods13.IsSelect ==1 && shopGoods13.Count>0){
			ListToggle13.isOn = true;
			Debug.Log("初始化，shopGood13设为ture");
		}

		if(shopGoods14.IsSelect ==1 && shopGoods14.Count>0){
			ListToggle14.isOn = true;
			Debug.Log("初始化，shopGood14设为ture");
		}
		if(shopGoods15.IsSelect ==1 && shopGoods15.Count>0){
			ListToggle15.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}


		if(shopGoods16.IsSelect ==1 && shopGoods16.Count>0){
			ListToggle16.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}

		if(shopGoods17.IsSelect ==1 && shopGoods17.Count>0){
			ListToggle17.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}
		if(shopGoods18.IsSelect ==1 && shopGoods18.Count>0){
			ListToggle18.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}
		if(shopGoods19.IsSelect ==1 && shopGoods19.Count>0){
			ListToggle19.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}
		if(shopGoods20.IsSelect ==1 && shopGoods20.Count>0){
			ListToggle20.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}
		if(shopGoods21.IsSelect ==1 && shopGoods21.Count>0){
			ListToggle21.isOn = true;
			Debug.Log("初始化，shopGood15设为ture");
		}









		Debug.Log("初始化后，1选择@"+shopGoods1.IsSelect);


		initOver=true;//初始化结束，点选才开始起作用

	}//end






	/// <summary>
	/// Writes all four members of every slot to PlayerPrefs. Count and IsSelect keys use an
	/// underscore (shopGoods5_Count), while Money and MoneyBuyCount keys use a dot
	/// (shopGoods5.Money). shopLoadAll and the BuffFuZhi methods read these same strings, so a key
	/// changed here must change there too.
	/// </summary>
	public void shopSaveAll(){//储存各种按钮的状态
		Debug.Log("进入yushibuff存储子程序:shopGoods6.Count@"+shopGoods6.Count);
		PlayerPrefs.SetInt ("shopGoods1_Count",shopGoods1.Count);
		PlayerPrefs.SetInt ("shopGoods1_IsSelect",shopGoods1.IsSelect);
		PlayerPrefs.SetInt ("shopGoods1.Money",shopGoods1.Money);
		PlayerPrefs.SetInt ("shopGoods1.MoneyBuyCount",shopGoods1.MoneyBuyCount);

		PlayerPrefs.SetInt ("shopGoods2_Count",shopGoods2.Count);
		PlayerPrefs.SetInt ("shopGoods2_IsSelect",shopGoods2.IsSelect);

		PlayerPrefs.SetInt ("shopGoods2.Money",shopGoods2.Money);
		PlayerPrefs.SetInt ("shopGoods2.MoneyBuyCount",shopGoods2.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods3_Count",shopGoods3.Count);
		PlayerPrefs.SetInt ("shopGoods3_IsSelect",shopGoods3.IsSelect);
		PlayerPrefs.SetInt ("shopGoods3.Money",shopGoods3.Money);
		PlayerPrefs.SetInt ("shopGoods3.MoneyBuyCount",shopGoods3.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods4_Count",shopGoods4.Count);
		PlayerPrefs.SetInt ("shopGoods4_IsSelect",shopGoods4.IsSelect);
		PlayerPrefs.SetInt ("shopGoods4.Money",shopGoods4.Money);
		PlayerPrefs.SetInt ("shopGoods4.MoneyBuyCount",shopGoods4.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods5_Count",shopGoods5.Count);
		Debug.Log("进入yushibuff存储子程序2:shopGoods5.Count下面@"+shopGoods5.Count);
		PlayerPrefs.SetInt ("shopGoods5_IsSelect",shopGoods5.IsSelect);
		PlayerPrefs.SetInt ("shopGoods5.Money",shopGoods5.Money);
		PlayerPrefs.SetInt ("shopGoods5.MoneyBuyCount",shopGoods5.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods6_Count",shopGoods6.Count);
		PlayerPrefs.SetInt ("shopGoods6_IsSelect",shopGoods6.IsSelect);
		PlayerPrefs.SetInt ("shopGoods6.Money",shopGoods6.Money);
		PlayerPrefs.SetInt ("shopGoods6.MoneyBuyCount",shopGoods6.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods7_Count",shopGoods7.Count);
		PlayerPrefs.SetInt ("shopGoods7_IsSelect",shopGoods7.IsSelect);
		PlayerPrefs.SetInt ("shopGoods7.Money",shopGoods7.Money);
		PlayerPrefs.SetInt ("shopGoods7.MoneyBuyCount",shopGoods7.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods8_Count",shopGoods8.Count);
		PlayerPrefs.SetInt ("shopGoods8_IsSelect",shopGoods8.IsSelect);
		PlayerPrefs.SetInt ("shopGoods8.Money",shopGoods8.Money);
		PlayerPrefs.SetInt ("shopGoods8.MoneyBuyCount",shopGoods8.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods9_Count",shopGoods9.Count);
		PlayerPrefs.SetInt ("shopGoods9_IsSelect",shopGoods9.IsSelect);
		PlayerPrefs.SetInt ("shopGoods9.Money",shopGoods9.Money);
		PlayerPrefs.SetInt ("shopGoods9.MoneyBuyCount",shopGoods9.MoneyBuyCount);

		PlayerPrefs.SetInt ("shopGoods10_Count",shopGoods10.Count);
		PlayerPrefs.SetInt ("shopGoods10_IsSelect",shopGoods10.IsSelect);
		PlayerPrefs.SetInt ("shopGoods10.Money",shopGoods10.Money);
		PlayerPrefs.SetInt ("shopGoods10.MoneyBuyCount",shopGoods10.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods11_Count",shopGoods11.Count);
		PlayerPrefs.SetInt ("shopGoods11_IsSelect",shopGoods11.IsSelect);
		PlayerPrefs.SetInt ("shopGoods11.Money",shopGoods11.Money);
		PlayerPrefs.SetInt ("shopGoods11.MoneyBuyCount",shopGoods11.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods12_Count",shopGoods12.Count);
		PlayerPrefs.SetInt ("shopGoods12_IsSelect",shopGoods12.IsSelect);
		PlayerPrefs.SetInt ("shopGoods12.Money",shopGoods12.Money);
		PlayerPrefs.SetInt ("shopGoods12.MoneyBuyCount",shopGoods12.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods13_Count",shopGoods13.Count);
		PlayerPrefs.SetInt ("shopGoods13_IsSelect",shopGoods13.IsSelect);
		PlayerPrefs.SetInt ("shopGoods13.Money",shopGoods13.Money);
		PlayerPrefs.SetInt ("shopGoods13.MoneyBuyCount",shopGoods13.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods14_Count",shopGoods14.Count);
		PlayerPrefs.SetInt ("shopGoods14_IsSelect",shopGoods14.IsSelect);
		PlayerPrefs.SetInt ("shopGoods14.Money",shopGoods14.Money);
		PlayerPrefs.SetInt ("shopGoods14.MoneyBuyCount",shopGoods14.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods15_Count",shopGoods15.Count);
		PlayerPrefs.SetInt ("shopGoods15_IsSelect",shopGoods15.IsSelect);
		PlayerPrefs.SetInt ("shopGoods15.Money",shopGoods15.Money);
		PlayerPrefs.SetInt ("shopGoods15.MoneyBuyCount",shopGoods15.MoneyBuyCount);


		PlayerPrefs.SetInt ("shopGoods16_Count",shopGoods16.Count);
		PlayerPrefs.SetInt ("shopGoods16_IsSelect",shopGoods16.IsSelect);
		PlayerPrefs.SetInt ("shopGoods16.Money",shopGoods16.Money);
		PlayerPrefs.SetInt ("shopGoods16.MoneyBuyCount",shopGoods16.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods17_Count",shopGoods17.Count);
		PlayerPrefs.SetInt ("shopGoods17_IsSelect",shopGoods17.IsSelect);
		PlayerPrefs.SetInt ("shopGoods17.Money",shopGoods17.Money);
		PlayerPrefs.SetInt ("shopGoods17.MoneyBuyCount",shopGoods17.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods18_Count",shopGoods18.Count);
		PlayerPrefs.SetInt ("shopGoods18_IsSelect",shopGoods18.IsSelect);
		PlayerPrefs.SetInt ("shopGoods18.Money",shopGoods18.Money);
		PlayerPrefs.SetInt ("shopGoods18.MoneyBuyCount",shopGoods18.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods19_Count",shopGoods19.Count);
		PlayerPrefs.SetInt ("shopGoods19_IsSelect",shopGoods19.IsSelect);
		PlayerPrefs.SetInt ("shopGoods19.Money",shopGoods19.Money);
		PlayerPrefs.SetInt ("shopGoods19.MoneyBuyCount",shopGoods19.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods20_Count",shopGoods20.Count);
		PlayerPrefs.SetInt ("shopGoods20_IsSelect",shopGoods20.IsSelect);
		PlayerPrefs.SetInt ("shopGoods20.Money",shopGoods20.Money);
		PlayerPrefs.SetInt ("shopGoods20.MoneyBuyCount",shopGoods20.MoneyBuyCount);
		PlayerPrefs.SetInt ("shopGoods21_Count",shopGoods21.Count);
		PlayerPrefs.SetInt ("shopGoods21_IsSelect",shopGoods21.IsSelect);
		PlayerPrefs.SetInt ("shopGoods21.Money",shopGoods21.Money);
		PlayerPrefs.SetInt ("shopGoods21.MoneyBuyCount",shopGoods21.MoneyBuyCount);
		// Flushes the values to disk now rather than when the application quits.
		PlayerPrefs.Save ();
	}


	/// <summary>
	/// Replaces every slot field with its stored value, discarding any in-memory change not yet
	/// saved; subGoods relies on this to undo its decrements. Missing keys read as 0, so on first
	/// run every Count and IsSelect is 0, including slot 1's.
	/// </summary>
	public void shopLoadAll(){
		Debug.Log("进入yushibuff,load子程序："+"PlayerPrefs.GetIntshopGoods1.Count@"+PlayerPrefs.GetInt ("shopGoods1_Count")+"1是否选择"+PlayerPrefs.GetInt ("shopGoods1_IsSelect"));
		shopGoods1.Count =PlayerPrefs.GetInt ("shopGoods1_Count");
		shopGoods1.IsSelect =PlayerPrefs.GetInt ("shopGoods1_IsSelect");
		shopGoods1.Money =PlayerPrefs.GetInt ("shopGoods1.Money");
		shopGoods1.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods1.MoneyBuyCount");

		shopGoods2.Count = PlayerPrefs.GetInt ("shopGoods2_Count");
		shopGoods2.IsSelect = PlayerPrefs.GetInt ("shopGoods2_IsSelect");
		shopGoods2.Money = PlayerPrefs.GetInt ("shopGoods2.Money");
		shopGoods2.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods2.MoneyBuyCount");
		shopGoods3.Count = PlayerPrefs.GetInt ("shopGoods3_Count");
		shopGoods3.IsSelect = PlayerPrefs.GetInt ("shopGoods3_IsSelect");
		shopGoods3.Money = PlayerPrefs.GetInt ("shopGoods3.Money");
		shopGoods3.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods3.MoneyBuyCount");
		shopGoods4.Count = PlayerPrefs.GetInt ("shopGoods4_Count");
		shopGoods4.IsSelect = PlayerPrefs.GetInt ("shopGoods4_IsSelect");
		shopGoods4.Money = PlayerPrefs.GetInt ("shopGoods4.Money");
		shopGoods4.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods4.MoneyBuyCount");
		shopGoods5.Count = PlayerPrefs.GetInt ("shopGoods5_Count");
		shopGoods5.IsSelect = PlayerPrefs.GetInt ("shopGoods5_IsSelect");
		shopGoods5.Money = PlayerPrefs.GetInt ("shopGoods5.Money");
		shopGoods5.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods5.MoneyBuyCount");
		shopGoods6.Count = PlayerPrefs.GetInt ("shopGoods6_Count");
		shopGoods6.IsSelect = PlayerPrefs.GetInt ("shopGoods6_IsSelect");
		shopGoods6.Money = PlayerPrefs.GetInt ("shopGoods6.Money");
		shopGoods6.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods6.MoneyBuyCount");
		shopGoods7.Count = PlayerPrefs.GetInt ("shopGoods7_Count");
		shopGoods7.IsSelect = PlayerPrefs.GetInt ("shopGoods7_IsSelect");
		shopGoods7.Money = PlayerPrefs.GetInt ("shopGoods7.Money");
		shopGoods7.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods7.MoneyBuyCount");
		shopGoods8.Count = PlayerPrefs.GetInt ("shopGoods8_Count");
		shopGoods8.IsSelect = PlayerPrefs.GetInt ("shopGoods8_IsSelect");
		shopGoods8.Money = PlayerPrefs.GetInt ("shopGoods8.Money");
		shopGoods8.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods8.MoneyBuyCount");
		shopGoods9.Count = PlayerPrefs.GetInt ("shopGoods9_Count");
		shopGoods9.IsSelect = PlayerPrefs.GetInt ("shopGoods9_IsSelect");
		shopGoods9.Money = PlayerPrefs.GetInt ("shopGoods9.Money");
		shopGoods9.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods9.MoneyBuyCount");

		shopGoods10.Count = PlayerPrefs.GetInt ("shopGoods10_Count");
		shopGoods10.IsSelect = PlayerPrefs.GetInt ("shopGoods10_IsSelect");
		shopGoods10.Money = PlayerPrefs.GetInt ("shopGoods10.Money");
		shopGoods10.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods10.MoneyBuyCount");
		shopGoods11.Count = PlayerPrefs.GetInt ("shopGoods11_Count");
		shopGoods11.IsSelect = PlayerPrefs.GetInt ("shopGoods11_IsSelect");
		shopGoods11.Money = PlayerPrefs.GetInt ("shopGoods11.Money");
		shopGoods11.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods11.MoneyBuyCount");
		shopGoods12.Count = PlayerPrefs.GetInt ("shopGoods12_Count");
		shopGoods12.IsSelect = PlayerPrefs.GetInt ("shopGoods12_IsSelect");
		shopGoods12.Money = PlayerPrefs.GetInt ("shopGoods12.Money");
		shopGoods12.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods12.MoneyBuyCount");
		shopGoods13.Count = PlayerPrefs.GetInt ("shopGoods13_Count");
		shopGoods13.IsSelect = PlayerPrefs.GetInt ("shopGoods13_IsSelect");
		shopGoods13.Money = PlayerPrefs.GetInt ("shopGoods13.Money");
		shopGoods13.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods13.MoneyBuyCount");
		shopGoods14.Count = PlayerPrefs.GetInt ("shopGoods14_Count");
		shopGoods14.IsSelect = PlayerPrefs.GetInt ("shopGoods14_IsSelect");
		shopGoods14.Money = PlayerPrefs.GetInt ("shopGoods14.Money");
		shopGoods14.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods14.MoneyBuyCount");
		shopGoods15.Count = PlayerPrefs.GetInt ("shopGoods15_Count");
		shopGoods15.IsSelect = PlayerPrefs.GetInt ("shopGoods15_IsSelect");
		shopGoods15.Money = PlayerPrefs.GetInt ("shopGoods15.Money");
		shopGoods15.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods15.MoneyBuyCount");

		shopGoods16.Count = PlayerPrefs.GetInt ("shopGoods16_Count");
		shopGoods16.IsSelect = PlayerPrefs.GetInt ("shopGoods16_IsSelect");
		shopGoods16.Money = PlayerPrefs.GetInt ("shopGoods16.Money");
		shopGoods16.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods16.MoneyBuyCount");
		shopGoods17.Count = PlayerPrefs.GetInt ("shopGoods17_Count");
		shopGoods17.IsSelect = PlayerPrefs.GetInt ("shopGoods17_IsSelect");
		shopGoods17.Money = PlayerPrefs.GetInt ("shopGoods17.Money");
		shopGoods17.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods17.MoneyBuyCount");
		shopGoods18.Count = PlayerPrefs.GetInt ("shopGoods18_Count");
		shopGoods18.IsSelect = PlayerPrefs.GetInt ("shopGoods18_IsSelect");
		shopGoods18.Money = PlayerPrefs.GetInt ("shopGoods18.Money");
		shopGoods18.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods18.MoneyBuyCount");
		shopGoods19.Count = PlayerPrefs.GetInt ("shopGoods19_Count");
		shopGoods19.IsSelect = PlayerPrefs.GetInt ("shopGoods19_IsSelect");
		shopGoods19.Money = PlayerPrefs.GetInt ("shopGoods19.Money");
		shopGoods19.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods19.MoneyBuyCount");
		shopGoods20.Count = PlayerPrefs.GetInt ("shopGoods20_Count");
		shopGoods20.IsSelect = PlayerPrefs.GetInt ("shopGoods20_IsSelect");
		shopGoods20.Money = PlayerPrefs.GetInt ("shopGoods20.Money");
		shopGoods20.MoneyBuyCount = PlayerPrefs.GetInt ("shopGoods20.MoneyBuyCount");
		shopGoods21.Count = PlayerPrefs.GetInt ("shopGoods21_Count");
		shopGoods21.IsSelect = PlayerPrefs.GetInt ("shopGoods21_IsSelect");
		shopGoods21.Money = PlayerPrefs.GetInt ("shopGoods21.Money");
		shopGoods21.MoneyBuyCount =PlayerPrefs.GetInt ("shopGoods21.MoneyBuyCount");



		// YuerBuff comes from slots 2 and 3 only. Slot 3 selected gives 0.1 because it is assigned
		// after slot 2, slot 2 alone gives 0.05, and neither gives 0, so slot 1 alone yields 0. If
		// either key holds a value other than 0 or 1, none of the three tests may match and
		// YuerBuff keeps its old value.
		if(shopGoods2.IsSelect==1){
			shopbuff.YuerBuff = 0.05f;
		}
		if(shopGoods3.IsSelect==1){
			shopbuff.YuerBuff = 0.1f;
		}
		if(shopGoods2.IsSelect==0&&shopGoods3.IsSelect==0){
			shopbuff.YuerBuff = 0f;
		}

	}//end

	//*****************************


	private void BuffFuZhi(){
		// Rebuilds shopbuff straight from PlayerPrefs rather than from the in-memory slots, so it
		// reflects only what has been saved.
		BuffFuZhi_YuerBuff ();
		BuffFuZhi_GanBuff ();
		BuffFuZhi_coke ();
	}

	/// <summary>
	/// Each test returns at the first stored selection, so the lowest selected slot wins here;
	/// slots 2 and 3 both stored as 1 give 0.05. With none selected, YuerBuff is left unchanged.
	/// </summary>
	private void BuffFuZhi_YuerBuff(){
		if(PlayerPrefs.GetInt("shopGoods1_IsSelect")==1){
			shopbuff.YuerBuff= 0f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods2_IsSelect")==1){
			shopbuff.YuerBuff = 0.05f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods3_IsSelect")==1){
			shopbuff.YuerBuff = 1f;
			return;
		}

	}

	/// <summary>
	/// Applies the same first-match rule over slots 4–9 and then 16–21, each with its own fixed
	/// value. With slots 4 and 20 both stored selected, the result is 1.2 from slot 4. With none
	/// selected, GanBuff is unchanged.
	/// </summary>
	private void BuffFuZhi_GanBuff(){
		if(PlayerPrefs.GetInt("shopGoods4_IsSelect")==1){
			shopbuff.GanBuff = 1.2f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods5_IsSelect")==1){
			shopbuff.GanBuff = 1.5f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods6_IsSelect")==1){
			shopbuff.GanBuff = 1.8f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods7_IsSelect")==1){
			shopbuff.GanBuff = 2.2f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods8_IsSelect")==1){
			shopbuff.GanBuff = 2.8f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods9_IsSelect")==1){
			shopbuff.GanBuff = 3.2f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods16_IsSelect")==1){
			shopbuff.GanBuff = 3.6f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods17_IsSelect")==1){
			shopbuff.GanBuff = 4f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods18_IsSelect")==1){
			shopbuff.GanBuff = 4.4f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods19_IsSelect")==1){
			shopbuff.GanBuff = 4.8f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods20_IsSelect")==1){
			shopbuff.GanBuff = 5.2f;
			return;
		}
		if(PlayerPrefs.GetInt("shopGoods21_IsSelect")==1){
			shopbuff.GanBuff = 5.6f;
			return;
		}

	}


	/// <summary>
	/// Each of slots 10–15 is tested on its own, so several can be active at once. An unselected
	/// slot sets its value to 0.
	/// </summary>
	private void BuffFuZhi_coke(){
		if(PlayerPrefs.GetInt("shopGoods10_IsSelect")==1){
			shopbuff.coke_exp = 1.5f;
		}else{
			shopbuff.coke_exp = 0f;
		}
		if(PlayerPrefs.GetInt("shopGoods11_IsSelect")==1){
			shopbuff.coke_gold = 1.5f;
		}else{
			shopbuff.coke_gold = 0f;
		}
		if(PlayerPrefs.GetInt("shopGoods12_IsSelect")==1){
			shopbuff.coke_xiyou = 0.01f;
		}else{
			shopbuff.coke_xiyou = 0f;
		}
		if(PlayerPrefs.GetInt("shopGoods13_IsSelect")==1){
			shopbuff.coke_baoji = 2f;
		}else{
			shopbuff.coke_baoji = 0f;
		}
		if(PlayerPrefs.GetInt("shopGoods14_IsSelect")==1){
			shopbuff.coke_dayuodds = 0.05f;
		}else{
			shopbuff.coke_dayuodds = 0f;
		}
		if(PlayerPrefs.GetInt("shopGoods15_IsSelect")==1){
			shopbuff.coke_lvspeed = 1.5f;
		}else{
			shopbuff.coke_lvspeed = 0f;
		}
	}




	/// <summary>
	/// Takes one unit from each selected slot among 1–3 and 10–15 and returns whether all of them
	/// had stock; slots 4–9 and 16–21 are not touched. It reloads storage first so the decrements
	/// start from saved counts, and on success subGoodsReturn saves and redraws. For example, with
	/// slot 2 selected at Count 5 and slot 10 selected at Count 0, slot 2 drops to 4, slot 10
	/// fails, and its shopLoadAll puts slot 2 back to 5, so nothing is consumed.
	/// </summary>
	public bool subGoods(){//检测设计需求数量消耗
		shopLoadAll ();

		Debug.Log("进入subgoods，当前1的count为@"+shopGoods1.Count+"shopGoods1.IsSelect@"+shopGoods1.IsSelect);
		// Slot 1's failure path calls subGoodsReturn rather than shopLoadAll. Slot 1 is checked
		// first, so nothing has been decremented yet and the save writes back the loaded values
		// unchanged.
		if(shopGoods1.IsSelect ==1){
			if(shopGoods1.Count > 0){
				shopGoods1.Count -= 1;
			}else{
				open_ok_dhk_shop("普通鱼饵不足，请到渔市购买。");
				subGoodsReturn();
				return false;
			}
		}
		if(shopGoods2.IsSelect ==1){
			if(shopGoods2.Count > 0){
				shopGoods2.Count -= 1;
			}else{
				open_ok_dhk_shop("中级鱼饵不足，请到渔市购买。");
				// Reloading without saving drops every decrement made so far in this call.
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods3.IsSelect ==1){
			if(shopGoods3.Count > 0){
				shopGoods3.Count -= 1;
			}else{
				open_ok_dhk_shop("高级鱼饵不足，请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}



		if(shopGoods10.IsSelect ==1){
			if(shopGoods10.Count > 0){
				shopGoods10.Count -= 1;
			}else{
				open_ok_dhk_shop("经验汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods11.IsSelect ==1){
			if(shopGoods11.Count > 0){
				shopGoods11.Count -= 1;
			}else{
				open_ok_dhk_shop("金币汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods12.IsSelect ==1){
			if(shopGoods12.Count > 0){
				shopGoods12.Count -= 1;
			}else{
				open_ok_dhk_shop("稀有度汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods13.IsSelect ==1){
			if(shopGoods13.Count > 0){
				shopGoods13.Count -= 1;
			}else{
				open_ok_dhk_shop("爆击汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods14.IsSelect ==1){
			if(shopGoods14.Count > 0){
				shopGoods14.Count -= 1;
			}else{
				open_ok_dhk_shop("大鱼汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}
		if(shopGoods15.IsSelect ==1){
			if(shopGoods15.Count > 0){
				shopGoods15.Count -= 1;
			}else{
				open_ok_dhk_shop("力量汽水用完啦！请到渔市购买。");
				shopLoadAll ();
				return false;
			}
		}

		// Reached only when every selected slot had stock; this is where the decrements are
		// written to PlayerPrefs.
		subGoodsReturn ();
		return true;
	}


	/// <summary>
	/// Saves, then loads, then redraws: the load reads back what was just saved, and shopInit
	/// redraws only when the shop UI exists.
	/// </summary>
	public void subGoodsReturn(){
		shopSaveAll ();
		shopLoadAll ();
		shopInit ();
	}


	/// <summary>
	/// Adds 50 to slot 1's in-memory Count and saves every slot's in-memory values. It neither
	/// reloads first nor redraws, so the label changes on the next shopInit.
	/// </summary>
	public void onerun_addfood1(){
		shopGoods1.Count += 50;
		shopSaveAll ();
	}
}
