/*
 * Runs a fish pond of slots indexed 1 to 70. Each slot's catch count, stocked count, growth
 * length, growth start time and best weight are saved in PlayerPrefs, and each slot gets a grid
 * entry showing growth progress and its expected gold and diamond reward. The class also handles
 * stocking a caught fish, inspecting a slot and selling its stock. All state lives in the shared
 * fish array, and ShuichiInit rebuilds that array from PlayerPrefs through FishLoadAll before
 * drawing, so changes must be saved before any rebuild. ButtonClick fills the selection fields
 * that SellButtonClick reads, and a sale saves, destroys the grid children and calls ShuichiInit
 * again.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class FishItem : MonoBehaviour {
	public GameObject shuichi_item_prefab;
	public FishingGame blvar;
	public bmob_con bmob_convar;
	/// <summary>
	/// Total stocked fish across all slots, rebuilt from zero by FishLoadAll; compared against
	/// blvar.var_ShuiChiMaxCount_int to block stocking when the pool is full.
	/// </summary>
	public int NowAllStoreCount;//本地水池总储存量
	/// <summary>
	/// Indexed directly by slot number, so slot 0 is never loaded or saved and the loops only touch
	/// 1 to 70.
	/// </summary>
	public FishInfo[] fish = new FishInfo[100];
	/// <summary>
	/// Uses the same index as fish, so fishSprite[i] is the picture for slot i.
	/// </summary>
	public Sprite[] fishSprite = new Sprite[99];
	public int[] oneHourPrice = new int[100];
	/// <summary>
	/// Set by ButtonClick and read by SellButtonClick; the field's starting value of 0 is the
	/// "nothing selected" case that SellButtonClick rejects.
	/// </summary>
	private int nowSelectFishNum;//当前正在编辑的鱼箱
	private int nowSelectFishGold;//当前正在编辑的鱼箱的出售改变数值
	private int nowSelectFishDiamond;//当前正在编辑的鱼箱的出售改变数值
	/// <summary>
	/// Holds one line per slot in the form
	/// "i|Count|StoreCount|MaxMinute|StoreStartDate|MaxWeight|MaxWeightDate", rebuilt by
	/// FishSaveAll.
	/// </summary>
	public string shuiChiData;
	public System.DateTime NowDete;
	public int num;
		public TextAsset listinfo;//鱼类列表信息，名称，到期时间之类的
	// Use this for initialization
	void Start () {
		// The array is filled before ReadFishItemListInfo runs, because that method writes into
		// fish[n] by the index read from each line.
		NowDete = System.DateTime.Now;
		Debug.Log ("进入FishItem，start");
		for(int i=0;i<100;i++){
			fish[i]= new FishInfo();
		}
		SetTextShuiChiMaxCount();//设置水池最大容量
		ReadFishItemListInfo();//先读取txt的鱼信息一下子
	}
	//设置水池最大容量的文本
	void SetTextShuiChiMaxCount(){
		if(GameObject.Find("TextShuiChiMaxCount")){
			Text TextShuiChiMaxCount=GameObject.Find("TextShuiChiMaxCount").GetComponent<Text>();
			TextShuiChiMaxCount.text="总容量"+NowAllStoreCount+"/"+blvar.var_ShuiChiMaxCount_int;
		}
	}
	// Update is called once per frame
	void Update () {
	}
	
	public void ShuichiInit () {//v1.05
		// Recreating every FishInfo drops in-memory values such as MaxPrice and NowGetGold, so
		// FishLoadAll must repopulate the array from PlayerPrefs before any slot is drawn.
		NowDete=System.DateTime.Now;//如果不更新，进程长时间不终止的话，这个时间点就不变
		Debug.Log("进入ShuichiInit");
		for(int i=0;i<100;i++){
			fish[i]= new FishInfo();
		}
		FishLoadAll ();
		SetTextShuiChiMaxCount();//设置水池最大容量
		for(int i=1;i<71;i++){
			// Slots with these indices get no grid entry at all; ShuiChuiTextShow treats the same
			// set as having no reward and disables stocking for them.
			if(i==21||i==22||i==23||i==24||i==26||i==30||i==32||i==43||i==44||i==45||i==46||i==56||i==57||i==63||i==69){
				continue;
			}
			// This is the fallback reward when MaxMinute is not one of the growth lengths listed
			// below, because only those lengths overwrite it.
			fish[i].MaxPrice=1;
			
			//生成鱼箱
			GameObject GridPosition = GameObject.Find ("Panel_chichi_grid");
			// This leaves the whole method, not just this slot, so a missing grid stops every
			// later slot from being built.
			if(GridPosition == null)    return;
			GameObject shuichi_item = GameObject.Instantiate(shuichi_item_prefab);
			// Setting parent this way keeps the world transform, which can change the local scale,
			// so the scale is reset to 1 under the grid.
			shuichi_item.transform.parent = GridPosition.transform;
			shuichi_item.transform.localScale=new Vector3(1,1,1);
			// The index inside the brackets is what ButtonClick parses back out, for example
			// "shuichi_item_clone[12]" gives slot 12.
			shuichi_item.name = "shuichi_item_clone["+i+"]";
			
			//设置鱼名
			Text FishText=shuichi_item.transform.Find ("Button/Text").GetComponent<Text>();
			FishText.text=fish[i].Name;
			//设置成长度
			Text FishHour=shuichi_item.transform.Find ("Slider/Text").GetComponent<Text>();
			//几小时后获得金币
			Text FishTextGold=shuichi_item.transform.Find ("Texthoursgold").GetComponent<Text>();
			
			
			//设置FishImg
			Image FishImg=shuichi_item.transform.Find ("FishImg").GetComponent<Image>();
			FishImg.sprite=fishSprite[i];
			// A slot that was never caught and has nothing stocked is shown as a black silhouette
			// with "???" and no progress or reward.
			if(fish[i].Count<=0 && fish[i].StoreCount<=0){
				//set shuichi_item null
				FishImg.color = new Color(0, 0, 0);
				FishText.text="???";
				FishHour.text="未解锁";
				shuichi_item.transform.Find ("Slider/Fill Area").gameObject.SetActive(false);
				shuichi_item.transform.Find ("Slider/Handle Slide Area").gameObject.SetActive(false);
				shuichi_item.transform.Find ("Texthoursgold").gameObject.SetActive(false);
			}
			
			// A slot that has been caught but has no stock shows an empty, hidden slider and no
			// gold text.
			if(fish[i].StoreCount<=0 && fish[i].Count>0){
				//设置ProgressBarScrollBar的值,如果当前鱼未存储，但有数量
				Slider progressbarscrollbar = shuichi_item.transform.Find ("Slider").GetComponent<Slider>();
				progressbarscrollbar.value=0;
				FishHour.text="未放养";
				shuichi_item.transform.Find ("Texthoursgold").gameObject.SetActive(false);
				GameObject FillArea=shuichi_item.transform.Find ("Slider/Fill Area").gameObject;
				GameObject HandleSlideArea=shuichi_item.transform.Find ("Slider/Handle Slide Area").gameObject;
				FillArea.SetActive(false);
				HandleSlideArea.SetActive(false);
			}
			
			Text ShopItemText=shuichi_item.transform.Find ("Button/Text (1)").GetComponent<Text>();
			//设置Text为可存储数量/最大存储数量
			ShopItemText.text=fish[i].StoreCount.ToString()+"/"+blvar.var_ShuiChiOneMaxcount_int;
			
			
			NowDete=System.DateTime.Now;//如果不更新，进程长时间不终止的话，这个时间点就不变
			DateTime datehour=fish[i].StoreStartDate;
			DateTime datemax=fish[i].StoreStartDate.AddMinutes(fish[i].MaxMinute);
			// A real start date lies within 70000 days of now, while a reset date such as the
			// 0001-01-01 written by SellButtonClick lies far outside, so this check separates
			// stocked slots from empty ones.
			if(DateDiffDay(System.DateTime.Now, fish[i].StoreStartDate) < 70000){//如果时间差小于70000天
				
				Debug.Log("时间差小于70000天，说明有存储日期");
				Slider progressbarscrollbar = shuichi_item.transform.Find ("Slider").GetComponent<Slider>();
				// This is the still-growing branch, where the maturity time is later than now; the
				// equal-or-earlier case is handled by the next if.
				if(DateCompare(datemax,NowDete)==1){
					Debug.Log("养值中");
					
					//设置ProgressBarScrollBar的值，并设定剩余成长中
					double datehourdouble=(fish[i].MaxMinute-DateDiffMinute(datemax,NowDete))/(double)fish[i].MaxMinute;
					Debug.Log(i+"datehourdouble@"+datehourdouble);
					
					//节点！
					progressbarscrollbar.value=(float)datehourdouble;
					int leftMinute=DateDiffMinute(datemax,NowDete);
					FishHour.text="剩余"+DateDiffHour(datemax,NowDete);
					Debug.Log(i+"没有成熟，剩余小时@"+DateDiffMinute(datemax,NowDete)+"MAX成熟时间为@"+datemax+"放养时间为"+datehour+"现在时间"+NowDete);
					
					// Every listed growth length pays Price*5 gold, for example Price 10 gives
					// MaxPrice 50. Lengths of 960 to 2880 also give 1 diamond and 4320 gives 2
					// diamonds.
					if(fish[i].MaxMinute==60){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==120){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==240){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==480){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==960){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==1440){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==2880){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==4320){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=2;
					}
					
				
					// Integer maths truncates the gold earned so far, for example 50*(120-30)/120
					// = 4500/120 = 37. ButtonClick later reuses this stored value as the price for
					// an early sale.
					fish[i].NowGetGold=fish[i].MaxPrice*(fish[i].MaxMinute-leftMinute)/fish[i].MaxMinute;//当前应得到的金币
					FishTextGold.text=(fish[i].NowGetGold*fish[i].StoreCount).ToString();
				}
				if(DateCompare(datemax,NowDete)==-1 || DateCompare(datemax,NowDete)==0){
					Debug.Log("成熟了");
					//设置ProgressBarScrollBar的值
					FishHour.text="成长已满";
					// A mature slot shows a full slider with an orange fill, and its gold text
					// shows the full MaxPrice times the stocked count.
					progressbarscrollbar.value=1;
					Image ImageFillArea=shuichi_item.transform.Find ("Slider/Fill Area/Fill").GetComponent<Image>();
					Color ProgressBarScrollBarColor=new Color(1f,170f/255f,0f);//橙色
					ImageFillArea.color=ProgressBarScrollBarColor;
					if(fish[i].MaxMinute==60){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					
					if(fish[i].MaxMinute==120){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==240){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==480){
						fish[i].MaxPrice=fish[i].Price*5;
					}
					if(fish[i].MaxMinute==960){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==1440){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==2880){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=1;
					}
					if(fish[i].MaxMinute==4320){
						fish[i].MaxPrice=fish[i].Price*5;
						fish[i].MaxDiamond=2;
					}
					Text FishTextDiamond=shuichi_item.transform.Find ("Texthoursdiamond").GetComponent<Text>();
					
					// Only the growth lengths that carry diamonds reveal the diamond text; for
					// other lengths it keeps whatever active state the prefab has.
					if(fish[i].MaxMinute==960 || fish[i].MaxMinute==1440 || fish[i].MaxMinute==2880 || fish[i].MaxMinute==4320){
						FishTextGold.text=(fish[i].MaxPrice*fish[i].StoreCount).ToString();//限时鱼 成长满的钱数乘以该鱼存储数量
						shuichi_item.transform.Find ("Texthoursdiamond").gameObject.SetActive(true);
					FishTextDiamond.text=(fish[i].MaxDiamond*fish[i].StoreCount).ToString();
					}else{
					FishTextGold.text=(fish[i].MaxPrice*fish[i].StoreCount).ToString();
					}
					
				}
				
			}else{	//也是没数量
				//未解锁也未捕获
			}
		}
	}
	
	//保存全部鱼
	public void FishSaveAll () {
		Debug.Log("进入FishItem,FishSaveAll()子程");
		// Starting from null works because string concatenation treats null as empty, so the first
		// line starts cleanly.
		shuiChiData=null;//先写null保险一下
		// Writes every slot from 1 to 70 whether it changed or not, so anything already written to
		// these keys for a slot is overwritten by the in-memory value.
		for(int i=1;i<71;i++){
			PlayerPrefs.SetInt("fish["+i+"].Count",  fish[i].Count);
			PlayerPrefs.SetInt("fish["+i+"].StoreCount",  fish[i].StoreCount);
			PlayerPrefs.SetInt("fish["+i+"].MaxMinute",  fish[i].MaxMinute);
			//存储StoreStartDate
			PlayerPrefs.SetString("fish["+i+"].StoreStartDate",  fish[i].StoreStartDate.ToString("yyyy-MM-dd HH:mm:ss"));
			PlayerPrefs.SetInt("fish["+i+"].Maxweight",  fish[i].MaxWeight);
			PlayerPrefs.SetString("fish["+i+"].MaxWeightDate", fish[i].MaxWeightDate.ToString("yyyy-MM-dd HH:mm:ss"));
			shuiChiData = shuiChiData +i+"|"+ fish[i].Count+"|"+fish[i].StoreCount+"|"+ fish[i].MaxMinute+"|"+ fish[i].StoreStartDate.ToString ("yyyy-MM-dd HH:mm:ss")+ "|"+fish[i].MaxWeight+"|"+ fish[i].MaxWeightDate.ToString ("yyyy-MM-dd HH:mm:ss")+'\n';
		}
		PlayerPrefs.SetString("shuiChiData",  shuiChiData);
		// Flushes PlayerPrefs to disk so the pool survives a crash or quit before Unity's own
		// save.
		PlayerPrefs.Save();
		Debug.Log("shuiChiData存储后@"+shuiChiData);
	}
	
	public void FishLoadAll () {
		Debug.Log("进入FishLoadAll");
		num=0;
		// The total is rebuilt from zero by summing StoreCount over slots 1 to 70, so it matches
		// the saved data after every load.
		NowAllStoreCount = 0;//每次都重头计算一次总量
		shuiChiData =PlayerPrefs.GetString("shuiChiData");
		for(int i=1;i<71;i++){
			// PlayerPrefs.GetInt returns 0 for a missing key, so a slot never saved loads with
			// zero catch and zero stock.
			fish[i].Count=PlayerPrefs.GetInt("fish["+i+"].Count");
			fish[i].StoreCount = PlayerPrefs.GetInt ("fish[" + i + "].StoreCount");
			NowAllStoreCount += fish[i].StoreCount;
			fish[i].MaxWeight=PlayerPrefs.GetInt("fish["+i+"].MaxWeight");//最大体重不转换成日期，直接int
			// The date is only assigned when a key exists; otherwise the value in the fresh
			// FishInfo from the caller remains.
			if(PlayerPrefs.HasKey ("fish[" + i + "].StoreStartDate")){
				fish[i].StoreStartDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("fish[" + i + "].StoreStartDate"));
			}
			if(PlayerPrefs.HasKey ("fish[" + i + "].MaxWeightDate")){
				fish[i].MaxWeightDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("fish[" + i + "].MaxWeightDate"));
			}
			fish[i].MaxMinute = PlayerPrefs.GetInt ("fish[" + i + "].MaxMinute");
			// Price and Name come from the keys written by ReadFishItemListInfo from the listinfo
			// text.
			fish[i].Price = PlayerPrefs.GetInt ("fish[" + i + "].Price");
			fish[i].Name = PlayerPrefs.GetString("fish["+i+"].Name");
		}
	}
	
	//日期差 完整
	string DateDiff(DateTime DateTime1, DateTime DateTime2)
	{
		
		// Duration makes the span absolute, so argument order does not matter in this and the
		// helpers below.
		TimeSpan ts = DateTime1.Subtract(DateTime2).Duration();
		return ts.Days.ToString()+"天"
			+ts.Hours.ToString()+"小时"
				+ts.Minutes.ToString()+"分";
	}
	//返回两个日期相隔的天数
	int DateDiffDay(DateTime DateTime1, DateTime DateTime2)
	{
		
		TimeSpan ts = DateTime1.Subtract(DateTime2).Duration();
		return ts.Days;
	}
	//返回两个日期相隔的小时
	string DateDiffHour(DateTime DateTime1, DateTime DateTime2)
	{
		
		TimeSpan ts = DateTime1.Subtract(DateTime2).Duration();
		// Folds days into hours, for example 1 day 3 hours 5 minutes gives "27小时5分"; seconds are
		// dropped.
		return
			(ts.Days*24+ts.Hours).ToString()  +"小时"
				+ts.Minutes.ToString()    +"分";
	}
	//返回两个日期相隔的分钟数
	int DateDiffMinute(DateTime DateTime1, DateTime DateTime2)
	{
		
		TimeSpan ts = DateTime1.Subtract(DateTime2).Duration();
		// Whole minutes only, for example 2 hours 10 minutes 50 seconds gives 130.
		return ts.Days*1440+ts.Hours*60+ts.Minutes;
	}
	//返回两个日期谁大谁小,System.DateTime.Compare(date1, date2);
	//如果 value 小于 0，则 t1 早于 t2。
	//如果 value 等于 0，则 t1 与 t2 相同。
	//如果 value 大于 0，则 t1 晚于 t2。
	int DateCompare(DateTime DateTime1, DateTime DateTime2)
	{
		return System.DateTime.Compare(DateTime1, DateTime2);
	}
	
	//注意这个子程序
	public void ButtonClick(string str){
		Debug.Log("水箱BUTTON点击@"+str);
		// Splitting "shuichi_item_clone[12]" on the brackets with empty entries removed gives
		// ["shuichi_item_clone", "12"], so element 1 is the slot index.
		string[] sArray=str.Split(new string[] { "[","]" }, StringSplitOptions.RemoveEmptyEntries);
		int i=int.Parse(sArray[1]);
		Debug.Log("int.Parse(sArray[1])"+i+fish[i].StoreCount);
		// The selection is stored before the stock check, and the diamond amount is cleared so
		// that a sale without diamonds adds none.
		this.nowSelectFishNum=i;
		this.nowSelectFishDiamond=0;
		if(fish[i].StoreCount<=0){//如果没存储鱼，直接返回
			Debug.Log("未解锁或未捕获");
			return;
		}
		GameObject shuxiangall=GameObject.Find("shuxiangall");
		GameObject gameObject=shuxiangall.transform.Find ("chuichimessagebox").gameObject;
		gameObject.SetActive(true);
		
		//小图标同步
		Image FishImg=shuxiangall.transform.Find ("chuichimessagebox/Image/fishImage").GetComponent<Image>();
		FishImg.sprite=fishSprite[i];
		
		
		//文本等属性修改
		Text Name=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (4)/TextName").gameObject.GetComponent<Text>();
		Name.text=fish[i].Name+"×"+fish[i].StoreCount;
		Text Date=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (2)/TextDate").gameObject.GetComponent<Text>();
		Date.text=fish[i].StoreStartDate.ToString("yyyy-MM-dd HH:mm");
		Text TextGold=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (7)/TextGoldDiamond").gameObject.GetComponent<Text>();
		TextGold.text=fish[i].MaxPrice+"金币 ×"+fish[i].StoreCount;
		// Integer division, for example 50/120 gives 0. MaxMinute must be nonzero or this throws.
		fish[i].OneHourPrice=fish[i].MaxPrice/fish[i].MaxMinute;
		
		Text Textperhours=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (3)/TextHour").gameObject.GetComponent<Text>();
		Textperhours.text=fish[i].OneHourPrice+"金币/分钟×"+fish[i].StoreCount;
		Text Textjbj=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (5)/Textjbj").gameObject.GetComponent<Text>();
		Textjbj.text=fish[i].Price+"";
		Text Textczsj=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (8)/Textczsj").gameObject.GetComponent<Text>();
		// Whole hours only, for example 90 minutes shows as 1.
		Textczsj.text=fish[i].MaxMinute/60+"小时";
		Text Textdqts=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (9)/Textdqts").gameObject.GetComponent<Text>();
		Textdqts.text=fish[i].Count+"条";
		Text Textdwzz=shuxiangall.transform.Find ("chuichimessagebox/Image/Text (6)/Textdwzz").gameObject.GetComponent<Text>();
		Textdwzz.text=fish[i].MaxWeight+"克";
		if(fish[i].MaxMinute==960){
			TextGold.text+="  "+1*fish[i].StoreCount+"钻石";
		}
		if(fish[i].MaxMinute==1440){
			TextGold.text+="  "+1*fish[i].StoreCount+"钻石";
		}
		if(fish[i].MaxMinute==2880){
			TextGold.text+="  "+1*fish[i].StoreCount+"钻石";
		}
		if(fish[i].MaxMinute==4320){
			TextGold.text+="  "+2*fish[i].StoreCount+"钻石";
		}
		//成熟提示的Text	
		Text TextTs=shuxiangall.transform.Find ("chuichimessagebox/Image/TextTs").gameObject.GetComponent<Text>();
		Text Texthoursgold=shuxiangall.transform.Find ("chuichimessagebox/Image/Texthoursgoldbox").gameObject.GetComponent<Text>();
		Text Texthoursdiamond=shuxiangall.transform.Find ("chuichimessagebox/Image/Texthoursdiamond").gameObject.GetComponent<Text>();
		DateTime MaxMinute=fish[i].StoreStartDate.AddMinutes(fish[i].MaxMinute);
		Debug.Log("StoreStartDateMax@"+MaxMinute+"now@"+System.DateTime.Now+"fish[i].StoreStartDate@"+fish[i].StoreStartDate);
		// While still growing, the sale price is NowGetGold, taken from the last ShuichiInit,
		// times the stock. The diamond count stays 0.
		if(DateCompare(MaxMinute,System.DateTime.Now)>0){//大于0时则是还没满
			TextTs.text="成长值未满，确定售出吗？";
			Texthoursgold.text=(fish[i].NowGetGold*fish[i].StoreCount).ToString();//出售菜单列表单价修改，因为还没满，所以用现有积累值*个数,不涉及数据修改
			this.nowSelectFishGold=fish[i].NowGetGold*fish[i].StoreCount;//将出售获得的数值改变作为外部变量保存先，因为其他界面要改变
			shuxiangall.transform.Find ("chuichimessagebox/Image/Texthoursdiamond").gameObject.SetActive(false);
		}else{	//小于等于0时提示已满，获得单价修改为满时价格*个数
			TextTs.text="恭喜！成长已满,出售获得：";
			Texthoursgold.text=(fish[i].MaxPrice*fish[i].StoreCount).ToString();
			shuxiangall.transform.Find ("chuichimessagebox/Image/Texthoursdiamond").gameObject.SetActive(false);
			if(fish[i].MaxMinute>=960){
				shuxiangall.transform.Find ("chuichimessagebox/Image/Texthoursdiamond").gameObject.SetActive(true);
				Texthoursdiamond.text=(fish[i].MaxDiamond*fish[i].StoreCount).ToString();
				this.nowSelectFishDiamond=fish[i].MaxDiamond*fish[i].StoreCount;//将出售获得的数值改变作为外部变量保存先，因为其他界面要改变
			}
			this.nowSelectFishGold=fish[i].MaxPrice*fish[i].StoreCount;//将出售获得的数值改变作为外部变量保存先，因为其他界面要改变
		}
	}
	public void SellButtonClick(){
		
		int i=nowSelectFishNum;
		// Index 0 means ButtonClick never set a slot, so the sale is refused with a message asking
		// to reopen the pool.
		if(i==0)
		{
			blvar.open_xxk_piao2("资料载入出错，请检查网络，并重新打开水池");
			return;
		}
		// The network and login check runs before any state changes, so a failed check leaves the
		// slot and the currencies untouched.
		if(!bmob_convar.isNetAndLoginGood()){
			return;
		}
		fish[i].StoreCount=0;
		// The 0001-01-01 date puts the slot beyond the 70000-day check, so ShuichiInit treats it
		// as unstocked and the next stocking restarts its timer.
		fish[i].StoreStartDate=Convert.ToDateTime("0001-01-01 00:00:00");
		if(GameObject.Find("chuichimessagebox")){
			GameObject.Find("chuichimessagebox").SetActive(false);//关闭出售窗口
		}
		blvar.addGold(this.nowSelectFishGold);	//出售,两边的都要改
		Debug.Log("金币售出了"+this.nowSelectFishGold);
		blvar.addDiamond(this.nowSelectFishDiamond);	//增加钻石
		blvar.SaveAll();
		blvar.RefreshData ();
		// The reset slot must be saved before ShuichiInit, because ShuichiInit reloads every slot
		// from PlayerPrefs through FishLoadAll.
		FishSaveAll();
		DestroyFishChildItem();
		ShuichiInit();//还是需要销毁再重建的，不然只会刷新当前显示的
		bmob_convar.UpdateGame();//bmob数据更新
		blvar.open_xxk_piao2("出售成功！");//提示打开
	}
	public void CloseButtonClick(){
		
	}
	public void DestroyFishChildItem(){
		//通过名称查找到场景上的GridPosition物体
		GameObject Panel_chichi_grid=GameObject.Find ("Panel_chichi_grid");
		
		//销毁倒子（销毁所有物体）
		for (int i = 0; i < Panel_chichi_grid.transform.childCount; i++)
		{
			//镖得到每个子物体
			GameObject ShopChildItem=Panel_chichi_grid.transform.GetChild(i).gameObject;
			// Destroy takes effect only at the end of the frame, so childCount stays the same
			// during the loop and every child is reached by index.
			Destroy(ShopChildItem);
		}
	}
	//商城关闭，因为商城是和内容一起开关的，而且不会屏蔽
	public void CloseShuichi_pos(){
		// GameObject.Find only returns active objects, so nothing is destroyed if the grid is
		// already hidden.
		if(GameObject.Find("Panel_chichi_grid")){
			GameObject Panel_chichi_grid=GameObject.Find ("Panel_chichi_grid");
			//销毁倒子（销毁所有物体）
			for (int i = 0; i < Panel_chichi_grid.transform.childCount; i++)
			{
				//镖得到每个子物体
				GameObject ShopChildItem=Panel_chichi_grid.transform.GetChild(i).gameObject;
				Destroy(ShopChildItem);
			}
		}
		if(GameObject.Find("shuichi_pos")){
			GameObject.Find("shuichi_pos").SetActive(false);
		}
		
	}
	//R_Box的水池显示文本内容函数
	public void ShuiChuiTextShow(){
		// The slot shown is the fish index held in blvar.fishInitIsNum. MaxPrice and MaxDiamond
		// are recomputed here so this panel does not depend on ShuichiInit having run.
		int i = blvar.fishInitIsNum;
		Debug.Log("进入ShuiChuiTextShow，当前I="+i);
		Text r_shui_gold=GameObject.Find("r_shui_gold").GetComponent<Text>();//ShuiChuiText应该是黄色金币数字，眼睛摄像机售卖里的黄色数字
		GameObject TextSellShuiXiang=GameObject.Find("TextSellShuiXiang");
		Text r_shui_diamond=TextSellShuiXiang.transform.Find("r_shui_diamond").gameObject.GetComponent<Text>();
		Text r_shui_maxhours=GameObject.Find("r_shui_maxhours").GetComponent<Text>();//白色字
		Debug.Log("fish[i].Price@"+fish[i].Price);
		Debug.Log("fish[i].MaxMinute@"+fish[i].MaxMinute);
		if(fish[i].MaxMinute==60){
			fish[i].MaxPrice=fish[i].Price*5;
		}
		if(fish[i].MaxMinute==120){
			fish[i].MaxPrice=fish[i].Price*5;
		}
		if(fish[i].MaxMinute==240){
			fish[i].MaxPrice=fish[i].Price*5;
		}
		if(fish[i].MaxMinute==480){
			fish[i].MaxPrice=fish[i].Price*5;
		}
		if(fish[i].MaxMinute==960){
			fish[i].MaxPrice=fish[i].Price*5;
			fish[i].MaxDiamond=1;
		}
		if(fish[i].MaxMinute==1440){
			fish[i].MaxPrice=fish[i].Price*5;
			fish[i].MaxDiamond=1;
		}
		if(fish[i].MaxMinute==2880){
			fish[i].MaxPrice=fish[i].Price*5;
			fish[i].MaxDiamond=1;
		}
		if(fish[i].MaxMinute==4320){
			fish[i].MaxPrice=fish[i].Price*5;
			fish[i].MaxDiamond=2;
		}
		Debug.Log("fish[i].MaxPrice@"+fish[i].MaxPrice);
		// These slot indices show 0 gold; the growth time is still shown as whole hours.
		if(i==21||i==22||i==23||i==24||i==26||i==30||i==32||i==43||i==44||i==45||i==46||i==56||i==57||i==63||i==69){
			r_shui_gold.text="0";
		r_shui_maxhours.text="/"+(fish[i].MaxMinute/60).ToString()+"时";
		}else{
			r_shui_gold.text=fish[i].MaxPrice.ToString();
			r_shui_maxhours.text="/"+(fish[i].MaxMinute/60).ToString()+"时";
			if(fish[i].MaxDiamond>0){
				TextSellShuiXiang.transform.Find("r_shui_diamond").gameObject.SetActive(true);
				r_shui_diamond.text="+"+fish[i].MaxDiamond.ToString();
			}else{
				if(TextSellShuiXiang.transform.Find("r_shui_diamond")){
				TextSellShuiXiang.transform.Find("r_shui_diamond").gameObject.SetActive(false);
				}
			}
		}
		//只要数量没有满，则不杀鸡也不解钱了，而且底部水池鱼编辑的中间也要说目前存储为多少个/最大个数N
		if(i==21||i==22||i==23||i==24||i==26||i==30||i==32||i==43||i==44||i==45||i==46||i==56||i==57||i==63||i==69 || this.NowAllStoreCount>=blvar.var_ShuiChiMaxCount_int){
		
			Button Button=GameObject.Find("shuixiangButton").GetComponent<Button>();
			Button.interactable=false;
		}else{
			Button Button=GameObject.Find("shuixiangButton").GetComponent<Button>();
			Button.interactable=true;
			if(NowAllStoreCount>=blvar.var_ShuiChiMaxCount_int || fish[i].StoreCount >=blvar.var_ShuiChiOneMaxcount_int){
				//已满
				Button Button2=GameObject.Find("shuixiangButton").GetComponent<Button>();
				Button2.interactable=false;
			}else{
			Button Button2=GameObject.Find("shuixiangButton").GetComponent<Button>();
			Button2.interactable=true;
			}
		}
	}
	public void ShuiChuiButtonClick(){//如果放
		Debug.Log("R_BOX里的水池被点击子程，blvar.fishInitIsNum@"+blvar.fishInitIsNum);

		// A full pool is checked before anything changes, so nothing is counted or saved when the
		// pool is full.
		if(this.NowAllStoreCount>=blvar.var_ShuiChiMaxCount_int){
			blvar.open_xxk_piao2("水池已满");
			return ;
		}
		// A fishInitIsNum of 0 means there is no current fish to stock, so the method does
		// nothing.
		if(blvar.fishInitIsNum!=0){
			int i = blvar.fishInitIsNum;
			Debug.Log(" 进入if (blvar.fishInitIsNum != 0),i@"+i);
			fish[i].Count++;
			this.NowAllStoreCount++;
			fish[i].StoreCount++;
			//==========================================================
			if(fish[i].StoreCount <1 || DateDiffDay(System.DateTime.Now, fish[i].StoreStartDate) > 70000){
				//如果瓶中没数量，且时间很大，重置时间
				Debug.Log("数量小于1，或相隔天数超过70000");
				fish[i].StoreStartDate=System.DateTime.Now;
			}
			// A new best weight replaces the record and takes the current time as its date.
			if(blvar.var_WinFishWeight_int>fish[i].MaxWeight){
				fish[i].MaxWeight=blvar.var_WinFishWeight_int;
				fish[i].MaxWeightDate=System.DateTime.Now;
				PlayerPrefs.SetInt("fish["+i.ToString()+"].MaxWeight",  fish[i].MaxWeight);
				PlayerPrefs.SetString("fish["+i.ToString()+"].MaxWeightDate",  System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			PlayerPrefs.SetInt("fish["+i.ToString()+"].Count",  fish[i].Count);
			PlayerPrefs.SetInt("fish["+i.ToString()+"].StoreCount",  fish[i].StoreCount);
			// FishSaveAll right after rewrites this key from fish[i].StoreStartDate, so the
			// in-memory start time is the one kept.
			PlayerPrefs.SetString("fish["+i.ToString()+"].StoreStartDate",  System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			FishSaveAll();
			bmob_convar.UpdateGame();//在线情况下保存
		}
	}
	//end水池
	
	
	
	
	//读取鱼的各项属性信息
	void ReadFishItemListInfo(){
		// The list is only imported when this key is absent, so once it exists, names, prices and
		// growth lengths come only from PlayerPrefs.
		if (PlayerPrefs.HasKey ("fish1.Count")) {//如果以前有存储过
			Debug.Log ("如果有存档，存在则不覆盖==============================");
			return;
		}
		
		Debug.Log("进入ReadFishItemListInfo子程序");
		string itemString = listinfo.ToString();
		// Each line must be "index|name|price|minutes" with integer index, price and minutes; a
		// blank line, such as one after a final newline, makes int.Parse throw.
		string[] itemStrArray=itemString.Split('\n');
		Debug.Log("itemStrArray@"+itemStrArray);
		foreach(string s in itemStrArray){
			string[] item_sArray=s.Split('|');
			int fishNum=int.Parse(item_sArray[0]);
			fish[fishNum].Name=item_sArray[1];
			fish[fishNum].Price=int.Parse(item_sArray[2]);
			fish[fishNum].MaxMinute=int.Parse(item_sArray[3]);
			
			Debug.Log("fish[fishNum].Name@"+ fish[fishNum].Name+"fish[fishNum].Price@"+fish[fishNum].Price);
			PlayerPrefs.SetString ("fish[" + fishNum.ToString() + "].Name",  fish[fishNum].Name);
			PlayerPrefs.SetInt ("fish[" + fishNum.ToString() + "].Price",  fish[fishNum].Price);
			PlayerPrefs.SetInt ("fish[" + fishNum.ToString() + "].MaxMinute",  fish[fishNum].MaxMinute);
			PlayerPrefs.Save();
		}
		
	}
	
	
	//调式模式下水池数字
	public void ShuiChiCountTest()
	{

	}
	
	

}
