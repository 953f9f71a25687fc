using UnityEngine;

public class FishAnimaEvent : MonoBehaviour {

    public bool FishAnimaIsOver = false;
    public PlayMakerFSM behavior;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    //当第10帧运行时回调弹出R窗口 Unity Events  主摇杆动画bug修复  animationOver
    public void FishAnimaOverEvent()
    {
        Debug.Log("鱼动画完了，该弹出R框了");
        FishAnimaIsOver = true;
        behavior = GameObject.Find("yu obj").GetComponent<PlayMakerFSM>(); //鱼 摇杆事件
        behavior.Fsm.Event("PopupRightUI");
        behavior = GameObject.Find("top_tanchu").GetComponent<PlayMakerFSM>();
        behavior.Fsm.Event("topbox_popup");
    }
	
}
