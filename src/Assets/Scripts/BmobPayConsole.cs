using System;
using UnityEngine;
using UnityEngine.UI;

public class BmobPayConsole : MonoBehaviour
{

	public PlayMakerFSM behaviorShowOkBox;
	private bool isAndroid;
	private string payInfo;
	private AndroidJavaClass BmobPayClass;
	private int requestCode;
	private string orderId;
	public bool var_Succeed_bool = false;
	//全局
	public string var_number_string;
	public string var_huobi_string;
	public int var_num_int = 0;
	public double var_money_double = 0;

	public FishingGame blvar;
	public bmob_con bmob_convar; //bmob 游戏云
	public yushibuff yushibuffvar;//特权购买标志量
	public int[] vip = new int[5];//vip购买进度量
								  // vip[0]——累计购买是否已经加进商城，防止重复加
								  // vip[1]——vip1是否已经领取，
								  // vip[2]——vip2是否已经领取，
								  // vip[3]——vip3是否已经领取，

	void Start()
	{
		isAndroid = false;
#if UNITY_ANDROID
		isAndroid = true;
#endif
		if (PlayerPrefs.GetInt("LoginPaySwitch") == 1)
		{ //支付sdk开关
			if (!isAndroid)
			{
				payInfo = "不是Android平台，无法使用Android支付sdk";
				return;
			}
			payInfo = "支付结果显示在这里:";
			initPay();

		}
		ReadVipInit(); //读取&初始化vip面板信息
	}
	private void ShowOkBox()
	{
		if (var_Succeed_bool)
		{
			//充值成功
			blvar.adddiamendPay(var_num_int);
			bmob_convar.UpdateGame();
		}
		else
		{ //显示支付失败IMG

			GameObject pp = GameObject.Find("PanelPay");
			GameObject ok = pp.transform.Find("dhk_ok_pay").gameObject;
			ok.SetActive(true);
			GameObject OkDhkTextshop = GameObject.Find("OkDhkTextshop");
			OkDhkTextshop.GetComponent<Text>().text = "支付失败,请重试";
		}

	}
	public void setvar_number_string(string str) //带账目数值
	{
		var_number_string = str; dingdanxx();
	}
	public void dingdanxx()//判定UI展示账目
	{

		if (var_number_string == "diamond1") { var_huobi_string = "钻石×18"; var_money_double = 6; var_num_int = 18; }
		if (var_number_string == "diamond2") { var_huobi_string = "钻石×38"; var_money_double = 12; var_num_int = 38; }
		if (var_number_string == "diamond3") { var_huobi_string = "钻石×98"; var_money_double = 30; var_num_int = 98; }
		if (var_number_string == "diamond4") { var_huobi_string = "钻石×230"; var_money_double = 68; var_num_int = 230; }
		if (var_number_string == "diamond5") { var_huobi_string = "钻石×690"; var_money_double = 198; var_num_int = 690; }
		if (GameObject.Find("dhk_pay_text")) GameObject.Find("dhk_pay_text").GetComponent<Text>().text = "订单金额: ￥" + var_money_double + "    商品:  " + var_huobi_string;
	}
	public void buy(int num)//点击购买按键
	{
		if (GameObject.Find("dhk_pay_zfborwx")) GameObject.Find("dhk_pay_zfborwx").SetActive(false);
		if (var_number_string == "diamond1") { var_huobi_string = "钻石×18"; var_money_double = 6; var_num_int = 18; }
		if (var_number_string == "diamond2") { var_huobi_string = "钻石×38"; var_money_double = 12; var_num_int = 38; }
		if (var_number_string == "diamond3") { var_huobi_string = "钻石×98"; var_money_double = 30; var_num_int = 98; }
		if (var_number_string == "diamond4") { var_huobi_string = "钻石×230"; var_money_double = 68; var_num_int = 230; }
		if (var_number_string == "diamond5") { var_huobi_string = "钻石×690"; var_money_double = 198; var_num_int = 690; }
		pay(num);
	}
	// Unity调用初始化方法
	public void initPay()
	{
		requestCode = 100;
		BmobPayClass = new AndroidJavaClass("c.b.Unity");
		BmobPayClass.CallStatic("init", "YOUR_BMOB_APP_KEY");
	}
	// Unity调用支付方法
	//addTag: var_huobi_string + "," + idK + "," + 版本号 + "," + date
	public void pay(int num)
	{
		if (!isAndroid)
		{
			payInfo = "不是Android平台，无法使用Android支付sdk";
			return;
		}
		if (num == 1)//微信支付
			BmobPayClass.CallStatic("pay", null, var_huobi_string, var_huobi_string + "," + PlayerPrefs.GetString("user_string") + "," + bmob_convar.VersionLocal + "," + System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"), var_money_double, true, gameObject.name, requestCode++);

		if (num == 2)//支付宝支付
			BmobPayClass.CallStatic("pay", null, var_huobi_string, var_huobi_string + "," + PlayerPrefs.GetString("user_string") + "," + bmob_convar.VersionLocal + "," + System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"), var_money_double, false, gameObject.name, requestCode++);
	}
	// Unity调用查询方法
	private void query()
	{
		if (!isAndroid)
		{
			payInfo = "不是Android平台，无法使用Android支付sdk";
			return;
		}
		BmobPayClass.CallStatic("query", null, orderId, gameObject.name, requestCode++);
	}
	// 添加一个支付回调，这里只是把数据添加到记录上
	private void PayCallback(string info)
	{

		payInfo = payInfo + "\n" + info;
		orderId = "xxxxx";

	}
	// 支付成功的回调
	private void Succeed(string info)
	{
		var_Succeed_bool = true;
		ShowOkBox();
		payInfo = payInfo + "\n支付／查询成功";
		blvar.vipAllBuyMoney = blvar.vipAllBuyMoney + System.Convert.ToInt32(var_money_double); //vip累积金额计算
		PlayerPrefs.SetInt("vipAllBuyMoney", blvar.vipAllBuyMoney);
		PlayerPrefs.Save();
		ReadVipInit();
		blvar.RefreshData();
		bmob_convar.UpdateGame();

	}
	// 支付失败的回调
	private void Fail(string info)
	{//info：{\"_thread_result\":{\"code\":1,\"callback\":\"onPayUiFinish\"},\"errmsg\":\"支付失败\",\"code\":-1}
		var_Succeed_bool = false;
		Debug.Log(info);
		payInfo = payInfo + "\n支付／查询失败";
		string wxInfoUninstall = info;
		string[] splitStr1 = wxInfoUninstall.Split(new string[] { "code\":", ",\"callback" }, StringSplitOptions.RemoveEmptyEntries);

		if (splitStr1[1] == "-3")//检测到未安装IAP或微信
		{
			if (!GameObject.Find("dhk_ok_installWXPlugin"))
			{
				GameObject canvas = GameObject.Find("Canvas");
				GameObject pp = canvas.transform.Find("pay_pos/Canvas_pay(Clone)/dhk_ok_installWXPlugin").gameObject;
				pp.SetActive(true);
			}
		}

	}
	//一键安装插件
	public void installWXPlugin()
	{
		BmobPayClass.CallStatic("installPlugin", "bp_wx.db");
		if (GameObject.Find("dhk_ok_installWXPlugin")) GameObject.Find("dhk_ok_installWXPlugin").SetActive(false);


	}
	//读取&初始化vip面板信息
	public void ReadVipInit()
	{//根据vipAllBuyMoney来更新文字数字，同时加载读取数据库资源与领取情况资源
		Debug.Log("进入ReadVipInit，当前vipAllBuyMoney@" + blvar.vipAllBuyMoney);

		if (PlayerPrefs.HasKey("vipinfo"))
		{
			blvar.vipinfo = PlayerPrefs.GetString("vipinfo");
			if (blvar.vipinfo == string.Empty)
				blvar.vipinfo = "0=0|1=0|2=0|3=0";
			Debug.Log("vipinfo存在，开始读取@" + blvar.vipinfo);
		}
		else
		{
			blvar.vipinfo = "0=0|1=0|2=0|3=0";
		}
		//开始读取
		string[] config = blvar.vipinfo.Split(new char[] { '|' });
		foreach (string s in config)
		{
			string[] FromSaveONOFF = s.Split(new char[] { '=' });
			vip[int.Parse(FromSaveONOFF[0])] = int.Parse(FromSaveONOFF[1]);
		}
		Debug.Log("vip[1]" + vip[1]);
		if (!GameObject.Find("ButtonVip1"))
		{
			return;
		}
		Text Textinfo = GameObject.Find("Textinfo").GetComponent<Text>();
		Textinfo.text = "当前累积充值：" + blvar.vipAllBuyMoney.ToString() + "￥";

		Button button1, button2, button3;
		button1 = GameObject.Find("ButtonVip1").GetComponent<Button>();
		button2 = GameObject.Find("ButtonVip2").GetComponent<Button>();
		button3 = GameObject.Find("ButtonVip3").GetComponent<Button>();
		if (button1) button1.interactable = false;
		if (button2) button2.interactable = false;
		if (button3) button3.interactable = false;
		// vip[1]——vip1是否已经领取，
		// vip[2]——vip2是否已经领取，
		// vip[3]——vip3是否已经领取，
		if (vip[1] == 1)
		{ //vip1 已经领取了,则按钮变灰~改标签，并且最终按键保持灰显
			Text TextbuyVip1 = GameObject.Find("TextbuyVip1").GetComponent<Text>();
			TextbuyVip1.text = "已领取";

			button1.interactable = false;
		}
		else {
			button1.interactable = true;
		}
		if (vip[2] == 1)
		{ //vip2 已经领取了,则按钮变灰~改标签，并且最终按键保持灰显
			Text TextbuyVip2 = GameObject.Find("TextbuyVip2").GetComponent<Text>();
			TextbuyVip2.text = "已领取";

			button2.interactable = false;
		}
		else {
			button2.interactable = true;
		}
		if (vip[3] == 1)
		{ //vip3 已经领取了,则按钮变灰~改标签，并且最终按键保持灰显
			Text TextbuyVip3 = GameObject.Find("TextbuyVip3").GetComponent<Text>();
			TextbuyVip3.text = "已领取";

			button3.interactable = false;
		}
		else {
			button3.interactable = true;
		}

	}
	public void Vipbuy(int num)//vip面板领取按键
	{
		Debug.Log("进入Vipbuy，int@" + num);
		//显示三条件符合情况下的领取窗口
		if (!bmob_convar.isNet())
		{
			return;
		}
		if (num == 1 && vip[1] == 0 && blvar.vipAllBuyMoney >= 6)
		{
			Debug.Log("三条件符合！");
			GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
			pp.SetActive(true);
			vip[1] = 1;//进度修改
			Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
			Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
			OkTextVipTitle.text = "恭喜，领取成功！";
			OkTextVip.text = "体力恢复+2/H  (当前为12/H)  \n 体力MAX+4  \n 鱼饵+100 \n 体力+50" + "\u0003";
			//功能实现
			yushibuffvar.shopGoods1.Count += 100;
			blvar.var_tili_int += 50;

			vipsave();
			yushibuffvar.shopSaveAll();
			blvar.SaveAll();
			bmob_convar.UpdateGame();
			blvar.RefreshData();
			ReadVipInit(); //刷新vip进度
		}
		else
		{
			Debug.Log("1被点击 三条件不符合！");
			if (num == 1 && vip[1] == 0 && blvar.vipAllBuyMoney < 6)
			{
				GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
				pp.SetActive(true);
				Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
				OkTextVip.text = "充值钻石满6元领取";
				Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
				OkTextVipTitle.text = "金额不足！";
			}
		}


		//显示三条件符合情况下的领取窗口
		if (num == 2 && vip[2] == 0 && blvar.vipAllBuyMoney >= 29)
		{
			Debug.Log("2被点击 三条件符合！");
			GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
			pp.SetActive(true);
			Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
			Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
			OkTextVipTitle.text = "恭喜，领取成功！";
			OkTextVip.text = "体力恢复+6/H  (当前为11/H)  \n体力最大值+24 \n水池容量+3 \n碳素竿(已转化1.5W金) \n体力+120" + "";
			//功能实现
			vip[2] = 1;
			blvar.var_gold_int += 15000;
			blvar.var_tili_int += 120;

			vipsave();
			yushibuffvar.shopSaveAll();
			blvar.SaveAll();
			bmob_convar.UpdateGame();
			blvar.RefreshData();
			ReadVipInit();
		}
		else
		{
			Debug.Log("2被点击  三条件不符合！");
			if (num == 2 && vip[2] == 0 && blvar.vipAllBuyMoney < 29)
			{
				GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
				pp.SetActive(true);
				Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
				OkTextVip.text = "充值钻石满29元领取";
				Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
				OkTextVipTitle.text = "金额不足！";
			}
		}


		//显示三条件符合情况下的领取窗口
		if (num == 3 && vip[3] == 0 && blvar.vipAllBuyMoney >= 98)
		{
			Debug.Log("3被点击 三条件符合！");
			GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
			pp.SetActive(true);
			Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
			Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
			OkTextVipTitle.text = "恭喜，领取成功！";
			OkTextVip.text = "体力恢复+11/H  (当前为21/H)  \n体力最大值+60 \n水池容量+10 \n金币+19万  \n钛金竿（已转化为89钻）" + "";

			//功能实现
			vip[3] = 1;
			blvar.var_gold_int += 190000;
			blvar.var_diamond_int += 89;
			yushibuffvar.shopSaveAll();
			vipsave();
			blvar.SaveAll();
			bmob_convar.UpdateGame();
			blvar.RefreshData();
			ReadVipInit();//刷新进度
		}
		else
		{
			Debug.Log("3被点击 三条件不符合！");
			if (num == 3 && vip[3] == 0 && blvar.vipAllBuyMoney < 98)
			{
				GameObject pp = GameObject.Find("PanelPay").transform.Find("dhk_vip_pay").gameObject;
				pp.SetActive(true);
				Text OkTextVip = GameObject.Find("OkTextVip").GetComponent<Text>();
				OkTextVip.text = "充值钻石满98元领取";
				Text OkTextVipTitle = GameObject.Find("OkTextVipTitle").GetComponent<Text>();
				OkTextVipTitle.text = "金额不足！";
			}
		}
	}//vipbuy结束


	public void vipsave()
	{ //重新保存用户配置信息的方法
		if (vip[0] != 1) vip[0] = 0; //是否增加云购物记录
		if (vip[1] != 1) vip[1] = 0;
		if (vip[2] != 1) vip[2] = 0;
		if (vip[3] != 1) vip[3] = 0;
		blvar.vipinfo = "0=" + vip[0] + "|1=" + vip[1] + "|2=" + vip[2] + "|3=" + vip[3];
		PlayerPrefs.SetString("vipinfo", "0=" + vip[0] + "|1=" + vip[1] + "|2=" + vip[2] + "|3=" + vip[3]);
		Debug.Log("vipinfo@" + PlayerPrefs.GetString("vipinfo"));
		PlayerPrefs.Save();
	}

	//在主界面初始化时候调用的 重算体力  根据vip情况
	public void VipInit()
	{
		Debug.Log("进入vipinit");
		ReadVipInit();//读取vip进度

		if (vip[1] == 1)
		{ //VIP1,使体力有关上限恢复速度+2
			blvar.var_tilimaxvip_int = 4; //V1:+4上限 ，vip2：4+20（va=24）  vip3：24+36（va=60）
			blvar.var_tiliadd_int = 7;
		}
		if (vip[2] == 1)
		{ //VIP2，使体力有关 （体力-水池容量）额外提升
			blvar.var_tilimaxvip_int = 24;
			blvar.var_tiliadd_int = 11;
			blvar.var_ShuiChiMaxCount_int = 18;
		}
		if (vip[3] == 1)
		{ //VIP3，使体力有关 （体力&水池）额外提升
			blvar.var_tilimaxvip_int = 60;
			blvar.var_tiliadd_int = 16;
			blvar.var_ShuiChiMaxCount_int = 25;
			Debug.Log("当前V3，下行返加");
		}

		//使vip1~3使能量上限额外提升
		blvar.var_tilimax_int = 30 + blvar.var_level_num + blvar.var_tilimaxvip_int;
		Text TexttiliMAX = GameObject.Find("TexttiliMAX").GetComponent<Text>();
		TexttiliMAX.text = "/" + blvar.var_tilimax_int;

		Debug.Log("VipInitn尾+var_tilimaxvip_int@" + blvar.var_tilimaxvip_int);//45级、smax = 30+15+4=49
	}
}
