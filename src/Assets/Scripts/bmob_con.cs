/*
 * Keeps the player's save as one row on the Bmob cloud. Start logs in again when PlayerPrefs
 * already holds a row id. Login either checks that this row exists or creates a row and stores its
 * objectId under user_string. UpdateGame overwrites the row with a fresh snapshot of FishingGame's
 * values. isLogin is set only by a successful login callback and, together with network
 * reachability, gates every update.
 */
using UnityEngine;
using cn.bmob.api;
using cn.bmob.io;

//bmob游戏云：登陆，在线情况下保存
public class bmob_con : MonoBehaviour {
	public FishingGame blvar;
	public bool isLogin;
	public string VersionLocal = "1.05";
	private BmobUnity Bmob;
	private const string TABLENAME = "FishingGame";

	void Start () {
		// Needs BmobUnity on the same GameObject; Login and UpdateGame call through this
		// reference.
		Bmob = GetComponent<BmobUnity> ();
		if (PlayerPrefs.HasKey ("user_string")) {
			Debug.Log ("存在user_string，重新登陆");
			Login ();
		}
	}

	public bool isNet(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public bool isNetAndLoginGood(){
		return isNet () && isLogin;
	}

	//user button，第一次登陆新建用户行，以后按存的id找到
	public void Login(){
		if (!isNet ()) {
			// Offline, only the network dialog is shown; isLogin stays false.
			blvar.open_ok_dhk_net ();
			return;
		}
		if (PlayerPrefs.HasKey ("user_string")) {
			// The fetched row is used only to confirm the id; none of its values are copied back
			// into FishingGame.
			Bmob.Get<BmobGame> (TABLENAME, PlayerPrefs.GetString ("user_string"), (resp, exception) => {
				if (exception != null) {
					Debug.Log ("登陆失败：" + exception.Message);
					// isLogin stays false and the stored id is kept, so UpdateGame does nothing
					// until a later Login succeeds.
					return;
				}
				isLogin = true;
				Debug.Log ("登陆成功，user_string@" + resp.objectId);
			});
			return;
		}
		Bmob.Create (TABLENAME, NewBmobGame (), (resp, exception) => {
			if (exception != null) {
				Debug.Log ("新建用户失败：" + exception.Message);
				return;
			}
			// Saved at once, so the new id outlives a crash before the next PlayerPrefs save.
			PlayerPrefs.SetString ("user_string", resp.objectId);
			PlayerPrefs.Save ();
			isLogin = true;
			Debug.Log ("第一次登陆，新建用户user_string@" + resp.objectId);
		});
	}

	//bmob数据更新，在线情况下保存
	public void UpdateGame(){
		if (!isNetAndLoginGood ()) {
			return;
		}
		// Sends the whole snapshot each time, not only changed values.
		Bmob.Update (TABLENAME, PlayerPrefs.GetString ("user_string"), NewBmobGame (), (resp, exception) => {
			if (exception != null) {
				Debug.Log ("bmob数据更新失败：" + exception.Message);
				return;
			}
			Debug.Log ("bmob数据更新成功@" + resp.updatedAt);
		});
	}

	private BmobGame NewBmobGame(){
		BmobGame game = new BmobGame ();
		game.var_tili_int = blvar.var_tili_int;
		game.var_diamond_int = blvar.var_diamond_int;
		game.var_gold_int = blvar.var_gold_int;
		game.var_fishnum_int = blvar.var_fishnum_int;
		game.var_fishweight_int = blvar.var_fishweight_int;
		game.firstTime = blvar.firstTime;
		game.vipAllBuyMoney = blvar.vipAllBuyMoney;
		game.vipinfo = blvar.vipinfo;
		game.var_level_num = blvar.var_level_num;
		// Read through FishingGame's FishItemvar, which must be set before any save.
		game.shuiChiData = blvar.FishItemvar.shuiChiData;
		game.fzbLog = blvar.fzbLog;
		return game;
	}
}

//玩家在bmob上的一行存档
public class BmobGame : BmobTable {
	public int var_tili_int;
	public int var_diamond_int;
	public int var_gold_int;
	public int var_fishnum_int;
	public int var_fishweight_int;
	public int firstTime;
	public int vipAllBuyMoney;
	public string vipinfo;
	public int var_level_num;
	public string shuiChiData;
	public int fzbLog;

	public override void write(BmobOutput output){
		// Only columns passed to Put here are sent; a field of BmobGame without a Put never
		// reaches the row.
		base.write (output);
		output.Put ("var_tili_int", var_tili_int);
		output.Put ("var_diamond_int", var_diamond_int);
		output.Put ("var_gold_int", var_gold_int);
		output.Put ("var_fishnum_int", var_fishnum_int);
		output.Put ("var_fishweight_int", var_fishweight_int);
		output.Put ("firstTime", firstTime);
		output.Put ("vipAllBuyMoney", vipAllBuyMoney);
		output.Put ("vipinfo", vipinfo);
		output.Put ("var_level_num", var_level_num);
		output.Put ("shuiChiData", shuiChiData);
		output.Put ("fzbLog", fzbLog);
	}
}
