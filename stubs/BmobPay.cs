// 代替品：Bmob 支付的 Android 插件（Java 类 c.b.Unity，BmobPayConsole 经 AndroidJavaClass 调用）。
// 它是收费服务，这里只是替身："init" 与 "installPlugin" 照收；"pay" 与 "query" 一律答未支付，
// 把 "Fail" 和 BmobPayConsole.Fail 能解析的失败信息发给调用时给出名字的物体。
// 只有测试自己调用 PayNextOrder() 才能让下一单答已支付（"Succeed"）。
using UnityEngine;

namespace c.b
{
	public static class Unity
	{
		static bool payNextOrder;

		// 只给测试用
		public static void PayNextOrder() { payNextOrder = true; }

		internal static void CallStatic(string methodName, object[] args)
		{
			if (methodName == "pay") Answer((string)args[5]);
			if (methodName == "query") Answer((string)args[2]);
		}

		static void Answer(string objectName)
		{
			GameObject receiver = GameObject.Find(objectName);
			if (payNextOrder)
			{
				payNextOrder = false;
				receiver.SendMessage("Succeed", "{\"code\":0,\"errmsg\":\"支付成功\"}");
				return;
			}
			receiver.SendMessage("Fail", "{\"_thread_result\":{\"code\":1,\"callback\":\"onPayUiFinish\"},\"errmsg\":\"未支付\",\"code\":-1}");
		}
	}
}
