// 代替品：PlayMaker（HutongGames.PlayMaker）。它的状态机图是场景数据不是代码，这里的替身什么也不执行：
// Fsm.Event 把状态机所在的物体和事件名写到标准输出；变量按名字保存，第一次用到时建立。
using System.Collections.Generic;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class Fsm
	{
		internal GameObject owner;
		public void Event(string fsmEventName) { Engine.Screen(owner, " <- " + fsmEventName); }
	}

	public class FsmFloat
	{
		public float Value;
	}

	public class FsmInt
	{
		public int Value;
		public static implicit operator FsmInt(int value)
		{
			FsmInt fsmInt = new FsmInt();
			fsmInt.Value = value;
			return fsmInt;
		}
	}

	public class FsmVariables
	{
		readonly Dictionary<string, FsmFloat> floats = new Dictionary<string, FsmFloat>();
		readonly Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();

		public static FsmVariables GlobalVariables { get; internal set; } = new FsmVariables();

		/// <summary>
		/// An unknown name creates and keeps a new variable in this stub, unlike PlayMaker, whose
		/// FindFsmFloat gives null.
		/// </summary>
		public FsmFloat FindFsmFloat(string name)
		{
			if (!floats.ContainsKey(name)) floats[name] = new FsmFloat();
			return floats[name];
		}
		public FsmInt GetFsmInt(string name)
		{
			if (!ints.ContainsKey(name)) ints[name] = new FsmInt();
			return ints[name];
		}
	}
}

public class PlayMakerFSM : MonoBehaviour
{
	HutongGames.PlayMaker.Fsm m_fsm;
	HutongGames.PlayMaker.FsmVariables m_variables;

	public HutongGames.PlayMaker.Fsm Fsm
	{
		get
		{
			if (m_fsm == null) m_fsm = new HutongGames.PlayMaker.Fsm { owner = gameObject };
			return m_fsm;
		}
	}
	public HutongGames.PlayMaker.FsmVariables FsmVariables
	{
		get { return m_variables ?? (m_variables = new HutongGames.PlayMaker.FsmVariables()); }
	}
}
