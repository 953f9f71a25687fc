// 代替品：Bmob 游戏云的 SDK（cn.bmob.api）。它是游戏服务器兼登录服务，这里只是简单的替身，不是重写，
// 只有 bmob_con 用到的成员：bmob_con 写的行按 objectId 存在工作目录的 BmobCloud.json 里（重启游戏仍在），
// 结果像 SDK 一样交给回调。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;
using cn.bmob.exception;
using cn.bmob.io;
using UnityEngine;
// 云端：表名 → objectId → 列 → 值
using Cloud = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>;

namespace cn.bmob.exception
{
	public class BmobException : Exception
	{
		public BmobException(string message) : base(message) { }
	}
}

namespace cn.bmob.io
{
	public abstract class BmobTable
	{
		public string objectId;
		public virtual void write(BmobOutput output) { }
	}

	public class BmobOutput
	{
		internal readonly Dictionary<string, string> row = new Dictionary<string, string>();
		public void Put(string column, object value) { row[column] = Convert.ToString(value, CultureInfo.InvariantCulture); }
	}

	public class CreateCallbackData
	{
		public string objectId;
	}

	public class UpdateCallbackData
	{
		public string updatedAt;
	}
}

namespace cn.bmob.api
{
	public delegate void BmobCallback<T>(T response, BmobException exception);

	public class BmobUnity : MonoBehaviour
	{
		const string FileName = "BmobCloud.json";

		public void Create(string tablename, BmobTable data, BmobCallback<CreateCallbackData> callback)
		{
			Cloud cloud = Load();
			if (!cloud.ContainsKey(tablename)) cloud[tablename] = new Dictionary<string, Dictionary<string, string>>();
			string objectId = Guid.NewGuid().ToString("N").Substring(0, 10);
			cloud[tablename][objectId] = Write(data);
			Save(cloud);
			// The callback runs before Create returns in this stub, with an id made locally; the
			// Bmob SDK answers after its network request, with an id the server assigns.
			callback(new CreateCallbackData { objectId = objectId }, null);
		}

		public void Update(string tablename, string objectId, BmobTable data, BmobCallback<UpdateCallbackData> callback)
		{
			Cloud cloud = Load();
			Dictionary<string, string> row = Find(cloud, tablename, objectId);
			if (row == null)
			{
				callback(null, new BmobException("object not found for " + objectId));
				return;
			}
			foreach (KeyValuePair<string, string> column in Write(data)) row[column.Key] = column.Value;
			Save(cloud);
			callback(new UpdateCallbackData { updatedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, null);
		}

		public void Get<T>(string tablename, string objectId, BmobCallback<T> callback) where T : BmobTable, new()
		{
			if (Find(Load(), tablename, objectId) == null)
			{
				callback(null, new BmobException("object not found for " + objectId));
				return;
			}
			// Only objectId is set on the returned object in this stub; the Bmob SDK's Get fills
			// the object's fields from the stored row.
			callback(new T { objectId = objectId }, null);
		}

		static Dictionary<string, string> Find(Cloud cloud, string tablename, string objectId)
		{
			if (objectId == null || !cloud.ContainsKey(tablename) || !cloud[tablename].ContainsKey(objectId)) return null;
			return cloud[tablename][objectId];
		}

		static Dictionary<string, string> Write(BmobTable data)
		{
			BmobOutput output = new BmobOutput();
			data.write(output);
			return output.row;
		}

		static Cloud Load()
		{
			if (!File.Exists(FileName)) return new Cloud();
			return JsonSerializer.Deserialize<Cloud>(File.ReadAllText(FileName));
		}

		static void Save(Cloud cloud)
		{
			JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
			File.WriteAllText(FileName, JsonSerializer.Serialize(cloud, options));
		}
	}
}
