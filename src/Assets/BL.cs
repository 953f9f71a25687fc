/*
 * Holds the player's saved counters and drives each fishing cast. At start it parses four
 * pipe-separated text assets (stage odds, size speeds, fish records and level thresholds) into
 * arrays, loads counters from PlayerPrefs, derives the level and unlocked stage, applies timed
 * recovery of var_tili_int, loads the shop counts and refreshes the UI. Before a cast, random_init
 * reloads the selected stage's odds into the oddsfish fields and buff(1) adjusts them. When a fish
 * object is chosen, FishInit rolls its rewards and InitAttribute loads its speeds through buff(4)
 * and buff(2). Purchases, daily rewards and sales change the same public fields and persist them
 * through SaveAll and RefreshData. Many UI objects are reached by name through GameObject.Find, so
 * they must exist and be active.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System;
using UnityEngine.UI;
using cn.bmob.api;


/// <summary>
/// One MonoBehaviour whose public fields are the shared state. Its methods pass values through
/// these fields rather than through parameters and return values; for example, FishInit fills the
/// var_Win fields that buff(3) and InitAttribute then read.
/// </summary>
public class FishingGame : MonoBehaviour {
	public int var_fishlure_int;
	public int var_gold_int;
	public int var_diamond_int;
	/// <summary>
	/// Total number of catches. addfishnum increments it once per call, and SaveAll persists it.
	/// </summary>
	public int var_fishnum_int;
	/// <summary>
	/// Spent one per cast in subtili and raised by purchases, stage wins and timed recovery. It is
	/// persisted under a PlayerPrefs key of the same name.
	/// </summary>
	public int var_tili_int;
	/// <summary>
	/// Level captured in addfishweight before the catch's weight is added. guanQiaJieShuosuo
	/// compares it with the recomputed level; a value of 0 means no comparison is made.
	/// </summary>
	public int var_level_num_old;
	/// <summary>
	/// Player level. guanQiaJiShuan recomputes it from var_fishweight_int against
	/// var_level_num_exp, and it then indexes that array and decides the unlocked stage.
	/// </summary>
	public int var_level_num = 1;
	public int var_level_num_new;
	public int var_NowAllExp_num = 1;
	/// <summary>
	/// Accumulated catch weight, which works as experience: the level, the experience bar and stage
	/// completion all compare it with var_level_num_exp.
	/// </summary>
	public int var_fishweight_int = 1;
	public int var_AddWeight_int;
	public int var_AddDiamond_int;
	/// <summary>
	/// Highest unlocked stage, derived from the level in pairs: levels 1-2 give 1, 3-4 give 2, and
	/// so on up to 81-82, which give 41.
	/// </summary>
	public int var_levelnow_int;
	/// <summary>
	/// Stage chosen in the stage panel. random_init passes it to levelbuttonclick, so every cast
	/// uses that stage's odds.
	/// </summary>
	public int var_levelnowSelect_int;
	public string var_fishtitle_string;
	public string var_fishweight_string;
	public string var_fishlong_string;
	public int var_thisfishgold_int;
	/// <summary>
	/// Amount of var_tili_int recovered for each elapsed whole hour in tilihuifu and tilihuifuNet.
	/// </summary>
	public int var_tiliadd_int=10;
	/// <summary>
	/// Daily reward streak stored in PlayerPrefs. day7 maps it to a reward amount, scload maps it
	/// to the shop multiplier, and AddGold_7day advances it, wrapping from 7 back to 1.
	/// </summary>
	public int var_alladdday_int;
	/// <summary>
	/// Day of year of the last claimed daily reward. It is compared with var_nowdateday_int to
	/// decide whether a claim is open.
	/// </summary>
	public int var_savedateday_int;
	public int var_nowdateday_int;
	public int var_todayget_boolint;

	public PlayMakerFSM behavior;


  	public int var_ShuiChiMaxCount_int = 15;
	public int var_ShuiChiOneMaxcount_int = 3;

	//活动
	public int var_addgoldint=0;
	//======商城
	public string var_sc_yu1title_string;
	public int var_sc_yu1mum_int;
	//1
	public string var_sc_yu2title_string;
	public int var_sc_yu2mum_int;
	//2
	public string var_sc_yu3title_string;
	public int var_sc_yu3mum_int;
	//3
	public string var_sc_yu4title_string;
	public int var_sc_yu4mum_int;
	/// <summary>
	/// Per-fish counts for shop slots 1 to 24. scload sizes the array at 25, so index 0 is unused,
	/// and each slot mirrors the PlayerPrefs key var_sc_yunum followed by the index.
	/// </summary>
	public int[] var_sc_yunum;
	/// <summary>
	/// Unit sale price per shop slot, rebuilt on every scbutton call.
	/// </summary>
	public int[] yuonegold;
	/// <summary>
	/// Sale multiplier for a full batch of 10, set from the streak in scload.
	/// </summary>
	public double var_scyubeilv_double;
	/// <summary>
	/// Slot last clicked in scbutton. mallsell clears this slot, so scbutton must run first.
	/// </summary>
	public int var_NowMallFish_int;
	/// <summary>
	/// Total price that scbutton computed for the pending sale.
	/// </summary>
	public int var_NowFishAllSell_int;
	//==============================
	//第几个地图
	public int var_NowMapSelectNum;
	public bool var_Map1OpenIsTrue;
	public bool var_Map2OpenIsTrue;
	public bool var_Map3OpenIsTrue;
	public bool var_Map4OpenIsTrue;
	/// <summary>
	/// LoadAll forces this to 1 when it is 0.
	/// </summary>
	public int var_NowMapMoneyNum;

	public int var_NowLevelExp_num;
	public float var_Exp_float;
	public Scrollbar ExpScrollbar;
	public Texture2D img; 
	public int var_Random_Num;
	/// <summary>
	/// Experience threshold per level: 101 entries filled from ExpTxt by guanQiaJiShuan.
	/// RefreshData reads index var_level_num + 1, so 99 is the highest level it can display.
	/// </summary>
	public int[] var_level_num_exp;
	/// <summary>
	/// Per-stage odds rows, indexed by the stage number in column 0 of guanqiainfo. Valid indexes
	/// are 0 to 41; levelbuttonclick also reads num + 1 for the preview text.
	/// </summary>
	public GuanQiaInfo[] GuanQia = new GuanQiaInfo[42];
	/// <summary>
	/// Copy of the level taken in guanQiaJieShuosuo. Here it is only written to the log.
	/// </summary>
	public int m_guanQiaNowLevelOne=0;
	/// <summary>
	/// Drawn in random_init from 1 up to var_Random_Baoji_MaxNum - 1, because the integer
	/// Random.Range excludes its upper bound.
	/// </summary>
	public int var_Random_Baoji_Num;
	/// <summary>
	/// Band value left by random_count: 1, 3, 10, 20, 30 or 40.
	/// </summary>
	public int var_odds_num = 0;
	public int var_odds_num2 = 0;
	public int var_odds_num3 = 0;
	public GameObject var_NowFish_obj;
	/// <summary>
	/// Rewards for the current fish, rolled in FishInit. buff(3) scales gold and experience, and
	/// addfishweight adds the weight to the running total.
	/// </summary>
	public int var_WinGlod_int = 0;
	public int var_WinDiamond_int = 0;
	public int var_WinFishNum_int = 0;
	public int var_WinFishWeight_int= 0;
	public int var_WinExp_int= 0; //经验值等于重量
	public int var_WinLong_int = 0;
	public string var_WinFishName_string;
    public string var_WinFishZhao_True_string;
    public int var_PiaoNum_int;
    
	/// <summary>
	/// Index into fishZero, so it must lie between 0 and 10.
	/// </summary>
	public int var_FishSize_int;
    /// <summary>
    /// Speed rows per fish size, indexed by column 0 of fishzero.
    /// </summary>
    public FishZero[] fishZero=new FishZero[11];
    /// <summary>
    /// Fish records. ReadFishObj and FishInit use slots 1 to 98.
    /// </summary>
    public FishObjectInfo[] fishObjs=new FishObjectInfo[100];
	public int var_BonusBigFishOdds_int;//下竿的大鱼几率
	public int var_BonusRareFishOdds_int;//下竿的稀有几率
    //辅助参数
    public float var_BaojiDmage_float;
    /// <summary>
    /// buff(1) adds this to the odds of larger fish, and buff(2) resets it to 0, so it lasts for a
    /// single cast.
    /// </summary>
    public float var_ListBonusBigFishOdds_int;//鱼特殊道具

    //=======================其他
    public float var_HongSpeed_float;
	public float var_HongSubSpeed_float;
	public float var_LvSpeed_float;
	public float var_LvSpeedBaoji_float;
	/// <summary>
	/// Exclusive upper bound for the crit roll. buff(2) doubles it when coke_baoji is nonzero.
	/// </summary>
	public int var_Random_Baoji_MaxNum;
	public float var_LvSubSpeed_float;
    /// <summary>
    /// Cap for timed recovery. tilihuifu stops when var_tili_int is already at or above it, but
    /// purchases and rewards can push the value past it.
    /// </summary>
    public int var_tilimax_int;
    public int var_tilimaxvip_int;
    
    public int tiliHuiFu_Hours;
	public int firstTime;
    public bmob_con bmob_convar;
    public BmobPayConsole BmobPayConsolevar;
    public FishItem FishItemvar;
    public  int todayHuifuTili;
    /// <summary>
    /// Incremented each time a stored date check finds that time has gone backwards. SaveAll does
    /// not persist it.
    /// </summary>
    public int fzbLog;
    /// <summary>
    /// Pipe-separated text assets with one record per line, split on '\n'. The Read methods parse
    /// every line, so none may be blank.
    /// </summary>
    public TextAsset guanqiainfo;
    public TextAsset fishzero;
    public TextAsset fishobjinfo;
    public TextAsset ExpTxt;
    /// <summary>
    /// Background prefabs picked by bgswitch. bgprefab5 covers stages 13-16, and bgprefab4 covers
    /// every stage from 17 on.
    /// </summary>
    public GameObject bgprefab1;
    public GameObject bgprefab2;
    public GameObject bgprefab3;
    public GameObject bgprefab4;
    public GameObject bgprefab5;
    /// <summary>
    /// Persisted by SaveAll and LoadAll together with vipinfo.
    /// </summary>
    public int vipAllBuyMoney;
    public string vipinfo;
    /// <summary>
    /// Display name taken from column 3 of the matched fish record. buff(4) compares it with fixed
    /// names.
    /// </summary>
    public string nowfishname;
    public int day7cs;
    public int[] day7getgold = new int[8];

    public FsmInt getpm_clickbuttonnum;


	/// <summary>
	/// Working odds for the selected stage. levelbuttonclick overwrites them from GuanQia and
	/// buff(1) then adjusts them; a value of 0 marks a fish that is absent from the stage, and
	/// buff(1) leaves those at 0.
	/// </summary>
	public float oddsfish1_0_15;//1.大青鱼
	public float oddsfish1_0_3;
	public float oddsfish1_0_5;
	public float oddsfish2_0_15;//2.大鸿鱼
	public float oddsfish2_0_3;
	public float oddsfish3_0_5;//3.大黑鱼
	public float oddsfish4_0_5;//4.大草鱼
	public float oddsfish5_0_5;//5.大鲢鱼
	public float oddsfish6_0_5;//6.大鳙鱼
	public float oddsfish7_0_3;//7.小泥鳅
	public float oddsfish8_0_3;//8.中泥鳅
	public float oddsfish9_0_55;//9.小鲍鱼
	public float oddsfish10_0_3;//10.中鲍鱼
	public float oddsfish11_0_5;//11.小鳑鲏
	public float oddsfish12_0_5;//12.中鳑鲏
	public float oddsfish13_0_7;//13.小东方
	public float oddsfish14_0_7;//14.中东方
	public float oddsfish15_0_5;//15.小翘嘴
	public float oddsfish16_0_5;//16.中翘嘴
	public float oddsfish17_0_5;//17.小刺鳅
	public float oddsfish18_0_5;//18.中刺鳅
	public float oddsfish19_0_5;//19.小中华
	public float oddsfish20_0_5;//20.中中华
	public float oddsfish21_0_55;//21.小圆腔
	public float oddsfish22_0_55;//22.中圆腔
	public float oddsfish23_0_55;//23.小圆鱼
	public float oddsfish24_0_55;//24.中圆鱼
	public float oddsfish3_0_3;//25.中黑鱼
	public float oddsfish4_0_3;//26.中草鱼
	public float oddsfish5_0_3;//27.中鲢鱼
	public float oddsfish6_0_3;//28.中鳙鱼
	public float oddsfish7_0_5;//29.大泥鳅
	public float oddsfish8_0_5;//30.大鲍鱼
	public float oddsfish25_0_8;//31.小䱻鱼
	public float oddsfish26_0_5;//32.小白鲢
	public float oddsfish27_0_7;//33.小雅罗
	public float oddsfish28_0_5;//34.小棒花
	public float oddsfish29_0_7;//35.小细鳞
	public float oddsfish30_11;//36.小麦穗
	public float oddsfish31_0_5;//37.小马口
	public float oddsfish32_0_55;//38.小长丝
	public float oddsfish33_0_66;//39.小红鲌
	public float oddsfish34_0_66;//40.小草鱼
	public float oddsfish35_0_77;//41.小鲮鱼
	public float oddsfish36_0_77;//42.小赤眼
	public float oddsfish37_0_6;//43.小鲴
	public float oddsfish38_0_5;//44.小短鳍
	public float oddsfish39_0_8;//45.小棒䱻
	public float oddsfish40_0_6;//46.小鲇鱼
	public float oddsfish41_0_7;//47.小鲤鱼
	public float oddsfish42_0_5;//48.小翘嘴鲌
	public float oddsfish43_0_55;//49.小黄尾
	public float oddsfish44_0_55;//50.小银鲫
	public float oddsfish45_0_55;//51小子陵
	public float oddsfish46_0_8;//52.小鲫鱼
	public float oddsfish47_0_6;//53.小黄鳝
	public float oddsfish48_0_6;//54.小黄颡
	public float oddsfish49_0_7;//55.小麻鳗
	public float oddsfish50_0_7;//56.小野鲤
	public float oddsfish51_0_7;//57.小影鱼
	public float oddsfish52_0_5;//58.小贝纳
	public float oddsfish53_0_5;//59.小海龙
	public float oddsfish54_0_5;//60.小蛏子
	public float oddsfish55_0_7;//61.小鲶鱼
	public float oddsfish56_0_55;//62.小鲈鱼
	public float oddsfish57_11;//63.小巴鲫鱼
	public float oddsfish58_0_6;//64.小草鲦
	public float oddsfish59_0_66;//65.小洛氏
	public float oddsfish60_0_7;//66.小波氏
	public float oddsfish61_0_66;//67.小细条
	public float oddsfish62_0_7;//68.小欧华
	public float oddsfish63_0_66;//69.小圆尾
	public float oddsfish64_0_66;//70.小背斑
	public float oddsfish65_0_6;//71.小大眼
	public float oddsfish66_0_6;//72.小美丽
	public float oddsfish67_0_77;//73.小宽体
	public float oddsfish68_0_6;//74.小大刺
	public float oddsfish69_0_8;//75.小唇鱼
	public float oddsfish70_0_8;//76.小脂
	public float oddsfish71_11;//77.小土鱼
	public float oddsfish72_0_7;//78.小异鱼
	public float oddsfish73_0_5;//79.小株
	public float oddsfish27_0_3;//80.中雅罗
	public float oddsfish52_0_15;//81.大贝纳
	public float oddsfish53_0_15;//82.大海龙
	public float oddsfish50_0_3;//83.中野鲤
    public float oddsfish51_0_3;//84.中影鱼
    public float oddsfish55_0_3;//85.中鲶鱼

    public GameObject piao_box_fab;
    public GameObject piao_box_fab2;
    public GameObject febobj;
    public PlayMakerFSM pmfsm_gan;
   
	/// <summary>
	/// FishInit sets this first to the matched row index and then to column 2 of that row.
	/// addfishnum uses the final value in the PlayerPrefs key fish[N].Count and skips 0.
	/// </summary>
	public int fishInitIsNum;
	public yushibuff yushibuffvar;
	public PlayMakerFSM ganfsm;

	public FsmInt dhk_ok_shop_this_goods;
	// Use this for initialization
	void Start () {
		// Only writes to the log; the result does not change the start sequence.
		if (bmob_convar.isNetAndLoginGood()){
			Debug.Log ("登陆过，且网络正常！");
		}

        ReadGuanQiaInfo();
        ReadFishSize();
        ReadFishObj();
        
		
		this.var_Map4OpenIsTrue = true;
		this.var_Map1OpenIsTrue = true;
		this.var_NowMapSelectNum = 1;
		this.guanQiaJieShuosuo ();
		this.tilihuifu ();
		this.scload ();
	
		this.RefreshData ();
		FishItemvar.ShuichiInit ();
	}
	/// <summary>
	/// Opens the 7day panel and decides whether today's reward can be claimed. On first run it
	/// stores yesterday's day of year and a streak of 1, then calls itself once, so the second pass
	/// takes the stored branch. The reward amount is taken from the streak: 0 gives 1000, 1 gives
	/// 1800, and so on up to 6, which gives 14000; 7 gives 10, which AddGold_7day pays as diamonds.
	/// Any positive gap since the stored day enables the button, and a zero gap disables it.
	/// </summary>
	public void day7(){
		Debug.Log ("进入DAY7");
		GameObject UICanvas = GameObject.Find ("Canvas");
		// transform.Find is used because GameObject.Find cannot return an inactive object, and
		// this panel is being activated here.
		GameObject day7obj = UICanvas.transform.Find ("7day").gameObject;
		day7obj.SetActive (true);
		Text button_text= GameObject.Find ("Text7dayButton").GetComponent<Text>();

		// Disabled first, so it stays disabled unless the positive-gap branch enables it.
		Button button = GameObject.Find ("7dayButton").GetComponent<Button>();
		button.interactable=false;
		if (PlayerPrefs.HasKey ("var_savedateday_int") == false) {
			// Yesterday is stored so that the recursive call sees a gap of 1. For example, on day
			// 120 it stores 119.
			var_savedateday_int = System.DateTime.Today.DayOfYear-1;
			PlayerPrefs.SetInt("var_savedateday_int",var_savedateday_int);


			var_alladdday_int = 1;
			PlayerPrefs.SetInt("var_alladdday_int",var_alladdday_int);

			PlayerPrefs.Save();

			Debug.Log ("没有存储过日期，第一次运行，再存储一次");
			// The recursion ends because the key now exists.
			day7();
		}else{
			Debug.Log ("var_savedateday_int存档存在，在此运行，主要为了设置金币变量");
			var_savedateday_int=PlayerPrefs.GetInt("var_savedateday_int");
			Debug.Log ("存储过日期,直接获取为："+var_savedateday_int);

			var_alladdday_int=PlayerPrefs.GetInt("var_alladdday_int");
			// Streak values outside 0 to 7 leave var_addgoldint unchanged. Note that scbutton also
			// writes this field.
			if (var_alladdday_int==0)
				var_addgoldint=1000;
			if (var_alladdday_int==1)
				var_addgoldint=1800;
			if (var_alladdday_int==2)
				var_addgoldint=4000;
			if (var_alladdday_int==3)
				var_addgoldint=7000;
			if (var_alladdday_int==4)
				var_addgoldint=9000;
			if (var_alladdday_int==5)
				var_addgoldint=12000;
			if (var_alladdday_int==6)
				var_addgoldint=14000;
			if (var_alladdday_int==7)
				var_addgoldint=10;
			
		}
		// DayOfYear runs from 1 to 366 and resets each January, so a day saved in December gives a
		// negative gap in January.
		var_nowdateday_int=System.DateTime.Today.DayOfYear;

		// Negative gap: the stored streak goes back to 1 and the saved day becomes today. The
		// checks below therefore see a gap of 0 and show the already-claimed state.
		if ((var_nowdateday_int - var_savedateday_int) < 0) {
			Debug.Log ("FZB，过了一年,超过7天没有签过");
			if(var_nowdateday_int - var_savedateday_int>300){
				open_ok_dhk("请不要使用辅助等修改手段，已记录作弊行为,下次将封停处理。误报请加群123456789");
			}
			fzbLog++;

			
			PlayerPrefs.SetInt("var_alladdday_int",1);
			
			var_savedateday_int=System.DateTime.Today.DayOfYear;
			PlayerPrefs.SetInt("var_savedateday_int",var_savedateday_int);
			PlayerPrefs.Save();

		}
		// Example: saved day 119 and today 121 give a gap of 2, which enables the button just as a
		// gap of 1 would. The stored streak carries on through longer gaps.
		if ((var_nowdateday_int - var_savedateday_int) > 0) {
		
			Debug.Log ("7天内签过到");
			Debug.Log ("具体几天签过到@" + (var_nowdateday_int - var_savedateday_int));
			Debug.Log ("存储时是第几天？" + var_savedateday_int);
			
			
			Debug.Log ("当前是第几天？" + var_nowdateday_int);
			Debug.Log ("几天没有签到？" + (var_nowdateday_int - var_savedateday_int));
			Debug.Log ("连续签到几次？alladdday" + var_alladdday_int);
			button.interactable=true;
			
			button_text.text="领取奖励";
		}else{
			Debug.Log ("7天内没有签过到");
			Debug.Log ("具体几天签过到@" + (var_nowdateday_int - var_savedateday_int));
			Debug.Log ("存储时是第几天？" + var_savedateday_int);
			
			
			Debug.Log ("当前是第几天？" + var_nowdateday_int);
			Debug.Log ("几天没有签到？" + (var_nowdateday_int - var_savedateday_int));
			Debug.Log ("连续签到几次？alladdday" + var_alladdday_int);
			button.interactable=false;
			

			button_text.text="今日已领取";

		}
		PlayerPrefs.Save ();
		Debug.Log ("存储时是第几天？" + var_savedateday_int);
		Debug.Log ("当前是第几天？" + var_nowdateday_int);
		Debug.Log ("几天没有签到？" + (var_nowdateday_int - var_savedateday_int));
		Debug.Log ("连续签到几天？alladdday" + var_alladdday_int);
	}

    //1====
    public void random_init()
    {
        // Prepares one cast in order: the band roll, the crit number, the selected stage's odds
        // with buff(1) applied, the float positions, and last the FSM event. The FSM therefore
        // receives the event only after the fields are updated. var_Random_Num is passed in, but
        // random_count draws its own numbers.
        var_Random_Num = UnityEngine.Random.Range(1, 100);
        random_count(var_Random_Num);
        //设置暴击随机值
        var_Random_Baoji_MaxNum = 4;
        // With a maximum of 4, the integer Random.Range yields 1, 2 or 3.
        var_Random_Baoji_Num = UnityEngine.Random.Range(1, var_Random_Baoji_MaxNum);
		// Reloads and buffs the oddsfish fields before the random fish event below is sent.
		levelbuttonclick (var_levelnowSelect_int);
        //这一步必须存在
        UnityEngine.GameObject.Find("yu obj").GetComponent<getbjfloat>().InitFishFloats();  
		this.behavior = UnityEngine.GameObject.Find ("yu obj").GetComponent<PlayMakerFSM> ();
		this.behavior.Fsm.Event("random fish");
    }
    //1====
    public void random_count(int num)
    {
        // Makes 100 draws of 1 to 99 and maps each to a band: 1 gives 1, 2-4 give 3, 5-10 give 10,
        // 11-30 give 20, 31-60 give 30, and 61-99 give 40. Every draw overwrites var_odds_num, so
        // the last draw decides it, and the argument num is replaced on the first pass. Example: a
        // last draw of 25 leaves 20.
        for (int i = 1; i < 101; i++)
        {

            num = UnityEngine.Random.Range(1, 100);
            if (num == 1)
                var_odds_num = 1;
            if (num > 1 && num <= 4)
                var_odds_num = 3;
            if (num > 4 && num <= 10)
                var_odds_num = 10;
            if (num > 10 && num <= 30)
                var_odds_num = 20;
            if (num > 30 && num <= 60)
                var_odds_num = 30;
            if (num > 60 && num <= 101)
                var_odds_num = 40;

        }

        if (var_NowMapSelectNum == 1)
        {
        }
        if (var_NowMapSelectNum == 2)
        {
        }
        if (var_NowMapSelectNum == 3)
        {
        }
				

    }

	/// <summary>
	/// Recomputes var_levelnow_int from var_level_num and restyles stage buttons guanqia1 to
	/// guanqia41. Stages above it get sprite anniu2 and are disabled, the current stage gets anniu1
	/// and is enabled, and lower stages get anniu3 and are enabled. For levels 1 to 82 the pairing
	/// equals (level + 1) / 2 in integer division, so level 7 gives stage 4; any other level keeps
	/// the previous stage.
	/// </summary>
	public void levelrefresh(){
		int before=var_levelnow_int;
		if (var_level_num ==1||var_level_num == 2)
			var_levelnow_int = 1;
		if (var_level_num == 3||var_level_num == 4)
			var_levelnow_int = 2;
		if (var_level_num == 5||var_level_num == 6)
			var_levelnow_int = 3;
		if (var_level_num == 7||var_level_num == 8)
			var_levelnow_int = 4;
		if (var_level_num == 9||var_level_num == 10)
			var_levelnow_int = 5;
		if (var_level_num == 11||var_level_num == 12)
			var_levelnow_int =6; 
		if (var_level_num == 13||var_level_num == 14) 
			var_levelnow_int =7;
		if (var_level_num == 15||var_level_num == 16)
			var_levelnow_int =8;
		if (var_level_num == 17||var_level_num == 18)
			var_levelnow_int =9;
		if (var_level_num == 19||var_level_num == 20)
			var_levelnow_int =10;
		if (var_level_num == 21||var_level_num == 22)
			var_levelnow_int =11;
		if (var_level_num == 23||var_level_num == 24)
			var_levelnow_int =12;
		if (var_level_num == 25||var_level_num == 26)
			var_levelnow_int =13;
		if (var_level_num == 27||var_level_num == 28)
			var_levelnow_int =14;
		if (var_level_num == 29||var_level_num == 30)
			var_levelnow_int =15;
		if (var_level_num == 31||var_level_num == 32)
			var_levelnow_int =16; 
		if (var_level_num == 33||var_level_num == 34) 
			var_levelnow_int =17;
		if (var_level_num == 35||var_level_num == 36)
			var_levelnow_int =18; 
		if (var_level_num == 37||var_level_num == 38)
			var_levelnow_int =19; 
		if (var_level_num == 39||var_level_num == 40)
			var_levelnow_int =20; 
		if (var_level_num == 41||var_level_num == 42)
			var_levelnow_int =21; 
		if (var_level_num == 43||var_level_num == 44)
			var_levelnow_int =22; 
		if (var_level_num == 45||var_level_num == 46)
			var_levelnow_int =23; 
		if (var_level_num == 47||var_level_num == 48)
			var_levelnow_int =24; 
		if (var_level_num == 49||var_level_num == 50)
			var_levelnow_int =25; 
		if (var_level_num == 51||var_level_num == 52)
			var_levelnow_int =26;
		if (var_level_num == 53||var_level_num == 54) 
			var_levelnow_int =27;
		if (var_level_num == 55||var_level_num == 56)
			var_levelnow_int =28; 
		if (var_level_num == 57||var_level_num == 58)
			var_levelnow_int =29; 
		if (var_level_num == 59||var_level_num == 60)
			var_levelnow_int =30; 
		if (var_level_num == 61||var_level_num == 62)
			var_levelnow_int =31; 
		if (var_level_num == 63||var_level_num == 64)
			var_levelnow_int =32; 
		if (var_level_num == 65||var_level_num == 66)
			var_levelnow_int =33; 
		if (var_level_num == 67||var_level_num == 68)
			var_levelnow_int =34; 
		if (var_level_num == 69||var_level_num == 70)
			var_levelnow_int =35; 
		if (var_level_num == 71||var_level_num == 72)
			var_levelnow_int =36; 
		if (var_level_num == 73||var_level_num == 74)
			var_levelnow_int =37; 
		if (var_level_num == 75||var_level_num == 76)
			var_levelnow_int =38; 
		if (var_level_num == 77||var_level_num == 78)
			var_levelnow_int =39;
		if (var_level_num == 79||var_level_num == 80) 
			var_levelnow_int =40;
		if (var_level_num == 81||var_level_num == 82) 
			var_levelnow_int =41;
		if (before<var_levelnow_int) {
		}
		Debug.Log("已进入levelrefresh(),var_level_num@="+var_level_num);
		// All 41 buttons must exist and be active. GameObject.Find returns null for an inactive
		// object, and GetComponent on that null would throw.
		for (int i = 1; i <= 41; i++) {
			if(i>var_levelnow_int){
				Image image = GameObject.Find ("guanqia"+i).GetComponent<Image> ();
				// Resources.Load needs the sprite under a Resources folder. The 'as Sprite' cast
				// gives null if the loaded asset is not a Sprite.
				object _object = Resources.Load ("anniu2", typeof(Sprite));
				Sprite sprite = _object as Sprite;
				image.sprite = sprite;
				Button Button1 = GameObject.Find ("guanqia"+i).GetComponent<Button> ();
				Button1.interactable = false;
				
			}
			if(i==var_levelnow_int){
				Image image = GameObject.Find ("guanqia"+i).GetComponent<Image> ();
				object _object = Resources.Load ("anniu1", typeof(Sprite));
				Sprite sprite = _object as Sprite;
				image.sprite = sprite;
				Button Button1 = GameObject.Find ("guanqia"+i).GetComponent<Button> ();
				Button1.interactable=true;
				
			}
			if(i<var_levelnow_int){
				Image image = GameObject.Find ("guanqia"+i).GetComponent<Image> ();
				object _object = Resources.Load ("anniu3", typeof(Sprite));
				Sprite sprite = _object as Sprite;
				image.sprite = sprite;
				Button Button1 = GameObject.Find ("guanqia"+i).GetComponent<Button> ();
				Button1.interactable=true;
				
			}
		}
		// Fallback for a level that mapped to no stage, such as level 0. The loop above has
		// already locked every button, so stage 1 is made current here.
		if (var_levelnow_int == 0) {
			var_levelnow_int = 1;
			Image image = GameObject.Find ("guanqia"+1).GetComponent<Image> ();
			object _object = Resources.Load ("anniu1", typeof(Sprite));
			Sprite sprite = _object as Sprite;
			image.sprite = sprite;
			Button Button1 = GameObject.Find ("guanqia"+1).GetComponent<Button> ();
			Button1.interactable = true;
		}
		
	}
    /// <summary>
    /// Reloads saved values and recomputes the level from the weight. If a previous level was
    /// recorded and the level rose by 1, 2 or 3, it shows the level-up panel, calls
    /// PlayerLevelAndGuanqiaF5 once per level gained, and uploads through UpdateGame. A larger rise
    /// or a drop shows nothing. LoadAll overwrites var_fishweight_int from PlayerPrefs, so a new
    /// catch's weight must already be saved for it to count here.
    /// </summary>
    public void guanQiaJieShuosuo()
    {
        LoadAll();	//不放前面就是new有了旧等级继续运行了
        guanQiaJiShuan();	//得到人物等级
        m_guanQiaNowLevelOne = var_level_num;
        Debug.Log("第一次运行，m_guanQiaNowLevelOne赋值为："+m_guanQiaNowLevelOne);
        Debug.Log("计算后的人物等级" + var_level_num);
        // var_level_num_old stays 0 until addfishweight records it, so a call from Start normally
        // returns here.
        if (var_level_num_old == 0)
        {
            return;
        }
        if (var_level_num - var_level_num_old == 1)
        {
			Debug.Log ("升了一级");
			GameObject UICanvas = GameObject.Find ("Canvas");
			GameObject pitch = UICanvas.transform.Find ("leve up Panel").gameObject;
			pitch.SetActive (true);
			// A gain of one level can leave the stage unchanged (level 3 to 4 stays on stage 2).
			// In that case PlayerLevelAndGuanqiaF5 opens no win panel.
			PlayerLevelAndGuanqiaF5 ();
            bmob_convar.UpdateGame();
            return;

        }
        if (var_level_num - var_level_num_old == 2)
        {
			Debug.Log ("升了2级");
			GameObject UICanvas = GameObject.Find ("Canvas");
			GameObject pitch = UICanvas.transform.Find ("leve up Panel").gameObject;
			pitch.SetActive (true);
			// The second call sees before equal to the stage the first call already updated, so
			// the win panel and reward come from the first call only.
			PlayerLevelAndGuanqiaF5 ();
			PlayerLevelAndGuanqiaF5 ();
            bmob_convar.UpdateGame();
            return;

        }
        if (var_level_num - var_level_num_old == 3)
        {
			Debug.Log ("升了3级");
			GameObject UICanvas = GameObject.Find ("Canvas");
			GameObject pitch = UICanvas.transform.Find ("leve up Panel").gameObject;
			pitch.SetActive (true);
			PlayerLevelAndGuanqiaF5 ();
			PlayerLevelAndGuanqiaF5 ();
			PlayerLevelAndGuanqiaF5 ();
            bmob_convar.UpdateGame();
            return;

        }
    }

    /// <summary>
    /// Shows XinshouButton only while the unlocked stage is 1. The button is reached through
    /// transform.Find so it can be found while inactive; if the child is missing, reading
    /// .gameObject on the null result throws before the level is checked.
    /// </summary>
    private void jiaochengbuttonisshow()
    {
        if (GameObject.Find("Canvas").transform.Find("XinshouButton").gameObject && this.var_levelnow_int == 1)
        {

            GameObject UICanvas = GameObject.Find("Canvas");
            GameObject pitch = UICanvas.transform.Find("XinshouButton").gameObject;
            pitch.SetActive(true);
        }
        else
        {
            GameObject UICanvas = GameObject.Find("Canvas");
            GameObject pitch = UICanvas.transform.Find("XinshouButton").gameObject;
            pitch.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds all 42 GuanQiaInfo slots and fills them from guanqiainfo. Each line is
    /// index|levelcontent| followed by 87 numbers in columns 2 to 88, in the fixed order assigned
    /// below, and the index must be between 0 and 41. float.Parse uses the current culture, so the
    /// decimal separator in the asset must match it. levelbuttonclick calls this on every stage
    /// selection, which discards any earlier changes to GuanQia.
    /// </summary>
    private void ReadGuanQiaInfo()
    {
        for(int i=0;i<42;i++)
        {
            GuanQia[i] = new GuanQiaInfo();
        }

        string data2 = guanqiainfo.ToString();
       
        // A trailing newline in the asset produces an empty last line, on which int.Parse throws.
        string[] lines = data2.Split('\n');
        foreach (string line in lines)
        {
            string[] values = line.Split('|');
            int index = int.Parse(values[0]);
            GuanQia[index].levelcontent = values[1];
            GuanQia[index].oddsfish1_0_15 = float.Parse(values[2]);
            GuanQia[index].oddsfish1_0_3 = float.Parse(values[3]);
            GuanQia[index].oddsfish1_0_5 = float.Parse(values[4]);
            GuanQia[index].oddsfish2_0_15 = float.Parse(values[5]);
            GuanQia[index].oddsfish2_0_3 = float.Parse(values[6]);
            GuanQia[index].oddsfish3_0_5 = float.Parse(values[7]);
            GuanQia[index].oddsfish4_0_5 = float.Parse(values[8]);
            GuanQia[index].oddsfish5_0_5 = float.Parse(values[9]);
            GuanQia[index].oddsfish6_0_5 = float.Parse(values[10]);
            GuanQia[index].oddsfish7_0_3 = float.Parse(values[11]);
            GuanQia[index].oddsfish8_0_3 = float.Parse(values[12]);
            GuanQia[index].oddsfish9_0_55 = float.Parse(values[13]);
            GuanQia[index].oddsfish10_0_3 = float.Parse(values[14]);
            GuanQia[index].oddsfish11_0_5 = float.Parse(values[15]);
            GuanQia[index].oddsfish12_0_5 = float.Parse(values[16]);
            GuanQia[index].oddsfish13_0_7 = float.Parse(values[17]);
            GuanQia[index].oddsfish14_0_7 = float.Parse(values[18]);
            GuanQia[index].oddsfish15_0_5 = float.Parse(values[19]);
            GuanQia[index].oddsfish16_0_5 = float.Parse(values[20]);
            GuanQia[index].oddsfish17_0_5 = float.Parse(values[21]);
            GuanQia[index].oddsfish18_0_5 = float.Parse(values[22]);
            GuanQia[index].oddsfish19_0_5 = float.Parse(values[23]);
            GuanQia[index].oddsfish20_0_5 = float.Parse(values[24]);
            GuanQia[index].oddsfish21_0_55 = float.Parse(values[25]);
            GuanQia[index].oddsfish22_0_55 = float.Parse(values[26]);
            GuanQia[index].oddsfish23_0_55 = float.Parse(values[27]);
            GuanQia[index].oddsfish24_0_55 = float.Parse(values[28]);
            GuanQia[index].oddsfish3_0_3 = float.Parse(values[29]);
            GuanQia[index].oddsfish4_0_3 = float.Parse(values[30]);
            GuanQia[index].oddsfish5_0_3 = float.Parse(values[31]);
            GuanQia[index].oddsfish6_0_3 = float.Parse(values[32]);
            GuanQia[index].oddsfish7_0_5 = float.Parse(values[33]);
            GuanQia[index].oddsfish8_0_5 = float.Parse(values[34]);
            GuanQia[index].oddsfish25_0_8 = float.Parse(values[35]);
            GuanQia[index].oddsfish26_0_5 = float.Parse(values[36]);
            GuanQia[index].oddsfish27_0_7 = float.Parse(values[37]);
            GuanQia[index].oddsfish28_0_5 = float.Parse(values[38]);
            GuanQia[index].oddsfish29_0_7 = float.Parse(values[39]);
            GuanQia[index].oddsfish30_11 = float.Parse(values[40]);
            GuanQia[index].oddsfish31_0_5 = float.Parse(values[41]);
            GuanQia[index].oddsfish32_0_55 = float.Parse(values[42]);
            GuanQia[index].oddsfish33_0_66 = float.Parse(values[43]);
            GuanQia[index].oddsfish34_0_66 = float.Parse(values[44]);
            GuanQia[index].oddsfish35_0_77 = float.Parse(values[45]);
            GuanQia[index].oddsfish36_0_77 = float.Parse(values[46]);
            GuanQia[index].oddsfish37_0_6 = float.Parse(values[47]);
            GuanQia[index].oddsfish38_0_5 = float.Parse(values[48]);
            GuanQia[index].oddsfish39_0_8 = float.Parse(values[49]);
            GuanQia[index].oddsfish40_0_6 = float.Parse(values[50]);
            GuanQia[index].oddsfish41_0_7 = float.Parse(values[51]);
            GuanQia[index].oddsfish42_0_5 = float.Parse(values[52]);
            GuanQia[index].oddsfish43_0_55 = float.Parse(values[53]);
            GuanQia[index].oddsfish44_0_55 = float.Parse(values[54]);
            GuanQia[index].oddsfish45_0_55 = float.Parse(values[55]);
            GuanQia[index].oddsfish46_0_8 = float.Parse(values[56]);
            GuanQia[index].oddsfish47_0_6 = float.Parse(values[57]);
            GuanQia[index].oddsfish48_0_6 = float.Parse(values[58]);
            GuanQia[index].oddsfish49_0_7 = float.Parse(values[59]);
            GuanQia[index].oddsfish50_0_7 = float.Parse(values[60]);
            GuanQia[index].oddsfish51_0_7 = float.Parse(values[61]);
            GuanQia[index].oddsfish52_0_5 = float.Parse(values[62]);
            GuanQia[index].oddsfish53_0_5 = float.Parse(values[63]);
            GuanQia[index].oddsfish54_0_5 = float.Parse(values[64]);
            GuanQia[index].oddsfish55_0_7 = float.Parse(values[65]);
            GuanQia[index].oddsfish56_0_55 = float.Parse(values[66]);
            GuanQia[index].oddsfish57_11 = float.Parse(values[67]);
            GuanQia[index].oddsfish58_0_6 = float.Parse(values[68]);
            GuanQia[index].oddsfish59_0_66 = float.Parse(values[69]);
            GuanQia[index].oddsfish60_0_7 = float.Parse(values[70]);
            GuanQia[index].oddsfish61_0_66 = float.Parse(values[71]);
            GuanQia[index].oddsfish62_0_7 = float.Parse(values[72]);
            GuanQia[index].oddsfish63_0_66 = float.Parse(values[73]);
            GuanQia[index].oddsfish64_0_66 = float.Parse(values[74]);
            GuanQia[index].oddsfish65_0_6 = float.Parse(values[75]);
            GuanQia[index].oddsfish66_0_6 = float.Parse(values[76]);
            GuanQia[index].oddsfish67_0_77 = float.Parse(values[77]);
            GuanQia[index].oddsfish68_0_6 = float.Parse(values[78]);
            GuanQia[index].oddsfish69_0_8 = float.Parse(values[79]);
            GuanQia[index].oddsfish70_0_8 = float.Parse(values[80]);
            GuanQia[index].oddsfish71_11 = float.Parse(values[81]);
            GuanQia[index].oddsfish72_0_7 = float.Parse(values[82]);
            GuanQia[index].oddsfish73_0_5 = float.Parse(values[83]);
            GuanQia[index].oddsfish27_0_3 = float.Parse(values[84]);
            GuanQia[index].oddsfish52_0_15 = float.Parse(values[85]);
            GuanQia[index].oddsfish53_0_15 = float.Parse(values[86]);
            GuanQia[index].oddsfish50_0_3 = float.Parse(values[87]);
            GuanQia[index].oddsfish51_0_3 = float.Parse(values[88]);

        }
        Debug.Log("读取结束");
    }

    /// <summary>
    /// Fills the 11 FishZero rows from fishzero, one line per size:
    /// index|HongSpeed|HongSubSpeed|LvSpeed|LvSubSpeed|LvSpeedBaoji|Random_Baoji_MaxNum.
    /// InitAttribute indexes this array with a fish's FishSize, so every size used in fishobjinfo
    /// needs a row here.
    /// </summary>
    private void ReadFishSize()
    {
        Debug.Log("ReadFishSize===========================================================");
        for (int i = 0; i < 11; i++)
        {
            fishZero[i] = new FishZero();
        }

        string data2= fishzero.ToString();
        
        string[] lines = data2.Split('\n');
        foreach (string line in lines)
        {
            string[] values = line.Split('|');
            int index = int.Parse(values[0]);
            fishZero[index].HongSpeed = float.Parse(values[1]);
            fishZero[index].HongSubSpeed = float.Parse(values[2]);
            fishZero[index].LvSpeed = float.Parse(values[3]);
            fishZero[index].LvSubSpeed = float.Parse(values[4]);
            fishZero[index].LvSpeedBaoji = float.Parse(values[5]);
            fishZero[index].Random_Baoji_MaxNum = int.Parse(values[6]);

        }

    }

    /// <summary>
    /// Loads fish records from fishobjinfo, 13 columns per line. A new FishObjectInfo is created at
    /// the line's 1-based position, but the fields are written at the index in column 0, so each
    /// line's index must equal its position. The counter stops at the 99th line, so at most 98
    /// records load. Gold and weight each have a minimum and a maximum column for FishInit's rolls.
    /// </summary>
    private void ReadFishObj()
    {
        Debug.Log("进入ReadFishObj");

        string data2 = fishobjinfo.ToString();
        
        string[] lines = data2.Split('\n');
        int zero=0;

        foreach (string line in lines)
        {
            zero++;
            if(zero>=99)
                break;
            fishObjs[zero] = new FishObjectInfo();
            string[] values = line.Split('|');
            int index = int.Parse(values[0]);
            fishObjs[index].FishPrefab = values[1];
            fishObjs[index].fishInitIsNum = int.Parse(values[2]);
            fishObjs[index].WinFishName = values[3];
            fishObjs[index].WinDiamond = int.Parse(values[4]);
            fishObjs[index].WinFishNum = int.Parse(values[5]);
            // Length is not stored in the asset; FishInit derives it from the weight.
            fishObjs[index].WinLong = 0;
            fishObjs[index].WinFishZhao_True = values[6];
            fishObjs[index].PiaoNum = int.Parse(values[7]);
            fishObjs[index].FishSize = int.Parse(values[8]);
            fishObjs[index].WinGlodMini = int.Parse(values[9]);
            fishObjs[index].WinGlodMax = int.Parse(values[10]);
            fishObjs[index].WinFishWeightMini = int.Parse(values[11]);
            fishObjs[index].WinFishWeightMax = int.Parse(values[12]);

		}


    }
   /// <summary>
   /// Replaces whatever is under bg_pos with one background prefab chosen by num in blocks of four:
   /// 1-4 use bgprefab1, 5-8 bgprefab2, 9-12 bgprefab3, 13-16 bgprefab5, and 17 and above
   /// bgprefab4. num of 0 or less only clears. Destroy is deferred to the end of the frame, so
   /// childCount stays fixed while the loop walks the children by index.
   /// </summary>
   private void bgswitch(int num){
		for (int i=0; i<GameObject.Find("bg_pos").transform.childCount; i++) {
			GameObject scObj=GameObject.Find("bg_pos").transform.GetChild(i).gameObject;
			Destroy(scObj);
		}
		
		if(num>=1&&num<=4){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab1);
			
			// Passing false keeps the prefab's local position, rotation and scale under the new
			// parent.
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=5&&num<=8){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab2);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=9&&num<=12){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab3);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=13&&num<=16){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab5);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=17&&num<=20){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=21&&num<=24){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=25&&num<=28){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=29&&num<=32){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=33&&num<=36){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=37&&num<=40){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}
		if(num>=41){
			GameObject UICanvas = GameObject.Find("bg_pos");
			GameObject cunzhuang=Instantiate(bgprefab4);
			
			cunzhuang.transform.SetParent(UICanvas.transform,false);
		}

	}
	/// <summary>
	/// Selects stage num: reloads the stage table, writes the stage texts, copies that stage's row
	/// into the oddsfish fields, writes the completion text, and then applies buff(1). The copy and
	/// the texts run only while levelcontentText is active; without it the fields keep their
	/// previous values and buff(1) adds to them again. num must be between 0 and 41 for GuanQia,
	/// and num * 2 + 1 must be at most 100 for var_level_num_exp.
	/// </summary>
	private void levelbuttonclick(int num)
	{
	
		ReadGuanQiaInfo ();
	
		if (GameObject.Find("levelcontentText")!=null) {
			Text leveldownText=GameObject.Find("levelcontentText").GetComponent<Text>();

		}
		// Stage 0 gets a placeholder text, but the method continues with row 0.
		if (num == 0) {
			if (GameObject.Find("levelcontentText")!=null) {
				Text leveldownText2=GameObject.Find("levelcontentText").GetComponent<Text>();
				leveldownText2.text="第0关,错语";
			}
		}
		//==============选中蓝色关卡，右侧变化（非第1关）
		var_levelnowSelect_int = num;

		if (GameObject.Find("levelcontentText")!=null) {
			Text leveldownText=GameObject.Find("levelcontentText").GetComponent<Text>();
			Text leveldownText2=GameObject.Find("levelcontentText2").GetComponent<Text>();
			Text leveldownText3=GameObject.Find("levelcontentText3").GetComponent<Text>();
			leveldownText.text="【本关新增】："+GuanQia[num].levelcontent;
			// Stage 41 has no row 42 to preview.
			if(num!=41)
				leveldownText2.text="【下关解锁】："+GuanQia[num+1].levelcontent;
			leveldownText3.text="【通关奖励】：钻石+6";
			var_levelnowSelect_int = num;		
			
			oddsfish1_0_15=GuanQia[num].oddsfish1_0_15;//1.大青鱼
			oddsfish1_0_3=GuanQia[num].oddsfish1_0_3;
			oddsfish1_0_5=GuanQia[num].oddsfish1_0_5;
			oddsfish2_0_15=GuanQia[num].oddsfish2_0_15;//2.大鸿鱼
			oddsfish2_0_3=GuanQia[num].oddsfish2_0_3;
			oddsfish3_0_5=GuanQia[num].oddsfish3_0_5;//3.大黑鱼
			oddsfish4_0_5=GuanQia[num].oddsfish4_0_5;//4.大草鱼
			oddsfish5_0_5=GuanQia[num].oddsfish5_0_5;//5.大鲢鱼
			oddsfish6_0_5=GuanQia[num].oddsfish6_0_5;//6.大鳙鱼
			oddsfish7_0_3=GuanQia[num].oddsfish7_0_3;//7.小泥鳅
			oddsfish8_0_3=GuanQia[num].oddsfish8_0_3;//8.中泥鳅
			oddsfish9_0_55=GuanQia[num].oddsfish9_0_55;//9.小鲍鱼
			oddsfish10_0_3=GuanQia[num].oddsfish10_0_3;//10.中鲍鱼
			oddsfish11_0_5=GuanQia[num].oddsfish11_0_5;//11.小鳑鲏
			oddsfish12_0_5=GuanQia[num].oddsfish12_0_5;//12.中鳑鲏
			oddsfish13_0_7=GuanQia[num].oddsfish13_0_7;//13.小东方
			oddsfish14_0_7=GuanQia[num].oddsfish14_0_7;//14.中东方
			oddsfish15_0_5=GuanQia[num].oddsfish15_0_5;//15.小翘嘴
			oddsfish16_0_5=GuanQia[num].oddsfish16_0_5;//16.中翘嘴
			oddsfish17_0_5=GuanQia[num].oddsfish17_0_5;//17.小刺鳅
			oddsfish18_0_5=GuanQia[num].oddsfish18_0_5;//18.中刺鳅
			oddsfish19_0_5=GuanQia[num].oddsfish19_0_5;//19.小中华
			oddsfish20_0_5=GuanQia[num].oddsfish20_0_5;//20.中中华
			oddsfish21_0_55=GuanQia[num].oddsfish21_0_55;//21.小圆腔
			oddsfish22_0_55=GuanQia[num].oddsfish22_0_55;//22.中圆腔
			oddsfish23_0_55=GuanQia[num].oddsfish23_0_55;//23.小圆鱼
			oddsfish24_0_55=GuanQia[num].oddsfish24_0_55;//24.中圆鱼
			oddsfish3_0_3=GuanQia[num].oddsfish3_0_3;//25.中黑鱼
			oddsfish4_0_3=GuanQia[num].oddsfish4_0_3;//26.中草鱼
			oddsfish5_0_3=GuanQia[num].oddsfish5_0_3;//27.中鲢鱼
			oddsfish6_0_3=GuanQia[num].oddsfish6_0_3;//28.中鳙鱼
			oddsfish7_0_5=GuanQia[num].oddsfish7_0_5;//29.大泥鳅
			oddsfish8_0_5=GuanQia[num].oddsfish8_0_5;//30.大鲍鱼
			oddsfish25_0_8=GuanQia[num].oddsfish25_0_8;//31.小䱻鱼
			oddsfish26_0_5=GuanQia[num].oddsfish26_0_5;//32.小白鲢
			oddsfish27_0_7=GuanQia[num].oddsfish27_0_7;//33.小雅罗
			oddsfish28_0_5=GuanQia[num].oddsfish28_0_5;//34.小棒花
			oddsfish29_0_7=GuanQia[num].oddsfish29_0_7;//35.小细鳞
			oddsfish30_11=GuanQia[num].oddsfish30_11;//36.小麦穗
			oddsfish31_0_5=GuanQia[num].oddsfish31_0_5;//37.小马口
			oddsfish32_0_55=GuanQia[num].oddsfish32_0_55;//38.小长丝
			oddsfish33_0_66=GuanQia[num].oddsfish33_0_66;//39.小红鲌
			oddsfish34_0_66=GuanQia[num].oddsfish34_0_66;//40.小草鱼
			oddsfish35_0_77=GuanQia[num].oddsfish35_0_77;//41.小鲮鱼
			oddsfish36_0_77=GuanQia[num].oddsfish36_0_77;//42.小赤眼
			oddsfish37_0_6=GuanQia[num].oddsfish37_0_6;//43.小鲴
			oddsfish38_0_5=GuanQia[num].oddsfish38_0_5;//44.小短鳍
			oddsfish39_0_8=GuanQia[num].oddsfish39_0_8;//45.小棒䱻
			oddsfish40_0_6=GuanQia[num].oddsfish40_0_6;//46.小鲇鱼
			oddsfish41_0_7=GuanQia[num].oddsfish41_0_7;//47.小鲤鱼
			oddsfish42_0_5=GuanQia[num].oddsfish42_0_5;//48.小翘嘴鲌
			oddsfish43_0_55=GuanQia[num].oddsfish43_0_55;//49.小黄尾
			oddsfish44_0_55=GuanQia[num].oddsfish44_0_55;//50.小银鲫
			oddsfish45_0_55=GuanQia[num].oddsfish45_0_55;//51小子陵
			oddsfish46_0_8=GuanQia[num].oddsfish46_0_8;//52.小鲫鱼
			oddsfish47_0_6=GuanQia[num].oddsfish47_0_6;//53.小黄鳝
			oddsfish48_0_6=GuanQia[num].oddsfish48_0_6;//54.小黄颡
			oddsfish49_0_7=GuanQia[num].oddsfish49_0_7;//55.小麻鳗
			oddsfish50_0_7=GuanQia[num].oddsfish50_0_7;//56.小野鲤
			oddsfish51_0_7=GuanQia[num].oddsfish51_0_7;//57.小影鱼
			oddsfish52_0_5=GuanQia[num].oddsfish52_0_5;//58.小贝纳
			oddsfish53_0_5=GuanQia[num].oddsfish53_0_5;//59.小海龙
			oddsfish54_0_5=GuanQia[num].oddsfish54_0_5;//60.小蛏子
			oddsfish55_0_7=GuanQia[num].oddsfish55_0_7;//61.小鲶鱼
			oddsfish56_0_55=GuanQia[num].oddsfish56_0_55;//62.小鲈鱼
			oddsfish57_11=GuanQia[num].oddsfish57_11;//63.小巴鲫鱼
			oddsfish58_0_6=GuanQia[num].oddsfish58_0_6;//64.小草鲦
			oddsfish59_0_66=GuanQia[num].oddsfish59_0_66;//65.小洛氏
			oddsfish60_0_7=GuanQia[num].oddsfish60_0_7;//66.小波氏
			oddsfish61_0_66=GuanQia[num].oddsfish61_0_66;//67.小细条
			oddsfish62_0_7=GuanQia[num].oddsfish62_0_7;//68.小欧华
			oddsfish63_0_66=GuanQia[num].oddsfish63_0_66;//69.小圆尾
			oddsfish64_0_66=GuanQia[num].oddsfish64_0_66;//70.小背斑
			oddsfish65_0_6=GuanQia[num].oddsfish65_0_6;//71.小大眼
			oddsfish66_0_6=GuanQia[num].oddsfish66_0_6;//72.小美丽
			oddsfish67_0_77=GuanQia[num].oddsfish67_0_77;//73.小宽体
			oddsfish68_0_6=GuanQia[num].oddsfish68_0_6;//74.小大刺
			oddsfish69_0_8=GuanQia[num].oddsfish69_0_8;//75.小唇鱼
			oddsfish70_0_8=GuanQia[num].oddsfish70_0_8;//76.小脂
			oddsfish71_11=GuanQia[num].oddsfish71_11;//77.小土鱼
			oddsfish72_0_7=GuanQia[num].oddsfish72_0_7;//78.小异鱼
			oddsfish73_0_5=GuanQia[num].oddsfish73_0_5;//79.小株
			oddsfish27_0_3=GuanQia[num].oddsfish27_0_3;//80.中雅罗
			oddsfish52_0_15=GuanQia[num].oddsfish52_0_15;//81.大贝纳
			oddsfish53_0_15=GuanQia[num].oddsfish53_0_15;//82.大海龙
			oddsfish50_0_3=GuanQia[num].oddsfish50_0_3;//83.中野鲤
			oddsfish51_0_3=GuanQia[num].oddsfish51_0_3;//84.中影鱼
			oddsfish55_0_3=GuanQia[num].oddsfish55_0_3;//85.中鲶鱼
		}
		if (num != 1) {
			if (GameObject.Find("levelcontentText")!=null) {
				Text leveldownText=GameObject.Find("levelcontentText (1)").GetComponent<Text>();
				Text leveldownText2=GameObject.Find("levelcontentText4").GetComponent<Text>();
				Text leveldownText3=GameObject.Find("levelcontentText5").GetComponent<Text>();
				leveldownText.text="第"+num.ToString()+"关";
				// The stage counts as passed when the weight exceeds the threshold of level num *
				// 2 + 1. For example, stage 5 compares with level 11's threshold, and level 11 is
				// also the level that maps to stage 6.
				if (var_fishweight_int > var_level_num_exp[num * 2 + 1]) {
					leveldownText2.text = "【通关条件】：已达成";
				} else {
					leveldownText2.text = "【通关条件】：等级达到" + (num*2 + 1) + "级";
				}
				Debug.Log ("var_levelnow_int"+var_levelnow_int);
				leveldownText3.text="完成度："+var_fishweight_int.ToString () + "/" +var_level_num_exp[num*2+1].ToString ();
			
			}
			
		}else if (GameObject.Find("levelcontentText")!=null) {
			Text leveldownText=GameObject.Find("levelcontentText (1)").GetComponent<Text>();
			Text leveldownText2=GameObject.Find("levelcontentText4").GetComponent<Text>();
			Text leveldownText3=GameObject.Find("levelcontentText5").GetComponent<Text>();
			// Stage 1 uses fixed texts, level 3 and a target of 280, instead of reading the table.
			leveldownText.text="第1关";
			leveldownText2.text="【通关条件】：等级达到3级";
			leveldownText3.text="完成度："+var_fishweight_int.ToString () + "/280";

		}

		// Applied after the copy, so each selection starts from the table values plus one round of
		// modifiers.
		buff (1);  //鱼种类概率加成
	}
	/// <summary>
	/// Resets slots 7, 8 and 9 to 10, 5 and 0, both in memory and in PlayerPrefs. The other slots
	/// are left as they are.
	/// </summary>
	private void scsave()
	{
		
		var_sc_yunum [7] = 10;
		var_sc_yunum [8] = 5;
		var_sc_yunum [9] = 0;
		PlayerPrefs.SetInt ("var_sc_yunum7", 10);
		PlayerPrefs.SetInt ("var_sc_yunum8", 5);
		PlayerPrefs.SetInt ("var_sc_yunum9", 0);
		PlayerPrefs.Save ();

	}
	/// <summary>
	/// Creates the count array and writes keys 7, 8 and 9 back with their stored values or their
	/// defaults (10, 5 and 0). It loads all 24 slots into memory and their labels only when
	/// ylGameObject is active; otherwise the slots other than 7 to 9 stay 0 in memory. It then sets
	/// the full-batch multiplier from the streak: 0 or 1 gives 1.2, 2 gives 1.5, 3 gives 2, 4 gives
	/// 2.5, 5 gives 3, 6 gives 4 and 7 gives 7. Any other value leaves the previous multiplier.
	/// </summary>
	private void scload()
	{
		var_sc_yunum = new int[25];
		var_sc_yunum [7] = 10;
		var_sc_yunum [8] = 5;
		var_sc_yunum [9] = 0;
		PlayerPrefs.SetInt ("var_sc_yunum7", PlayerPrefs.GetInt ("var_sc_yunum7", 10));
		PlayerPrefs.SetInt ("var_sc_yunum8", PlayerPrefs.GetInt ("var_sc_yunum8", 5));
		PlayerPrefs.SetInt ("var_sc_yunum9", PlayerPrefs.GetInt ("var_sc_yunum9", 0));
		PlayerPrefs.Save ();
		
		if (GameObject.Find("ylGameObject")) {
		
			for (int i = 1; i < 25; i++) {
				// Keys that were never written return 0 from GetInt, so unsold slots read as
				// empty.
				var_sc_yunum [i]=PlayerPrefs.GetInt ("var_sc_yunum"+i);
				GameObject.Find ("scyu"+i+"Text 1").GetComponent<Text>().text=var_sc_yunum [i].ToString ();
				Debug.Log("var_sc_yunum[i]"+var_sc_yunum[i]);
			}
		}
		var_alladdday_int=PlayerPrefs.GetInt("var_alladdday_int");
		if (var_alladdday_int==0 ||var_alladdday_int ==1) 
			var_scyubeilv_double=1.2;
		
		if (var_alladdday_int==2) 
			var_scyubeilv_double=1.5;

		if (var_alladdday_int==3) 
			var_scyubeilv_double=2;

		if (var_alladdday_int==4) 
			var_scyubeilv_double=2.5;

		if (var_alladdday_int==5) 
			var_scyubeilv_double=3;

		if (var_alladdday_int==6) 
			var_scyubeilv_double=4;

		if (var_alladdday_int==7) 
			var_scyubeilv_double=7;
		Debug.Log("当天连续签到为"+var_alladdday_int+"天，倍率为"+var_scyubeilv_double+"倍");
	}
	// Update is called once per frame
	void Update () {
	}
	   //=====利好商城猫的部分============
	public void scbutton(int num){
		// Prices the batch in slot num (1 to 24) and opens a dialog through the sc FSM. Fewer than
		// 1 fish shows the empty message. 1 to 9 fish sell at plain price, so slot 1 with 5 fish
		// gives 80 * 5 = 400. Exactly 10 fish use the multiplier, so with 1.5 the total is 80 * 10
		// * 1.5 = 1200 after the cast to int. More than 10 sets no total and opens no dialog. The
		// total goes into var_addgoldint.
		yuonegold = new int[25];
		yuonegold [1] = 80;
		yuonegold [2] = 30;
		yuonegold [3] = 120;
		yuonegold [4] = 200;
		yuonegold [5] = 150;
		yuonegold [6] = 220;
		yuonegold [7] = 210;
		yuonegold [8] = 170;
		yuonegold [9] = 210;
		yuonegold [10] = 220;
		yuonegold [11] = 500;
		yuonegold [12] = 600;
		yuonegold [13] = 2000;
		yuonegold [14] = 1500;
		yuonegold [15] = 800;
		yuonegold [16] = 1200;
		yuonegold [17] = 2300;
		yuonegold [18] = 2200;
		yuonegold [19] = 2400;
		yuonegold [20] = 2500;
		yuonegold [21] = 50;
		yuonegold [22] = 40;
		yuonegold [23] = 20;
		yuonegold [24] = 60;
		// The logged total always includes the multiplier, whatever the count.
		Debug.Log ("点击到了，此鱼单价为："+yuonegold[num]+"数量为："+var_sc_yunum[num]+"当前倍率："+var_scyubeilv_double+",总价："+yuonegold[num]*var_sc_yunum[num]*var_scyubeilv_double);
		var_NowMallFish_int = num;
		if (var_sc_yunum [num] < 1) {
			Debug.Log ("没有这种鱼！var_sc_yunum[num]="+var_sc_yunum[num]);
			GameObject.Find ("sc").GetComponent<PlayMakerFSM> ().Fsm.Event ("tanchu okdhk");
			GameObject.Find ("OkDhkText").GetComponent<Text> ().text = "没有这种鱼，快点去钓吧！";
		}
		if (var_sc_yunum [num] >= 1 && var_sc_yunum [num] < 10) {
			var_NowFishAllSell_int = yuonegold [num] * var_sc_yunum [num];
			Debug.Log ("不足10条，现在售出无倍率加成（建议满10条再售出），当前一共可售878金币。");
			GameObject.Find ("sc").GetComponent<PlayMakerFSM> ().Fsm.Event ("tanchu oknotdhk");
			GameObject.Find ("OkNotText").GetComponent<Text> ().text = "不足10条，不能享受倍率，当前一共可售" + var_NowFishAllSell_int.ToString () + "金币，确认出售吗？";
			var_addgoldint = var_NowFishAllSell_int;
		}
		if (var_sc_yunum [num] == 10) {
			var_NowFishAllSell_int = (int)(yuonegold [num] * var_sc_yunum [num] * var_scyubeilv_double);
			GameObject.Find ("sc").GetComponent<PlayMakerFSM> ().Fsm.Event ("tanchu oknotdhk");
			GameObject.Find ("OkNotText").GetComponent<Text> ().text = "满10条，享受倍率，当前一共可售" + var_NowFishAllSell_int.ToString () + "金币，确认出售吗？";
			var_addgoldint = var_NowFishAllSell_int;
		}
	}
	/// <summary>
	/// Clears the slot chosen by the last scbutton call. It calls SetInt without Save, so the
	/// change reaches disk at the next PlayerPrefs.Save or when the application quits.
	/// </summary>
	public void mallsell(){
		var_sc_yunum[var_NowMallFish_int] = 0;
		PlayerPrefs.SetInt ("var_sc_yunum"+var_NowMallFish_int, var_sc_yunum[var_NowMallFish_int]);
	}

	/// <summary>
	/// Applies the first-run gifts, unlocks the pay switch above level 3, redraws the experience
	/// bar and counters, runs VipInit, saves through SaveAll and toggles the pay buttons. Because
	/// it ends in SaveAll, any caller that changes values and then calls this method persists them.
	/// Texttili, TextGold and TextDiamond must be active, since their Find results are used without
	/// checks.
	/// </summary>
	public void RefreshData(){
		Debug.Log ("进入RefreshData");
		Debug.Log ("firstTime@="+firstTime);
		// Counts as a first run when firstTime is not 1 or the key is missing; the field comes
		// from LoadAll, so a fresh install reads 0. The gift sets var_tili_int to 50 rather than
		// adding 50.
		if(firstTime!=1||(PlayerPrefs.HasKey ("firstTime")==false)){
			Debug.Log ("第一次运行！或不存在，firstTime="+firstTime);
			firstTime=1;
			PlayerPrefs.SetInt ("firstTime", 1);	

			var_tili_int=50;//第一次运行赠送体力50
			yushibuffvar.onerun_addfood1();//第一次运行赠送泡面
		}else{
			Debug.Log ("第N次运行！现在的金币为：@"+var_gold_int+"PlayerPrefs中var=@"+PlayerPrefs.GetInt("var_gold_int"));
		}

		// Once the switch is 1, no method here sets it back.
		if (var_level_num>3){
			PlayerPrefs.SetInt ("LoginPaySwitch", 1);
			PlayerPrefs.Save();
		}

		Debug.Log("var_level_num@"+var_level_num);
		var_NowLevelExp_num=var_level_num_exp[var_level_num];
		// Progress inside the current level: (weight - threshold[level]) / (threshold[level+1] -
		// threshold[level]). Example: thresholds 100 and 280 with a weight of 190 give 90 / 180 =
		// 0.5, shown as 50% because the '00%' format multiplies by 100.
		var_Exp_float=(float)(var_fishweight_int-var_NowLevelExp_num)/(float)(var_level_num_exp[var_level_num + 1]-var_NowLevelExp_num);
		if(GameObject.Find("Image_expfloat")){
			
			GameObject getOrder = GameObject.Find ("Image_expfloat");
			getOrder.transform.localScale = new Vector3(var_Exp_float, 1,1);
			Text exptext=GameObject.Find("Text_expbfb").GetComponent<Text>();
			exptext.text = var_Exp_float.ToString("00%");
			
		}

		if (GameObject.Find("LevelText")!=null) {
			Text getthingstext=GameObject.Find("LevelText").GetComponent<Text>();
			getthingstext.text=var_level_num.ToString ();
		}
		Text tilitext=GameObject.Find("Texttili").GetComponent<Text>();
		Text GoldText = GameObject.Find ("TextGold").GetComponent<Text> ();
		Text DiamondText = GameObject.Find ("TextDiamond").GetComponent<Text> ();

		
		GoldText.text=var_gold_int.ToString();

		DiamondText.text=var_diamond_int.ToString();
		tilitext.text=var_tili_int.ToString();
		BmobPayConsolevar.VipInit ();
		SaveAll ();
		if (PlayerPrefs.GetInt ("LoginPaySwitch") != 1) {
			if (GameObject.Find ("user button")) {
				GameObject.Find ("user button").SetActive (false);
			}
			if (GameObject.Find ("maskpay")) {
				GameObject.Find ("maskpay").SetActive (true);
			}
			if (GameObject.Find ("Button_chongzhi")) {
				GameObject.Find ("Button_chongzhi").SetActive (true);
			}
			if (GameObject.Find ("Button_shouchong")) {
				GameObject.Find ("Button_shouchong").SetActive (true);
			}
		} else {
			// transform.Find reaches these buttons even while they are inactive, which
			// GameObject.Find cannot, so they can be switched back on.
			GameObject UICanvas = GameObject.Find ("Canvas");
			GameObject userButton = UICanvas.transform.Find ("index/user button").gameObject;
			GameObject chongzhiButton = UICanvas.transform.Find ("index/Button_chongzhi").gameObject;
			GameObject shouchongButton = UICanvas.transform.Find ("index/Button_shouchong").gameObject;
			if (userButton) {
				userButton.SetActive (true);
				chongzhiButton.SetActive (true);
				shouchongButton.SetActive (true);
			}
			if (GameObject.Find ("maskpay")) {
				GameObject.Find ("maskpay").SetActive (false);
			}
		}
	}
	/// <summary>
	/// Recomputes the unlocked stage from the level with the same pairing as levelrefresh. Only
	/// when the stage rose does it open the guanqia win Panel, grant 6 of var_diamond_int and 10 of
	/// var_tili_int through AddDiamondAndTil_winbox, and send gan back to the rod FSM. It does not
	/// restyle the stage buttons.
	/// </summary>
	public void PlayerLevelAndGuanqiaF5()
	{
		Debug.Log ("进入PlayerLevelAndGuanqiaF5子程序，m_guanQiaNowLevelOne为@"+m_guanQiaNowLevelOne+"var_level_num为@"+var_level_num);
			GameObject UICanvas = GameObject.Find ("Canvas");
		    // Looked up through transform.Find so the panel can be reached while inactive.
		    GameObject pitch = UICanvas.transform.Find ("guanqia win Panel").gameObject;
		
			Debug.Log ("等级解锁关卡,m_guanQiaNowLevelOne为："+m_guanQiaNowLevelOne+"var_level_num为："+var_level_num);
			pmfsm_gan = GameObject.Find ("gan").GetComponent<PlayMakerFSM> ();
			int before=var_levelnow_int;
			if (var_level_num == 1||var_level_num == 2)
				var_levelnow_int = 1;
			if (var_level_num == 3||var_level_num == 4)
				var_levelnow_int = 2;
			if (var_level_num == 5||var_level_num == 6)
				var_levelnow_int = 3;
			if (var_level_num == 7||var_level_num == 8)
				var_levelnow_int = 4;
			if (var_level_num == 9||var_level_num == 10)
				var_levelnow_int = 5;
			if (var_level_num == 11||var_level_num == 12)
				var_levelnow_int =6; 
			if (var_level_num == 13||var_level_num == 14) 
				var_levelnow_int =7;
			if (var_level_num == 15||var_level_num == 16)
				var_levelnow_int =8;
			if (var_level_num == 17||var_level_num == 18)
				var_levelnow_int =9;
			if (var_level_num == 19||var_level_num == 20)
				var_levelnow_int =10;
			if (var_level_num == 21||var_level_num == 22)
				var_levelnow_int =11;
			if (var_level_num == 23||var_level_num == 24)
				var_levelnow_int =12;
			if (var_level_num == 25||var_level_num == 26)
				var_levelnow_int =13;
			if (var_level_num == 27||var_level_num == 28)
				var_levelnow_int =14;
			if (var_level_num == 29||var_level_num == 30)
				var_levelnow_int =15;
			if (var_level_num == 31||var_level_num == 32)
				var_levelnow_int =16; 
			if (var_level_num == 33||var_level_num == 34) 
				var_levelnow_int =17;
			if (var_level_num == 35||var_level_num == 36)
				var_levelnow_int =18; 
			if (var_level_num == 37||var_level_num == 38)
				var_levelnow_int =19; 
			if (var_level_num == 39||var_level_num == 40)
				var_levelnow_int =20; 
			if (var_level_num == 41||var_level_num == 42)
				var_levelnow_int =21; 
			if (var_level_num == 43||var_level_num == 44)
				var_levelnow_int =22; 
			if (var_level_num == 45||var_level_num == 46)
				var_levelnow_int =23; 
			if (var_level_num == 47||var_level_num == 48)
				var_levelnow_int =24; 
			if (var_level_num == 49||var_level_num == 50)
				var_levelnow_int =25; 
			if (var_level_num == 51||var_level_num == 52)
				var_levelnow_int =26;
			if (var_level_num == 53||var_level_num == 54) 
				var_levelnow_int =27;
			if (var_level_num == 55||var_level_num == 56)
				var_levelnow_int =28; 
			if (var_level_num == 57||var_level_num == 58)
				var_levelnow_int =29; 
			if (var_level_num == 59||var_level_num == 60)
				var_levelnow_int =30; 
			if (var_level_num == 61||var_level_num == 62)
				var_levelnow_int =31; 
			if (var_level_num == 63||var_level_num == 64)
				var_levelnow_int =32; 
			if (var_level_num == 65||var_level_num == 66)
				var_levelnow_int =33; 
			if (var_level_num == 67||var_level_num == 68)
				var_levelnow_int =34; 
			if (var_level_num == 69||var_level_num == 70)
				var_levelnow_int =35; 
			if (var_level_num == 71||var_level_num == 72)
				var_levelnow_int =36; 
			if (var_level_num == 73||var_level_num == 74)
				var_levelnow_int =37; 
			if (var_level_num == 75||var_level_num == 76)
				var_levelnow_int =38; 
			if (var_level_num == 77||var_level_num == 78)
				var_levelnow_int =39;
			if (var_level_num == 79||var_level_num == 80) 
				var_levelnow_int =40;
			if (var_level_num == 81||var_level_num == 82) 
				var_levelnow_int =41;

		if (before<var_levelnow_int) {
			
			pitch.SetActive (true);
			AddDiamondAndTil_winbox ();
			pmfsm_gan.Fsm.Event ("gan back");
			Debug.Log ("竿收起消息发出！");
		}
		
	}
	/// <summary>
	/// Parses ExpTxt (level|threshold on each line) into a fresh 101-entry var_level_num_exp.
	/// var_level_num becomes the last level, in file order, whose threshold is strictly below
	/// var_fishweight_int. Example: thresholds 1:0, 2:100 and 3:280 with a weight of 150 give level
	/// 2, while a weight of exactly 100 gives level 1. If no threshold is below the weight,
	/// var_level_num keeps its current value. Level numbers must lie between 0 and 100.
	/// </summary>
	void guanQiaJiShuan()
	{

		Debug.Log("进入guanQiaJiShuan=====================================================");

        var_level_num_exp = new int[101] ;

        string data2 = ExpTxt.ToString();
        string[] lines = data2.Split('\n');
        foreach (string line in lines)
        {
            string[] values = line.Split('|');
            var_level_num_exp[int.Parse(values[0])] = int.Parse(values[1]);
            if (var_level_num_exp[int.Parse(values[0])] < var_fishweight_int)
            {
                var_level_num=int.Parse(values[0]);
                Debug.Log("var_level_num目前foreach中@"+var_level_num+"经验为@"+var_level_num_exp[int.Parse(values[0])]+"经验为@"+var_fishweight_int);
            }
        }


    }
	/// <summary>
	/// Writes the counters and VIP fields under keys equal to the field names, plus firstTime, and
	/// then flushes. The level and stage are not stored, because they are recomputed from
	/// var_fishweight_int.
	/// </summary>
	public void SaveAll()
	{
		Debug.Log ("进入BL,SaveAll子程序"); 
			PlayerPrefs.SetInt("var_tili_int", var_tili_int);
			PlayerPrefs.SetInt("var_diamond_int", var_diamond_int);
			PlayerPrefs.SetInt("var_gold_int", var_gold_int);
			PlayerPrefs.SetInt("var_fishnum_int", var_fishnum_int);
			PlayerPrefs.SetInt("var_fishweight_int", var_fishweight_int);
		PlayerPrefs.SetInt("firstTime", firstTime);
		PlayerPrefs.SetInt("vipAllBuyMoney", vipAllBuyMoney);
		PlayerPrefs.SetString("vipinfo", vipinfo);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reads the same keys back. Missing keys give 0 or an empty string, so a fresh install starts
	/// from zero values until RefreshData's first-run branch runs.
	/// </summary>
	public void LoadAll()
	{
			Debug.Log ("进入BL的Loadall子程序");
			var_tili_int = PlayerPrefs.GetInt("var_tili_int");
			var_gold_int = PlayerPrefs.GetInt("var_gold_int");
			var_diamond_int = PlayerPrefs.GetInt("var_diamond_int");
			var_fishnum_int = PlayerPrefs.GetInt("var_fishnum_int");
			var_fishweight_int = PlayerPrefs.GetInt("var_fishweight_int");
		firstTime = PlayerPrefs.GetInt ("firstTime");
		vipAllBuyMoney = PlayerPrefs.GetInt("vipAllBuyMoney");
		vipinfo= PlayerPrefs.GetString("vipinfo");

		if (var_NowMapMoneyNum==0)
			var_NowMapMoneyNum = 1;
	}
    
    /// <summary>
    /// Sets up the rewards for the hooked fish object. It scans fishobjinfo for the line whose
    /// column 1 equals the object's name, rolls gold and weight, then applies buff(3) and
    /// InitAttribute. While scanning, slots 1 to 98 of fishObjs are replaced with empty objects, so
    /// afterwards only the matched slot holds data. If no line matches, fishInitIsNum keeps its old
    /// value and the var_Win fields stay as they were.
    /// </summary>
    public void FishInit(GameObject varfishobj)
    {
        Debug.Log("进入FishInit初始化程序@"+varfishobj);
        
        string data2 = fishobjinfo.ToString();
        
        string[] lines = data2.Split('\n');
        int zero = 0;
        foreach (string line in lines)
        {
            zero++;
            if(zero>=99)
                break;
            fishObjs[zero] = new FishObjectInfo();
            string[] values = line.Split('|');
            if(values[1]==varfishobj.name){
                int index = int.Parse(values[0]);
                fishInitIsNum=index;
                fishObjs[index] = new FishObjectInfo();
                fishObjs[index].FishPrefab = values[1];
                fishObjs[index].fishInitIsNum = int.Parse(values[2]);
                fishObjs[index].WinFishName = values[3];
                nowfishname=values[3];
				fishObjs[index].WinDiamond = int.Parse(values[4]);
                fishObjs[index].WinFishNum = int.Parse(values[5]);
                fishObjs[index].WinLong = 0;
                fishObjs[index].WinFishZhao_True = values[6];
                fishObjs[index].PiaoNum = int.Parse(values[7]);
                fishObjs[index].FishSize = int.Parse(values[8]);
                fishObjs[index].WinGlodMini = int.Parse(values[9]);
                fishObjs[index].WinGlodMax = int.Parse(values[10]);
                fishObjs[index].WinFishWeightMini = int.Parse(values[11]);
                fishObjs[index].WinFishWeightMax = int.Parse(values[12]);
            }
        }

        int i2 =  fishInitIsNum;
        Debug.Log("varfishobj.name@"+varfishobj.name);
        Debug.Log("fishObjs[i].FishPrefab@"+fishObjs[i2].FishPrefab);
        if (fishObjs[i2].FishPrefab == varfishobj.name)
        {
            Debug.Log("fishObjs[i].FishPrefab==varfishobj.name 相等");
            // From here on, fishInitIsNum holds column 2 instead of the row index, and addfishnum
            // keys the per-species catch count on this value.
            fishInitIsNum = fishObjs[i2].fishInitIsNum;
            var_WinFishName_string = fishObjs[i2].WinFishName;
            // The integer Random.Range excludes the maximum: a minimum of 50 and a maximum of 60
            // give 50 to 59, and equal bounds return the minimum.
            var_WinGlod_int = UnityEngine.Random.Range(fishObjs[i2].WinGlodMini, fishObjs[i2].WinGlodMax);
            var_WinDiamond_int = fishObjs[i2].WinDiamond;
            var_WinFishNum_int = fishObjs[i2].WinFishNum;
            var_WinFishWeight_int = UnityEngine.Random.Range(fishObjs[i2].WinFishWeightMini, fishObjs[i2].WinFishWeightMax);
			// Experience equals the weight before buff(3) scales it.
			var_WinExp_int=var_WinFishWeight_int;
            // Example: 250 g gives (int)75.0 = 75 mm.
            var_WinLong_int = (int)(var_WinFishWeight_int * 0.3);
            var_WinFishZhao_True_string = fishObjs[i2].WinFishZhao_True;
            var_PiaoNum_int = fishObjs[i2].PiaoNum;
            Debug.Log("fishObjs[i].PiaoNum@"+fishObjs[i2].PiaoNum+"i@"+i2);
            var_FishSize_int = fishObjs[i2].FishSize;

        }
        // Gold and experience are multiplied here, before InitAttribute writes them to the labels.
        buff(3);
        InitAttribute(var_FishSize_int);



    }
    /// <summary>
    /// Copies the speed row for size (0 to 10), applies buff(4) and then buff(2), and writes the
    /// catch panel texts. The order matters: buff(4) adds its flat 100 before buff(2) multiplies by
    /// the rod and potion factors, and buff(2) also clears the one-cast bonus that buff(1) used.
    /// </summary>
    private void InitAttribute(int size)
	{
        Debug.Log("size@"+size);
        var_HongSpeed_float = fishZero[size].HongSpeed;
		var_HongSubSpeed_float = fishZero[size].HongSubSpeed;
		var_LvSpeed_float = fishZero[size].LvSpeed;
		var_LvSubSpeed_float = fishZero[size].LvSubSpeed;
		var_LvSpeedBaoji_float = fishZero[size].LvSpeedBaoji;
		var_Random_Baoji_MaxNum = fishZero[size].Random_Baoji_MaxNum;
		buff(4);
        buff(2);
        //赋值到中间变量，然后传递給鱼脚本重新赋值
        Text fishName=GameObject.Find("TextFishName").GetComponent<Text>();
        fishName.text = var_WinFishName_string;
        Text glodNum=GameObject.Find("TextSellGlod").GetComponent<Text>();
        glodNum.text = var_WinGlod_int.ToString();
        Text wightNum=GameObject.Find("TextSellWight").GetComponent<Text>();
        wightNum.text = "重:" + var_WinFishWeight_int.ToString()+"g";
        Text longNum=GameObject.Find("TextSellLong").GetComponent<Text>();
        longNum.text = "长:" + var_WinLong_int.ToString()+"mm";
        Text fangShengText=GameObject.Find("TextSellFangSheng").GetComponent<Text>();
        fangShengText.text="放生:下竿大鱼率+10%";
        Text shuiXiangText=GameObject.Find("TextSellShuiXiang").GetComponent<Text>();
        shuiXiangText.text="水箱:";
        Text var_Text_yuliulenr=GameObject.Find("Text_yuliulenr").GetComponent<Text>();
        var_Text_yuliulenr.text=var_WinFishZhao_True_string;
	}

	/// <summary>
	/// Applies shop modifiers from yushibuffvar.shopbuff in one of four modes, after BuffFuZhiForbl
	/// refreshes them. Mode 1 adjusts stage odds before a cast, mode 2 the pull speed and crit
	/// bound, mode 3 the gold and experience reward, and mode 4 adds fish-specific flat speed
	/// bonuses. Modes 1 to 3 end with a summary log, while mode 4 returns before it. Each call adds
	/// to the current field values, so running a mode twice without reloading applies its effect
	/// twice.
	/// </summary>
	private void buff(int mode){

		yushibuffvar.BuffFuZhiForbl ();
		if (mode == 1) {   // 下竿之前buff
			Debug.Log ("进入mode1");
			if (oddsfish1_0_15 != 0) {//大青鱼
			}
			if (oddsfish1_0_3 != 0) {
			}
			Debug.Log ("大鲫鱼buff前机率@" + oddsfish1_0_5);
			// Example: a base of 5 with YuerBuff 2, coke_dayuodds 1 and a list bonus of 10 gives
			// 18 here. The subtraction below removes YuerBuff again, leaving 16.
			if (oddsfish1_0_5 != 0) {
				oddsfish1_0_5 += yushibuffvar.shopbuff.YuerBuff;
				oddsfish1_0_5 += yushibuffvar.shopbuff.coke_dayuodds;
				oddsfish1_0_5 += var_ListBonusBigFishOdds_int;
			}
			Debug.Log("大鲫鱼buff后机率："+oddsfish1_0_5+
                        "其中yushibuffvar.shopbuff.YuerBuff@"+yushibuffvar.shopbuff.YuerBuff+
                        "可乐BUFF@"+yushibuffvar.shopbuff.coke_dayuodds+
					    "下竿BUFF@"+var_ListBonusBigFishOdds_int);
			if (oddsfish1_0_5 != 0) {//大鲫鱼
				oddsfish1_0_5-=yushibuffvar.shopbuff.YuerBuff;
			}
			// Larger fish get all three bonuses. The nonzero check keeps fish that are absent from
			// the stage at 0.
			if(oddsfish3_0_5!=0){
				oddsfish3_0_5 += yushibuffvar.shopbuff.YuerBuff;//大黑鱼
				oddsfish3_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大黑鱼
				oddsfish3_0_5 += var_ListBonusBigFishOdds_int;//大黑鱼
			}
			if(oddsfish4_0_5!=0){
				oddsfish4_0_5 += yushibuffvar.shopbuff.YuerBuff;//大草鱼
				oddsfish4_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大草鱼
				oddsfish4_0_5+=var_ListBonusBigFishOdds_int;//大草鱼
			}
			if(oddsfish5_0_5!=0){
				oddsfish5_0_5 += yushibuffvar.shopbuff.YuerBuff;//大鲢鱼
				oddsfish5_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大鲢鱼
				oddsfish5_0_5+=var_ListBonusBigFishOdds_int;//大鲢鱼
			}
			if(oddsfish6_0_5 !=0){
				oddsfish6_0_5 += yushibuffvar.shopbuff.YuerBuff;//大鳙鱼
				oddsfish6_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大鳙鱼
				oddsfish6_0_5+=var_ListBonusBigFishOdds_int;//大鳙鱼
			}
			if(oddsfish27_0_7 != 0){
				oddsfish27_0_7 += yushibuffvar.shopbuff.YuerBuff;//小雅罗
				oddsfish27_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小雅罗
				oddsfish27_0_7 += var_ListBonusBigFishOdds_int;//小雅罗
			}
			if(oddsfish52_0_5 !=0){
				oddsfish52_0_5 += yushibuffvar.shopbuff.YuerBuff;//贝纳鱼
				oddsfish52_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//贝纳鱼
				oddsfish52_0_5 += var_ListBonusBigFishOdds_int;//贝纳鱼
			}
			if(oddsfish53_0_5 != 0){
				oddsfish53_0_5 += yushibuffvar.shopbuff.YuerBuff;//海龙鱼
				oddsfish53_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//海龙鱼
				oddsfish53_0_5 += var_ListBonusBigFishOdds_int;//海龙鱼
			}

			if(oddsfish50_0_7 !=0){
				oddsfish50_0_7 += yushibuffvar.shopbuff.YuerBuff;//中野鲤
				oddsfish50_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//中野鲤
				oddsfish50_0_7+=var_ListBonusBigFishOdds_int;//中野鲤
			}
			if(oddsfish51_0_7 !=0){
				oddsfish51_0_7 += yushibuffvar.shopbuff.YuerBuff;//中影鱼
				oddsfish51_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//中影鱼
				oddsfish51_0_7+=var_ListBonusBigFishOdds_int;//中影鱼
			}

			//小型
			if (oddsfish7_0_3 != 0) {//小泥鳅
			}
			if (oddsfish8_0_3 != 0) {
			}				

			
			// Small fish get the bait and big-fish potion bonuses but not the one-cast bonus;
			// oddsfish9_0_55 gets the bait bonus only.
			if(oddsfish9_0_55!=0)
				oddsfish9_0_55 += yushibuffvar.shopbuff.YuerBuff;//小鲍鱼
			if(oddsfish10_0_3!=0){
				oddsfish10_0_3 += yushibuffvar.shopbuff.YuerBuff;//中鲍鱼
				oddsfish10_0_3 += yushibuffvar.shopbuff.coke_dayuodds;//中鲍鱼
			}
			if(oddsfish11_0_5 !=0){
				oddsfish11_0_5 += yushibuffvar.shopbuff.YuerBuff;//小鳑鲏
				oddsfish11_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小鳑鲏
			}
			if(oddsfish12_0_5 !=0){
				oddsfish12_0_5 += yushibuffvar.shopbuff.YuerBuff;//中鳑鲏
				oddsfish12_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//中鳑鲏
			}
			if(oddsfish13_0_7 !=0){
				oddsfish13_0_7 += yushibuffvar.shopbuff.YuerBuff;//小东方
				oddsfish13_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小东方
			}
			if(oddsfish14_0_7 !=0){
				oddsfish14_0_7 += yushibuffvar.shopbuff.YuerBuff;//中东方
				oddsfish14_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//中东方
			}
			if(oddsfish15_0_5 != 0){
				oddsfish15_0_5 += yushibuffvar.shopbuff.YuerBuff;//小翘嘴
				oddsfish15_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小翘嘴
			}
			if(oddsfish16_0_5 !=0){
				oddsfish16_0_5 += yushibuffvar.shopbuff.YuerBuff;//中翘嘴
				oddsfish16_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//中翘嘴
			}
			if(oddsfish25_0_8 !=0){
				oddsfish25_0_8 += yushibuffvar.shopbuff.YuerBuff;//小䱻鱼
				oddsfish25_0_8 += yushibuffvar.shopbuff.coke_dayuodds;//小䱻鱼
			}
			if(oddsfish26_0_5 !=0){
				oddsfish26_0_5 += yushibuffvar.shopbuff.YuerBuff;//小白鲢
				oddsfish26_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小白鲢
			}

			if(oddsfish28_0_5 != 0){
				oddsfish28_0_5 += yushibuffvar.shopbuff.YuerBuff;//小棒花
				oddsfish28_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小棒花
			}
			if(oddsfish29_0_7 !=0){
				oddsfish29_0_7 += yushibuffvar.shopbuff.YuerBuff;//小细鳞
				oddsfish29_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小细鳞
			}
			if(oddsfish30_11 != 0){
				oddsfish30_11 += yushibuffvar.shopbuff.YuerBuff;//小麦穗
				oddsfish30_11 += yushibuffvar.shopbuff.coke_dayuodds;//小麦穗
			}
			if(oddsfish31_0_5 !=0){
				oddsfish31_0_5 += yushibuffvar.shopbuff.YuerBuff;//小马口
				oddsfish31_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小马口
			}
			
			if(oddsfish33_0_66 !=0){
				oddsfish33_0_66 += yushibuffvar.shopbuff.YuerBuff;//小红鲌
				oddsfish33_0_66 += yushibuffvar.shopbuff.coke_dayuodds;//小红鲌
			}
			if(oddsfish34_0_66 !=0){
				oddsfish34_0_66 += yushibuffvar.shopbuff.YuerBuff;//小草鱼
				oddsfish34_0_66 += yushibuffvar.shopbuff.coke_dayuodds;//小草鱼
			}
			if(oddsfish35_0_77 !=0){
				oddsfish35_0_77 += yushibuffvar.shopbuff.YuerBuff;//小鲮鱼
				oddsfish35_0_77 += yushibuffvar.shopbuff.coke_dayuodds;//小鲮鱼
			}
			if(oddsfish36_0_77 !=0){
				oddsfish36_0_77 += yushibuffvar.shopbuff.YuerBuff;//小赤眼
				oddsfish36_0_77 += yushibuffvar.shopbuff.coke_dayuodds;//小赤眼
			}
			if(oddsfish37_0_6 != 0){
				oddsfish37_0_6 += yushibuffvar.shopbuff.YuerBuff;//小鲴
				oddsfish37_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小鲴
			}
			if(oddsfish38_0_5 != 0){
				oddsfish38_0_5 += yushibuffvar.shopbuff.YuerBuff;//小短鳍
				oddsfish38_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小短鳍
			}
			if(oddsfish39_0_8 !=0){
				oddsfish39_0_8 += yushibuffvar.shopbuff.YuerBuff;//小棒䱻
				oddsfish39_0_8 += yushibuffvar.shopbuff.coke_dayuodds;//小棒䱻
			}
			if(oddsfish40_0_6 !=0){
				oddsfish40_0_6 += yushibuffvar.shopbuff.YuerBuff;//小鲇鱼
				oddsfish40_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小鲇鱼
			}
			if(oddsfish41_0_7 !=0){
				oddsfish41_0_7 += yushibuffvar.shopbuff.YuerBuff;//小鲤鱼
				oddsfish41_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小鲤鱼
			}
			if(oddsfish42_0_5 !=0){
				oddsfish42_0_5 += yushibuffvar.shopbuff.YuerBuff;//小翘嘴鲌
				oddsfish42_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小翘嘴鲌
			}
			if(oddsfish46_0_8 !=0){
				oddsfish46_0_8 += yushibuffvar.shopbuff.YuerBuff;//小鲫鱼
				oddsfish46_0_8 += yushibuffvar.shopbuff.coke_dayuodds;//小鲫鱼
			}
			if(oddsfish47_0_6 !=0){
				oddsfish47_0_6 += yushibuffvar.shopbuff.YuerBuff;//小黄鳝
				oddsfish47_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小黄鳝
			}
			if(oddsfish48_0_6 !=0){
				oddsfish48_0_6 += yushibuffvar.shopbuff.YuerBuff;//小黄颡
				oddsfish48_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小黄颡
			}
			if(oddsfish49_0_7 !=0){
				oddsfish49_0_7 += yushibuffvar.shopbuff.YuerBuff;//小麻鳗
				oddsfish49_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小麻鳗
			}

			if(oddsfish54_0_5 !=0){
				oddsfish54_0_5 += yushibuffvar.shopbuff.YuerBuff;//小蛏子
				oddsfish54_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//小蛏子
			}

			if(oddsfish58_0_6 !=0){
				oddsfish58_0_6 += yushibuffvar.shopbuff.YuerBuff;//小草鲦
				oddsfish58_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小草鲦
			}
			if(oddsfish59_0_66 !=0){
				oddsfish59_0_66 += yushibuffvar.shopbuff.YuerBuff;//小洛氏
				oddsfish59_0_66 += yushibuffvar.shopbuff.coke_dayuodds;//小洛氏
			}
			if(oddsfish60_0_7 !=0){
				oddsfish60_0_7 += yushibuffvar.shopbuff.YuerBuff;//小波氏
				oddsfish60_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小波氏
			}
			if(oddsfish61_0_66 !=0){
				oddsfish61_0_66 += yushibuffvar.shopbuff.YuerBuff;//小细条
				oddsfish61_0_66 += yushibuffvar.shopbuff.coke_dayuodds;//小细条
			}
			if(oddsfish62_0_7 !=0){
				oddsfish62_0_7 += yushibuffvar.shopbuff.YuerBuff;//小欧华
				oddsfish62_0_7 += yushibuffvar.shopbuff.coke_dayuodds;//小欧华
			}
			if(oddsfish64_0_66 !=0){
				oddsfish64_0_66 += yushibuffvar.shopbuff.YuerBuff;//小背斑
				oddsfish64_0_66 += yushibuffvar.shopbuff.coke_dayuodds;//小背斑
			}
			if(oddsfish65_0_6 !=0){
				oddsfish65_0_6 += yushibuffvar.shopbuff.YuerBuff;//小大眼
				oddsfish65_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小大眼
			}
			if(oddsfish66_0_6 !=0){
				oddsfish66_0_6 += yushibuffvar.shopbuff.YuerBuff;//小美丽
				oddsfish66_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小美丽
			}
			if(oddsfish67_0_77 !=0){
				oddsfish67_0_77 += yushibuffvar.shopbuff.YuerBuff;//小宽体
				oddsfish67_0_77 += yushibuffvar.shopbuff.coke_dayuodds;//小宽体
			}
			if(oddsfish68_0_6 !=0){
				oddsfish68_0_6 += yushibuffvar.shopbuff.YuerBuff;//小大刺
				oddsfish68_0_6 += yushibuffvar.shopbuff.coke_dayuodds;//小大刺
			}
			if(oddsfish69_0_8 !=0){
				oddsfish69_0_8 += yushibuffvar.shopbuff.YuerBuff;//小唇鱼
				oddsfish69_0_8 += yushibuffvar.shopbuff.coke_dayuodds;//小唇鱼
			}
			//==============高档鱼类，影响少，影响几率小

			if(oddsfish17_0_5 !=0){
				// Rarer fish get only coke_xiyou. oddsfish50_0_7, 68_0_6, 48_0_6 and 51_0_7 are
				// listed in an earlier group as well, so each receives both sets of bonuses.
				oddsfish17_0_5 += yushibuffvar.shopbuff.coke_xiyou;//小刺鳅
			}

			if(oddsfish18_0_5 !=0){
				oddsfish18_0_5 += yushibuffvar.shopbuff.coke_xiyou;//中刺鳅
			}

			if(oddsfish19_0_5 !=0){
				oddsfish19_0_5 += yushibuffvar.shopbuff.coke_xiyou;//小中华
			}
			Debug.Log ("贵妇鱼BUFF前====================="+oddsfish20_0_5);
			if(oddsfish20_0_5 !=0){
				oddsfish20_0_5 += yushibuffvar.shopbuff.coke_xiyou;//中中华
				
			}
			Debug.Log ("贵妇鱼BUFF后====================="+oddsfish20_0_5);
			if(oddsfish32_0_55 !=0){
				oddsfish32_0_55 += yushibuffvar.shopbuff.coke_xiyou;//小长丝
			}

			if(oddsfish50_0_7 !=0){
				oddsfish50_0_7 += yushibuffvar.shopbuff.coke_xiyou;//中野鲤
			}
			if(oddsfish68_0_6 !=0){
				oddsfish68_0_6 += yushibuffvar.shopbuff.coke_xiyou;//小大刺
			}

			if(oddsfish72_0_7 !=0){
				oddsfish72_0_7 += yushibuffvar.shopbuff.coke_xiyou;//小异鱼
			}


			if(oddsfish48_0_6 !=0){
				oddsfish48_0_6 += yushibuffvar.shopbuff.coke_xiyou;//小/黄颡
			}
			if(oddsfish51_0_7 !=0){
				oddsfish51_0_7 += yushibuffvar.shopbuff.coke_xiyou;//中影鱼
			}
			if(oddsfish55_0_7 !=0){
				oddsfish55_0_7 += yushibuffvar.shopbuff.coke_xiyou;//小鲶鱼
			}
			if(oddsfish63_0_66 !=0){
				oddsfish63_0_66 += yushibuffvar.shopbuff.coke_xiyou;//小圆尾
			}
			//======鱼饵袋不适用
			if(oddsfish21_0_55 !=0){
				// These fish lose the bait bonus instead, so a positive YuerBuff lowers their odds
				// and can push them below 0.
				oddsfish21_0_55-=yushibuffvar.shopbuff.YuerBuff;//小圆腔
			}
			if(oddsfish22_0_55 !=0){
				oddsfish22_0_55-=yushibuffvar.shopbuff.YuerBuff;//中圆腔
			}
			if(oddsfish23_0_55 !=0){
				oddsfish23_0_55-=yushibuffvar.shopbuff.YuerBuff;//小圆鱼
			}
			if(oddsfish24_0_55 !=0){
				oddsfish24_0_55-=yushibuffvar.shopbuff.YuerBuff;//中圆鱼
			}
			if(oddsfish43_0_55 !=0){
				oddsfish43_0_55-=yushibuffvar.shopbuff.YuerBuff;//小黄尾
			}
			if(oddsfish44_0_55 !=0){
				oddsfish44_0_55-=yushibuffvar.shopbuff.YuerBuff;//小银鲫
			}
			if(oddsfish56_0_55 !=0){
				oddsfish56_0_55-=yushibuffvar.shopbuff.YuerBuff;//小鲈鱼
			}
			//======鱼饵袋为负数不适用
			
			if (oddsfish3_0_3 != 0) {//大黑鱼
				
			}
			if(oddsfish4_0_3!=0){

			}
			if(oddsfish5_0_3!=0){

			}
			if(oddsfish6_0_3!=0){

			}
			if(oddsfish7_0_5!=0){
				oddsfish7_0_5 += yushibuffvar.shopbuff.YuerBuff;//大泥鳅
				oddsfish7_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大泥鳅
				oddsfish7_0_5+=var_ListBonusBigFishOdds_int;//大泥鳅
			}
			if(oddsfish8_0_5!=0){
				oddsfish8_0_5 += yushibuffvar.shopbuff.YuerBuff;//大鲍鱼
				oddsfish8_0_5 += yushibuffvar.shopbuff.coke_dayuodds;//大鲍鱼
				oddsfish8_0_5+=var_ListBonusBigFishOdds_int;//大鲍鱼
			}
		}
	




		if (mode == 2) {   // 下杆之后，buff竿
			Debug.Log ("进入mode2");
			// Consumed here: the bonus added in mode 1 applies to one cast only.
			var_ListBonusBigFishOdds_int = 0;
			Debug.Log ("var_LvSpeed_float原始" + var_LvSpeed_float);
			// Example: level 20 adds 0.02 before the multipliers, so an LvSpeed of 0.5 becomes
			// 0.52, and with GanBuff 2 it becomes 1.04.
			var_LvSpeed_float+=(var_level_num)*0.001f;
			Debug.Log ("var_LvSpeed_float人物等级加成后@" + var_LvSpeed_float);
			if (yushibuffvar.shopbuff.GanBuff != 0) {
				var_LvSpeed_float = var_LvSpeed_float * yushibuffvar.shopbuff.GanBuff;
			}
			Debug.Log ("var_LvSpeed_float竿BUFF后："+var_LvSpeed_float+"yushibuffvar.shopbuff.GanBuff@"+yushibuffvar.shopbuff.GanBuff);



			if (yushibuffvar.shopbuff.coke_lvspeed != 0) {
				
				var_LvSpeed_float = var_LvSpeed_float * yushibuffvar.shopbuff.coke_lvspeed;
			}
			Debug.Log ("：var_LvSpeed_float力量药水后，如果有@" + var_LvSpeed_float);
			//暴击药水，提高暴击率2倍
			if (yushibuffvar.shopbuff.coke_baoji != 0) {
				// Doubles the crit bound that InitAttribute copied from fishZero.
				var_Random_Baoji_MaxNum = var_Random_Baoji_MaxNum*2;
			}
			//碳素竿秒杀几率
			Debug.Log("yushibuffvar.shopbuff.GanBuff"+yushibuffvar.shopbuff.GanBuff);
			// Adds a flat 100 to the pull speed for light fish, depending on the rod value: 2
			// below 100 g, 3.5 below 300 g, 4.3 below 500 g, 4.9 below 700 g and 5.5 below 1000 g.
			// Each rod except 2 also has a wider band (600, 1000, 1400 and 2000 g) with a 1 in 10
			// chance, since Random.Range(1, 11) yields 1 to 10. Both checks can apply, adding 200.
			if (var_WinFishWeight_int < 100&&yushibuffvar.shopbuff.GanBuff == 2) {
				Debug.Log("竿碳素竿，鱼少于100G，有100%机率秒杀");
				var_LvSpeed_float += 100;
				
			}

			if (var_WinFishWeight_int < 300&&yushibuffvar.shopbuff.GanBuff == 3.5) {
				var_LvSpeed_float += 100;
				
			}
			if (var_WinFishWeight_int < 600&&yushibuffvar.shopbuff.GanBuff == 3.5&&UnityEngine.Random.Range (1, 11)==1) {
				var_LvSpeed_float += 100;
				
			}

			if (var_WinFishWeight_int < 500&&yushibuffvar.shopbuff.GanBuff == 4.3) {
				var_LvSpeed_float += 100;
				
			}
			if (var_WinFishWeight_int < 1000&&yushibuffvar.shopbuff.GanBuff == 4.3&&UnityEngine.Random.Range (1, 11)==1) {
				var_LvSpeed_float += 100;
				
			}

			if (var_WinFishWeight_int < 700&&yushibuffvar.shopbuff.GanBuff == 4.9) {
				var_LvSpeed_float += 100;
				
			}
			if (var_WinFishWeight_int < 1400&&yushibuffvar.shopbuff.GanBuff == 4.9&&UnityEngine.Random.Range (1, 11)==1) {
				var_LvSpeed_float += 100;
				
			}

			if (var_WinFishWeight_int < 1000&&yushibuffvar.shopbuff.GanBuff == 5.5) {
				var_LvSpeed_float += 100;
				
			}
			if (var_WinFishWeight_int < 2000&&yushibuffvar.shopbuff.GanBuff == 5.5&&UnityEngine.Random.Range (1, 11)==1) {
				var_LvSpeed_float += 100;
				
			}

			Debug.Log ("nowfishname@++++++++++++++++++++++++++++" + nowfishname);
		}


		
		// winout will use this 杆，经验，金币加成
		if (mode == 3) {  //执行winout子程序时，成功钓完（没扣体力），不管成功失败，都buff这3样
			Debug.Log ("进入mode3");
			Debug.Log ("原始_WinExp_int=" + var_WinExp_int);
			//经验
			if (yushibuffvar.shopbuff.coke_exp != 0) {
				// Example: 120 experience with coke_exp 1.5 becomes 180. A factor of 0 means no
				// potion and is skipped, so it does not zero the reward.
				var_WinExp_int =(int)(var_WinExp_int * yushibuffvar.shopbuff.coke_exp);
			}
			Debug.Log ("经验药水后var_WinExp_int=" + var_WinExp_int);
			Debug.Log ("原始var_WinGlod_int=" + var_WinGlod_int);
			//金币
			if (yushibuffvar.shopbuff.coke_gold != 0) {
				var_WinGlod_int =(int)(var_WinGlod_int * yushibuffvar.shopbuff.coke_gold);
			}
			Debug.Log ("金币药水后var_WinGlod_int=" + var_WinGlod_int);

		}
		//=============================
		if (mode == 4) {  //鱼种特色加成
			Debug.Log ("进入特色加成@ 鱼name为@" + nowfishname);
			Debug.Log ("yushibuffvar.shopbuff.coke_lvspeed为@"+yushibuffvar.shopbuff.coke_lvspeed);
			// Random.Range(1, 11) > 3 holds for 7 of the 10 values, a 70% chance; the > 4 test
			// below is 60%. For rod 3 the bonus goes into shopbuff.coke_lvspeed, which buff(2)
			// later multiplies the speed by, whereas the other rods add to the speed directly.
			if (yushibuffvar.shopbuff.GanBuff == 3&&nowfishname == "鲢鱼"&&UnityEngine.Random.Range (1, 11)>3) {
				yushibuffvar.shopbuff.coke_lvspeed += 100;
			}
			if (yushibuffvar.shopbuff.GanBuff == 4&&nowfishname == "鳙鱼"&&UnityEngine.Random.Range (1, 11)>3) {
				var_LvSpeed_float += 100;
			}
			if (yushibuffvar.shopbuff.GanBuff == 4.6&&nowfishname == "鲤鱼"&&UnityEngine.Random.Range (1, 11)>3) {
				var_LvSpeed_float += 100;
			}
			if (yushibuffvar.shopbuff.GanBuff == 5.2&&UnityEngine.Random.Range (1, 11)>4)
			{
				if( nowfishname=="河豚"||nowfishname=="假睛东方鲀"||nowfishname=="九斑刺魨"||nowfishname=="丝背细鳞魨"){
					var_LvSpeed_float += 100;
				}
			}
			return;
		}
		//=============================

		Debug.Log ("当前加成：经验药水="+yushibuffvar.shopbuff.coke_exp+
			"金币药水="+yushibuffvar.shopbuff.coke_gold+		"力量药水="+yushibuffvar.shopbuff.coke_lvspeed+		"暴击药水="+yushibuffvar.shopbuff.coke_baoji+		"大鱼药水="+yushibuffvar.shopbuff.coke_dayuodds+		"稀有药水="+yushibuffvar.shopbuff.coke_xiyou+		"竿buff="+yushibuffvar.shopbuff.GanBuff+		"鱼饵="+yushibuffvar.shopbuff.YuerBuff+"var_LvSpeed_float="+var_LvSpeed_float+		"(int)yushibuffvar.shopbuff.GanBuff="+(int)yushibuffvar.shopbuff.GanBuff+"(int)yushibuffvar.shopbuff.coke_baoji="+(int)yushibuffvar.shopbuff.coke_baoji);
	}
	/// <summary>
	/// Credits paid diamonds and shows the confirmation dialog under PanelPay, reached through
	/// transform.Find so it can be inactive. PanelPay itself must be active for GameObject.Find.
	/// The method then saves and refreshes.
	/// </summary>
	public void adddiamendPay(int num){
		var_diamond_int+=num;	
		GameObject PanelPay=GameObject.Find("PanelPay");
		GameObject dhk_ok_pay = PanelPay.transform.Find("dhk_ok_pay").gameObject;
		dhk_ok_pay.SetActive(true);
		if (GameObject.Find ("OkDhkTextshop")) {
			GameObject.Find ("OkDhkTextshop").GetComponent<Text>().text="钻石+"+num;
		}
		SaveAll ();
		RefreshData ();
	}
	/// <summary>
	/// Same save-and-refresh sequence as adddiamendPay, without a dialog.
	/// </summary>
	public void addgoldPay(int num){
		var_gold_int+=num;	

		SaveAll ();
		RefreshData ();
	}
	public void addtiliPay(int num){
		var_tili_int+=num;	
		SaveAll ();
		RefreshData ();
	}
	/// <summary>
	/// Records a catch. It adds the weight first, which also stores the old level, increments the
	/// total, and bumps the per-species count under fish[N].Count, where N is fishInitIsNum as set
	/// by FishInit; an N of 0 is skipped. The species count is saved here, but the totals wait for
	/// a later SaveAll.
	/// </summary>
	public void addfishnum(){
		addfishweight ();
		var_fishnum_int+= 1;
		if(fishInitIsNum!=0){
			Debug.Log("fishInitIsNum!=0");
		int nullfish=PlayerPrefs.GetInt("fish[" + fishInitIsNum.ToString() + "].Count");
			nullfish++;
		PlayerPrefs.SetInt("fish[" + fishInitIsNum.ToString() + "].Count",nullfish);
		
		PlayerPrefs.Save();
		}
		Debug.Log("addfishnum尾");
	}
	/// <summary>
	/// Stores the current level as var_level_num_old so guanQiaJieShuosuo can tell how many levels
	/// this catch added. The level itself is not recomputed here.
	/// </summary>
	public void addfishweight(){
		Debug.Log ("old人物等级" + var_level_num);
		var_level_num_old = var_level_num;
		var_fishweight_int += var_WinFishWeight_int;
		Debug.Log ("鱼获经验增加var_WinFishWeight_int@" + var_WinFishWeight_int);

	}
	/// <summary>
	/// Charges one cast. With var_tili_int above 0 it first asks yushibuffvar.subGoods to consume
	/// goods; on false it sends goods over to the rod FSM and charges nothing. At 0 it sends tili
	/// over and shows the shortage toast through open_ok_dhk_pay(1).
	/// </summary>
	public void subtili(){
		
		if (var_tili_int > 0) {
			if (yushibuffvar.subGoods() == false) {
				Debug.Log ("减体力前，判断是否减掉goods，正常减掉后继续，否则截断！");
				ganfsm = GameObject.Find ("gan").GetComponent<PlayMakerFSM> ();
				ganfsm.Fsm.Event ("goods over");
				return;
			}else{
				var_tili_int-=1;
				SaveAll ();
				RefreshData ();
			}
		}else {
			ganfsm = GameObject.Find ("gan").GetComponent<PlayMakerFSM> ();
			ganfsm.Fsm.Event ("tili over");
			open_ok_dhk_pay(1);

		}

	}
	/// <summary>
	/// Diamond packs for var_tili_int: 1 costs 6 for 20, 2 costs 12 for 88, 3 costs 30 for 120, and
	/// 4 costs 60 for 251. The balance is checked before any change, and any other num does
	/// nothing. The result is not capped at var_tilimax_int.
	/// </summary>
	public void buyTili(int num){
		if (num == 1) {
			if (var_diamond_int >= 6) {
				var_tili_int += 20;
				var_diamond_int-=6;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("体力+",20);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
		if (num == 2) {
			if (var_diamond_int >= 12) {
				var_tili_int += 88;
				var_diamond_int-=12;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("体力+",88);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
		if (num == 3) {
			if (var_diamond_int >= 30) {
				var_tili_int += 120;
				var_diamond_int-=30;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("体力+",120);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
		if (num == 4) {
			if (var_diamond_int >= 60) {
			var_tili_int += 251;
			var_diamond_int-=60;
			SaveAll ();		
			RefreshData ();
				open_xxk_piao("体力+",251);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
	}



	/// <summary>
	/// Diamond packs for gold: 1 costs 20 for 41000, 2 costs 30 for 108000, and 3 costs 60 for
	/// 231000. Any other num does nothing.
	/// </summary>
	public void buyGold(int num){
		if (num == 1) {
			if (var_diamond_int >= 20) {
				var_gold_int += 41000;
				var_diamond_int-=20;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("金币+",41000);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
		if (num == 2) {
			if (var_diamond_int >= 30) {
				var_gold_int += 108000;
				var_diamond_int-=30;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("金币+",108000);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}
		if (num == 3) {
			if (var_diamond_int >= 60) {
				var_gold_int += 231000;
				var_diamond_int-=60;
				SaveAll ();		
				RefreshData ();
				open_xxk_piao("金币+",231000);
			} else {
				open_xxk_piao2("钻石不足");
			}
		}

	}

	/// <summary>
	/// The caller must check the balance. Nothing is saved here, so the change persists at the next
	/// SaveAll, for example through RefreshData.
	/// </summary>
	public void subGold(int num){
		var_gold_int-=num;
		open_xxk_piao("金币-",num);
	}
	public void subDiamond(int num){
		var_diamond_int-=num;
		open_xxk_piao("钻石-",num);
	}
    public void addGold(int num)
    {
        var_gold_int += num;
        SaveAll();
        RefreshData();
		open_xxk_piao("金币+",num);
    }
	/// <summary>
	/// Pays the daily reward if day7's gap is positive, then advances the streak (7 wraps to 1),
	/// stores today as the claim day and hides the panel. var_addgoldint is read at the moment of
	/// the click, so it holds whatever day7 or a later scbutton wrote last. The value 10 marks the
	/// seventh-day reward and is paid as diamonds; any other value goes to gold.
	/// </summary>
	public void AddGold_7day()
	{
		
		// Uses the two day fields that day7 sets. If day7 has not run, both fields keep their
		// initial values.
		if ((var_nowdateday_int - var_savedateday_int) <= 0) {
			open_xxk_piao2("今天已领，请明天再来领取");
			return;
		}
		Button button = GameObject.Find ("7dayButton").GetComponent<Button>();
		if (var_addgoldint == 10) {
			Debug.Log("7DAY增加10钻："+var_addgoldint);
			var_diamond_int+=var_addgoldint;
			button.interactable=false;
			
		}else{
			Debug.Log("7DAY增加钱数："+var_addgoldint);
			var_gold_int += var_addgoldint;
			button.interactable=false;
			
		}
		Text button_text= GameObject.Find ("Text7dayButton").GetComponent<Text>();
		button_text.text="今日已领取";
		SaveAll();
	
		RefreshData();
		bmob_convar.UpdateGame();
		open_xxk_piao("金币+",var_addgoldint);
		
		var_alladdday_int ++;
		if (var_alladdday_int>7)
		{
			var_alladdday_int =1;
		}
		PlayerPrefs.SetInt("var_alladdday_int",var_alladdday_int);

		var_savedateday_int=System.DateTime.Today.DayOfYear;

		PlayerPrefs.SetInt("var_savedateday_int",var_savedateday_int);
		PlayerPrefs.Save();


		// GameObject.Find only finds the panel while it is active.
		if (GameObject.Find ("7day")) {
			GameObject.Find ("7day").SetActive(false);
		}

	}
    public void addDiamond(int num)
    {
        var_diamond_int += num;
        SaveAll();
        RefreshData();
		open_xxk_piao("钻石+",num);
    }
	/// <summary>
	/// Stage-win reward granted from PlayerLevelAndGuanqiaF5.
	/// </summary>
	public void AddDiamondAndTil_winbox()
	{
		
		var_diamond_int += 6;
		var_tili_int += 10;
		SaveAll();
		RefreshData();

	}
    /// <summary>
    /// Shows the generic dialog with content. transform.Find reaches it under Canvas while it is
    /// inactive, and its child OkDhkText holds the message.
    /// </summary>
    public void open_ok_dhk(string content)
    {
        GameObject UICanvas = GameObject.Find("Canvas");
          GameObject dhk_ok = UICanvas.transform.Find("dhk_ok").gameObject;
          dhk_ok.SetActive(true);
          Text dhk_ok_text = dhk_ok.transform.Find("OkDhkText").GetComponent <UnityEngine.UI.Text>();
          dhk_ok_text.text = content;
    }
	    public void open_ok_dhk_net()
	    {
	        GameObject UICanvas = GameObject.Find("Canvas");
	          GameObject dhk_ok = UICanvas.transform.Find("dhk_ok_net").gameObject;
	          dhk_ok.SetActive(true);

	    }
    /// <summary>
    /// Goods codes: 1 is var_tili_int, 2 is gold and 3 is diamonds, and code 1 has its own toast
    /// wording. Any other code leaves goodsname null; string concatenation treats null as empty, so
    /// only the suffix is shown.
    /// </summary>
    public void open_ok_dhk_pay(int goods)
    {
		//goods 3是钻石
        string goodsname=null;
        if (goods == 1)
            goodsname = "体力";
        if (goods == 2)
            goodsname = "金币";
        if (goods == 3)
            goodsname = "钻石";
		if (goods == 1) {
			open_xxk_piao2 ("体力不足，等会再来吧");
		} else {
			open_xxk_piao2 (goodsname + "数量不足");
		}
		dhk_ok_shop_this_goods =  HutongGames.PlayMaker.FsmVariables.GlobalVariables.GetFsmInt ("dhk_ok_shop_this_goods");
		dhk_ok_shop_this_goods =goods;
    }
    /// <summary>
    /// Spawns a floating notice under gold_pos and moves the scene objects named Text_piao_box 1
    /// and 2 into it before setting their texts. GameObject.Find returns the first active match in
    /// the scene, so both texts must be active when this runs. Assigning transform.parent keeps
    /// their world position.
    /// </summary>
    public void open_xxk_piao(string a, int b)
    {
		GameObject newGameobj=(GameObject)GameObject.Instantiate (piao_box_fab, new Vector3 (0, 0, 0), transform.rotation);
		newGameobj.transform.parent = GameObject.Find("gold_pos").transform;
		Text textPiaoBox1 = GameObject.Find ("Text_piao_box 1").GetComponent<UnityEngine.UI.Text> ();
		Text textPiaoBox2 = GameObject.Find ("Text_piao_box 2").GetComponent<UnityEngine.UI.Text> ();
		textPiaoBox1.transform.parent=newGameobj.transform;
		textPiaoBox2.transform.parent=newGameobj.transform;
		textPiaoBox1.text = a;
		textPiaoBox2.text = b.ToString ();
    }
	/// <summary>
	/// Number-only variant: only Text_piao_box 2 is moved and written.
	/// </summary>
	public void open_xxk_piao3(int b)
	{
		GameObject newGameobj=(GameObject)GameObject.Instantiate (piao_box_fab, new Vector3 (0, 0, 0), transform.rotation);
		newGameobj.transform.parent = GameObject.Find("gold_pos").transform;
		Text textPiaoBox2 = GameObject.Find ("Text_piao_box 2").GetComponent<UnityEngine.UI.Text> ();
		textPiaoBox2.transform.parent=newGameobj.transform;
		textPiaoBox2.text = b.ToString ();
	}
    /// <summary>
    /// Message-only notice built from piao_box_fab2. Setting transform.parent keeps the world scale
    /// and so changes the local scale, which is why it is reset to 1. A null message shows nothing.
    /// </summary>
    public void open_xxk_piao2(string a)
    {	if (a == null) {
			return;
		}
			GameObject gameObj = GameObject.Instantiate (piao_box_fab2);
			gameObj.transform.parent = GameObject.Find ("gold_pos").transform;
			gameObj.transform.localScale = new Vector3 (1, 1, 1);
			Text textPiaoBox1 = GameObject.Find ("Text_piao_box2").GetComponent<UnityEngine.UI.Text> ();
			textPiaoBox1.text = a;

    }
	    /// <summary>
	    /// Returns a negative value when the first date is earlier, zero when they are equal and
	    /// positive when it is later. The callers switch on -1, 0 and 1.
	    /// </summary>
	    private int DateCompare(System.DateTime DateTime1, System.DateTime DateTime2)
	    {
	        return System.DateTime.Compare(DateTime1, DateTime2);//DateTime1<DateTime2（时间顺序不对）
	    }
	    /// <summary>
	    /// Offline recovery of var_tili_int, skipped when logged in or when user_string is stored.
	    /// It reads two stored times: GetTiliDateFZB, which must not be later than now, and
	    /// loaddatetime, the last recovery time. If a full day or more has passed it fills to
	    /// var_tilimax_int; otherwise each whole hour gives var_tiliadd_int, up to the cap.
	    /// loaddatetime becomes now after an hourly grant, so leftover minutes are dropped: 3 h 50
	    /// min counts as 3 hours, and the 50 minutes start over.
	    /// </summary>
	    public void tilihuifu()
    {
        Debug.Log("进入tilihuifu");
		//vip特性，体力上限多上升数值
		if (bmob_convar.isLogin == true || PlayerPrefs.HasKey ("user_string") == true) {
			Debug.Log ("进入bmob_convar.isLogin == true && PlayerPrefs.HasKeyuser_string,不使用单机恢复，下行返回");
			return;
		}

		BmobPayConsolevar.VipInit ();
		//=======体力自动恢复机制
		//1最简单，从表头获得信息
		System.DateTime nowdatetime=System.DateTime.Now;
		System.DateTime loaddatetime;
        //=======
        //2.反作弊系统
        System.DateTime getfzbDateTime = System.DateTime.Now;
        if (PlayerPrefs.HasKey ("GetTiliDateFZB") == true) {
            Debug.Log("反作弊时间存在，读取");
            // Times are written as yyyy-MM-dd HH:mm:ss and read back with Convert.ToDateTime,
            // which parses using the current culture.
            getfzbDateTime = System.Convert.ToDateTime(PlayerPrefs.GetString("GetTiliDateFZB"));
            int DateCompareValue_int = DateCompare(nowdatetime, getfzbDateTime);
            switch (DateCompareValue_int)
            {
                // A stored time later than now means the clock went back. The method warns, counts
                // the event in fzbLog, resets the stamp to now and grants nothing.
                case -1:
                    Debug.Log("当前时间，小于反作弊时间");
						open_ok_dhk("请不要使用辅助等修改手段，已记录行为,下次将封停处理。误报请加群123456789");
						fzbLog++;
                    getfzbDateTime = System.DateTime.Now;
                    PlayerPrefs.SetString("GetTiliDateFZB", getfzbDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    PlayerPrefs.Save();
                    return;
                case 1:
                    Debug.Log("当前时间，大于反作弊时间");
                    break;
                case 0:
                    Debug.Log("当前时间==反作弊时间");
                    break;
                default:
                    break;
            }
        }
        //3.防止现在的体力大于体力上限，
		if (var_tilimax_int <= var_tili_int)
        {
            Debug.Log("进入NET bmob_convar.isLogin == true && PlayerPrefs.HasKeyuser_string");
            Debug.Log("体力值满，或超出上限，返回");
            return;
        }
        // A missing key returns an empty string, which sends a first run to the else branch that
        // only records the current time.
        if (PlayerPrefs.GetString("loaddatetime") !=string.Empty)
        {
            //获得上次体力操作时间
            loaddatetime = System.Convert.ToDateTime(PlayerPrefs.GetString("loaddatetime"));
            Debug.Log("体力恢复，对比天数" + DateDiff_day(nowdatetime, loaddatetime));
			
			//对比天数（DateDiff_day）
			if (DateDiff_day (nowdatetime, loaddatetime) != "0") {
				// Reached when 24 hours or more separate the two times, in either direction,
				// because DateDiff_day uses the absolute difference.
				if (var_tili_int < var_tilimax_int) {
					var_tili_int = var_tilimax_int;
					open_ok_dhk ("恭喜，体力已满！");
					getfzbDateTime = System.DateTime.Now;
				}
				loaddatetime = nowdatetime;
				
				PlayerPrefs.SetString ("loaddatetime", nowdatetime.ToString ("yyyy-MM-dd HH:mm:ss"));
				SaveAll ();		
				RefreshData ();
				bmob_convar.UpdateGame();//上传鱼jcount
				Debug.Log ("天不同，成功恢复体力后，会再上传一次数据update");
				return;
			} else {
				Debug.Log ("体力恢复，对比小时" + DateDiff_hours (nowdatetime, loaddatetime));
				Debug.Log ("nowdatetime" + nowdatetime.ToString ("yyyy-MM-dd HH:mm:ss"));
				Debug.Log ("loaddatetime" + loaddatetime.ToString ("yyyy-MM-dd HH:mm:ss"));
				
				// Hours is the 0-23 part of the difference, not the total. Because of the day
				// branch above, the total is under 24 hours here.
				if (DateDiff_hours (nowdatetime, loaddatetime) != "0") {
					
					int huifuTili = int.Parse (DateDiff_hours (nowdatetime, loaddatetime));
					if (huifuTili < 0) {
						huifuTili -= huifuTili;
					}
					// Example: 3 hours with var_tiliadd_int 10 gives 30. With var_tilimax_int 100
					// and var_tili_int 85, the else branch grants 15.
					huifuTili *= var_tiliadd_int;
					if (var_tili_int < var_tilimax_int) {
						if (var_tilimax_int - var_tili_int >= huifuTili) {
							var_tili_int += huifuTili;
							todayHuifuTili +=huifuTili;
							if (huifuTili > 0) {
								open_ok_dhk ("赠送体力+" + huifuTili);
								getfzbDateTime = System.DateTime.Now;
							}
						} else {
							int gain = var_tilimax_int - var_tili_int;
							var_tili_int += gain;
							todayHuifuTili += gain;
							if (gain > 0) {
								open_ok_dhk ("赠送体力+" + gain);
								getfzbDateTime = System.DateTime.Now;
							}
						}
					}
					loaddatetime = nowdatetime;
					PlayerPrefs.SetString ("loaddatetime", nowdatetime.ToString ("yyyy-MM-dd HH:mm:ss"));
					PlayerPrefs.SetString ("GetTiliDateFZB", getfzbDateTime.ToString ("yyyy-MM-dd HH:mm:ss"));
					SaveAll ();		
					RefreshData();
					Debug.Log ("小时不同，成功恢复体力后，会再上传一次数据update");
					return;
				}


			}
        }
        else
        {
            Debug.Log("存储的有没有？否" + PlayerPrefs.GetString("loaddatetime"));
            // First recovery check: only starts the clock.
            loaddatetime = nowdatetime;
            PlayerPrefs.SetString("loaddatetime", nowdatetime.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        // Reached when no whole hour has passed, or on first run. In the first case loaddatetime
        // is unchanged, so the minutes keep accumulating.
        PlayerPrefs.Save();

    }


	/// <summary>
	/// Online variant of tilihuifu for logged-in players. It refuses without network and login,
	/// uses the same time checks and day and hour rules, and also uploads through UpdateGame after
	/// an hourly grant.
	/// </summary>
	public void tilihuifuNet()
    {
		Debug.Log("进入tilihuifuNet");



			if (!bmob_convar.isNetAndLoginGood ()) {
				open_ok_dhk ("领取体力失败，请检查网络，重启游戏");
				return;
			}


		BmobPayConsolevar.VipInit ();
        //=======体力自动恢复机制
        //1最简单，从表头获得信息
        System.DateTime nowdatetime = System.DateTime.Now;
        System.DateTime loaddatetime;
        //=======
        //2.反作弊系统
        System.DateTime getfzbDateTime = System.DateTime.Now;
        if (PlayerPrefs.HasKey("GetTiliDateFZB") == true)
        {
            Debug.Log("反作弊时间存在，读取");
            getfzbDateTime = System.Convert.ToDateTime(PlayerPrefs.GetString("GetTiliDateFZB"));
            int DateCompareValue_int = DateCompare(nowdatetime, getfzbDateTime);
            switch (DateCompareValue_int)
            {
                case -1:
                    Debug.Log("当前时间，小于反作弊时间");
						open_ok_dhk("请不要使用辅助等修改手段，已记录行为,下次将封停处理。误报请加群123456789");
						fzbLog = fzbLog + 1;
                    getfzbDateTime = System.DateTime.Now;
                    PlayerPrefs.SetString("GetTiliDateFZB", getfzbDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    PlayerPrefs.Save();
                    return;
                case 1:
                    Debug.Log("当前时间，大于反作弊时间");
                    break;
                case 0:
                    Debug.Log("当前时间==反作弊时间");
                    break;
                default:
                    break;
            }
        }
		//3.防止现在的体力大于体力上限，
		if (var_tilimax_int <= var_tili_int)
		{
			Debug.Log("体力值满，或超出上限，返回");
			return;
		}
        if (PlayerPrefs.GetString("loaddatetime") != string.Empty)
        {
            //获得上次体力操作时间
            loaddatetime = System.Convert.ToDateTime(PlayerPrefs.GetString("loaddatetime"));
            Debug.Log("体力恢复，对比天数" + DateDiff_day(nowdatetime, loaddatetime));

				//对比天数（DateDiff_day）
				if (DateDiff_day (nowdatetime, loaddatetime) != "0") {
					// Always true here, because the method already returned when var_tili_int was
					// at or above the cap. A day gap therefore always fills and saves.
					if (var_tili_int < var_tilimax_int) {
						var_tili_int = var_tilimax_int;
						open_ok_dhk ("恭喜，体力已满！");
						getfzbDateTime = System.DateTime.Now;
					loaddatetime = nowdatetime;
					
					PlayerPrefs.SetString ("loaddatetime", nowdatetime.ToString ("yyyy-MM-dd HH:mm:ss"));
						SaveAll ();		
						RefreshData ();
					bmob_convar.UpdateGame();//上传鱼jcount
					Debug.Log ("天不同，成功恢复体力后，会再上传一次数据update");
						 
					}
					return;
				} else {
					if (DateDiff_hours (nowdatetime, loaddatetime) != "0") {
					
						int huifuTili = int.Parse (DateDiff_hours (nowdatetime, loaddatetime));
						if (huifuTili < 0) {
							huifuTili -= huifuTili;
						}
						huifuTili *= var_tiliadd_int;
						if (var_tili_int < var_tilimax_int) {
							if (var_tilimax_int - var_tili_int >= huifuTili) {
								var_tili_int += huifuTili;
								todayHuifuTili+=huifuTili;
								if (huifuTili > 0) {
									open_ok_dhk ("赠送体力+" + huifuTili);
									getfzbDateTime = System.DateTime.Now;
								}
							} else {
								int gain = var_tilimax_int - var_tili_int;
								var_tili_int += gain;
								todayHuifuTili += gain;
								if (gain > 0) {
									open_ok_dhk ("赠送体力+" + gain);
									getfzbDateTime = System.DateTime.Now;
								}
							}
						}
						loaddatetime = nowdatetime;
						PlayerPrefs.SetString("loaddatetime",loaddatetime.ToString("yyyy-MM-dd HH:mm:ss"));
						PlayerPrefs.SetString ("GetTiliDateFZB", getfzbDateTime.ToString ("yyyy-MM-dd HH:mm:ss"));
					Debug.Log(" SaveAll()之前的体力为@"+var_tili_int);
					SaveAll ();		
					RefreshData ();
					bmob_convar.UpdateGame();//上传鱼jcount
					Debug.Log ("小时不同，成功恢复体力后，会再上传一次数据update");
					
						return;
					}



				}
        }
        else
        {
            Debug.Log("存储的有没有？否" + PlayerPrefs.GetString("loaddatetime"));
            loaddatetime = nowdatetime;
            PlayerPrefs.SetString("loaddatetime", nowdatetime.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        PlayerPrefs.Save();

    }
    /// <summary>
    /// Whole days of the absolute difference, as a string; for example, 30 hours gives "1".
    /// </summary>
    string DateDiff_day(System.DateTime DateTime1, System.DateTime DateTime2)
    {
        System.TimeSpan ts1 = DateTime1.Subtract(DateTime2).Duration();
        return ts1.Days.ToString();
    }
    /// <summary>
    /// Hours component of the absolute difference (0 to 23), as a string; for example, 30 hours
    /// gives "6" and 2 hours gives "2".
    /// </summary>
    string DateDiff_hours(System.DateTime DateTime11, System.DateTime DateTime22)
    {
        System.TimeSpan ts1 = DateTime11.Subtract(DateTime22).Duration();
        return ts1.Hours.ToString();
    }
	//=====内购=========
	

	public void PayButtonClick(int num)
	{
		// Payments stay closed until RefreshData has set LoginPaySwitch at level 4 or above. The
		// three values of num all open the same pay_box, and any other value opens nothing.
		if (PlayerPrefs.GetInt("LoginPaySwitch") !=1 || (PlayerPrefs.HasKey("LoginPaySwitch")==false)) {
			open_ok_dhk ("未解锁");
			return;
		}
		GameObject UICanvas = GameObject.Find("Canvas");
		if (num == 1) {
			GameObject pitch = UICanvas.transform.Find ("pay_box").gameObject;

				SetActiveRecursively(pitch, true);
			
		}
		if (num == 2) {
			GameObject pitch = UICanvas.transform.Find ("pay_box").gameObject;

				SetActiveRecursively(pitch, true);
			
		}
		if (num == 3) {
			GameObject pitch = UICanvas.transform.Find ("pay_box").gameObject;

				SetActiveRecursively(pitch, true);
		
		}
	}
	/// <summary>
	/// Sets go and every descendant to state, depth-first. Children that were individually inactive
	/// therefore change too, unlike calling SetActive on the root alone.
	/// </summary>
	public void SetActiveRecursively(GameObject go , bool state )
	{
		go.SetActive(state);
		foreach(Transform childTransform in go.transform)
		{
			SetActiveRecursively(childTransform.gameObject , state);
		}
	}
}
