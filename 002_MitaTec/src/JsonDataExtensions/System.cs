/*
 * Adds lenient readers and writers for LitJson JsonData, plus a router that carries lobby messages
 * as text of the form "id|json" or "id|json|base64". Incoming text goes DispatchMessage →
 * ParseMessage → Dispatch → the handler registered for the message id. Outgoing messages go
 * SendData/Send/SendRepeated → PackMessage → LobbyNetworkSystem.Instance.SendRawMessage. The
 * router keeps static state: a handler table and an initialized flag. EnsureInitialized must run
 * before RegisterHandler, or registration, parsing and dispatch silently do nothing. Payload
 * serializers are kept one per thread.
 */
global using JsonDataHelper = JsonDataExtensions.JsonDataExtensions2;
global using JsonMessageUtil = JsonDataExtensions.JsonDataExtensions2;
global using JsonMessageWithGuid = LobbyMessaging.LobbyJsonMessage;
using System;
using System.Text;
using LitJson;

namespace 		JsonDataExtensions 
{
	/// <summary>
	/// Four layers of helpers. To* converts any scalar kind. TryGet* reads only a fitting kind and
	/// reports success. Keyed and indexed variants reach into objects and arrays. Get* wraps
	/// TryGet* with a default value.
	/// </summary>
	internal static class JsonDataExtensions2 
	{
		/// <summary>
		/// Null gives false, and so do objects and arrays, since no branch matches them. Numbers
		/// are true when non-zero. A string is parsed as a long, so "1" gives true and "0" gives
		/// false, but "true" makes long.Parse throw a FormatException.
		/// </summary>
		internal static bool		ToBool(this JsonData a)
		{
			if (a == null) { return false; }	//数据不存在。
			bool b = false;
			if (a.IsInt)        { b = ((int)a != 0); }      	// int类型，根据值是否为0返回。
            else if (a.IsLong)  { b = ((long)a != 0); }   		// long类型，根据值是否为0返回。
            else if (a.IsDouble){ b = ((double)a != 0); }       // float类型，根据值是否为0返回。
            else if (a.IsBoolean) { b = (bool)a; }			    // boolean类型，返回boolean值。
            else if (a.IsString)  { b = (long.Parse((string)a) != 0); }     // string类型，按字符串中的数字是否为0返回。
			return b;
		}
		/// <summary>
		/// A double is narrowed to float before it is truncated toward zero, so 2.9 gives 2 and
		/// -2.9 gives -2. A string must hold an integer: "3.5" makes int.Parse throw. Null, objects
		/// and arrays give 0.
		/// </summary>
		internal static int		ToInt(this JsonData a)
		{
			if (a == null) { return 0; }		//数据不存在。
			int b = 0;
			if (a.IsInt)		{ b = (int)a; }										// int类型，返回值。
			else if (a.IsLong)	{ b = (int)((long)a); }								// long类型，返回值。
			else if (a.IsDouble){ b = (int)((float)((double)a)); }        // float类型，返回值。
			else if (a.IsBoolean) { b = (((bool)a) ? 1 : 0); }						// boolean类型，true返回1，false返回0。
			else if (a.IsString)  { b = int.Parse((string)a); }                     // string类型，返回字符串中的数字。
			return b;
		}
		/// <summary>
		/// Unlike ToInt, a double is truncated straight to long without passing through float.
		/// </summary>
		internal static long	ToLong(this JsonData a)
		{
			if (a == null) { return 0; }		// 数据不存在。
			long b = 0;
			if (a.IsInt)		{ b = (int)a; }										// int类型，返回值。
			else if (a.IsLong)	{ b = (long)a; }									// long类型，返回值。
			else if (a.IsDouble){ b = (long)((double)a); }        // float类型，返回值。
			else if (a.IsBoolean) { b = (((bool)a) ? 1 : 0); }						// boolean类型，true返回1，false返回0。
			else if (a.IsString)  { b = long.Parse((string)a); }                    // string类型，返回字符串中的数字。
			return b;
		}
        /// <summary>
        /// A string is read with float.Parse, which uses the current culture's number format. A
        /// double is narrowed to float, so its precision drops to float precision.
        /// </summary>
        internal static float	ToFloat(this JsonData a)
		{
			if (a == null) { return 0f; }		//数据不存在。
			float b = 0f;
			if (a.IsInt)		{ b = (int)a; }									// int类型，返回值。
			else if (a.IsLong)	{ b = (long)a; }								// long类型，返回值。
			else if (a.IsDouble){ b = (float)((double)a); }						// float类型，返回值。
			else if (a.IsBoolean) { b = (((bool)a) ? 1 : 0); }					// boolean类型，true返回1，false返回0。
			else if (a.IsString)  { b = float.Parse((string)a); }               // string类型，返回字符串中的数字。
			return b;
		}
		/// <summary>
		/// Doubles use the round-trip "R" format with the invariant culture, so 0.1 gives "0.1" on
		/// any machine. Booleans give "1" or "0", not "true" or "false". Null, objects and arrays
		/// give "".
		/// </summary>
		internal static string	ToStringValue(this JsonData a)
		{
			if (a == null) { return ""; }		//数据不存在。
			string b = "";
			if (a.IsInt)		{ b = ((int)a).ToString(); }										// int类型，返回值。
			else if (a.IsLong)	{ b = ((long)a).ToString(); }									// long类型，返回值。
			else if (a.IsDouble){ b = ((double)a).ToString("R", System.Globalization.CultureInfo.InvariantCulture); }               // float类型，返回值。
			else if (a.IsBoolean){ b = (((bool)a) ? 1 : 0).ToString(); }						// boolean类型，true返回1，false返回0。
			else if (a.IsString)  { b = (string)a; }                    // string类型，返回字符串。
			return b;
		}
		// 以下扩展方法无扩充数据精度的效果。一般很少扩充精度的需求。
		internal static uint	ToUInt(this JsonData a) { return (uint)ToInt(a); }	//默认调用 int 的方法。
		internal static ulong	ToULong(this JsonData a) { return (ulong)ToLong(a); }	//默认调用 long 的方法。
		internal static float	ToSingle(this JsonData a) { return ToFloat(a); }	//默认调用 float 的方法。
		// TryGetValue 系列方法。
		internal static bool TryGetBool(this JsonData a, ref bool b)
		{
			// The TryGet methods leave b unchanged and return false unless the value is the
			// matching kind. Unlike ToBool, numbers and strings are not accepted here.
			bool s = false;
			if (a != null && a.IsBoolean) { s = true; b = (bool)a; }
			return s;
		}
		internal static bool TryGetInt(this JsonData a, ref int b)
		{
			bool s = false;
            // Any numeric kind is accepted and converted by ToInt, so 7.8 yields 7. Numeric
            // strings such as "7" are rejected.
            if (a != null && (a.IsDouble || a.IsInt || a.IsLong)) { s = true; b = a.ToInt(); }
			return s;
		}
        internal static bool TryGetLong(this JsonData a, ref long b)
		{
			bool s = false;
            if (a != null && (a.IsDouble || a.IsInt || a.IsLong)) { s = true; b = a.ToLong(); }
			return s;
		}
        internal static bool TryGetDouble(this JsonData a, ref double b)
		{
			bool s = false;
            // The value is produced by ToFloat, so the double handed back only carries float
            // precision.
            if (a != null && (a.IsDouble || a.IsInt || a.IsLong)) { s = true; b = a.ToFloat(); }
			return s;
		}
		internal static bool TryGetString(this JsonData a, ref string b)
		{
			bool s = false;
			if (a != null && (a.IsString)) { s = true; b = (string)a; }
			return s;
		}
		/// <summary>
		/// The unsigned and float forms reuse the signed or double reader and cast its result only
		/// on success, so b keeps its old value on failure.
		/// </summary>
		internal static bool TryGetUInt(this JsonData a, ref uint b) { int c = 0; bool s = TryGetInt(a, ref c); if (s) { b = (uint)c; } return s; }
		internal static bool TryGetULong(this JsonData a, ref ulong b) { long c = 0; bool s = TryGetLong(a, ref c); if (s) { b = (ulong)c; } return s; }
		internal static bool TryGetFloat(this JsonData a, ref float b) { double c = 0; bool s = TryGetDouble(a, ref c); if (s) { b = (float)c; } return s; }
		// 美化访问方法。
		internal static bool TryGetBool(this JsonData a, string b, ref bool c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetBool(ref c); } return s; }
		/// <summary>
		/// The keyed forms return false when a is null or not an object. Otherwise the result
		/// depends on the kind check made on the looked-up member.
		/// </summary>
		internal static bool TryGetInt(this JsonData a, string b, ref int c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetInt(ref c); } return s; }
		internal static bool TryGetLong(this JsonData a, string b, ref long c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetLong(ref c); } return s; }
		internal static bool TryGetDouble(this JsonData a, string b, ref double c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetDouble(ref c); } return s; }
		internal static bool TryGetString(this JsonData a, string b, ref string c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetString(ref c); } return s; }
		internal static bool TryGetUInt(this JsonData a, string b, ref uint c) { bool s = false; if (a != null && a.IsObject) { s = a[b].TryGetUInt(ref c); } return s; }
		/// <summary>
		/// There is no null check at this level, because the keyed TryGetLong it calls does that
		/// check.
		/// </summary>
		internal static bool TryGetULong(this JsonData a, string b, ref ulong c) { long d = 0; bool s = a.TryGetLong(b, ref d); if (s) { c = (ulong)d; } return s; }
		internal static bool TryGetFloat(this JsonData a, string b, ref float c) { double d = 0; bool s = a.TryGetDouble(b, ref d); if (s) { c = (float)d; } return s; }
		/// <summary>
		/// The Set methods write straight through the JsonData indexer, so an existing member with
		/// the same key is overwritten.
		/// </summary>
		internal static void SetBool(this JsonData a, string b, bool c) { a[b] = c; }
		internal static void SetInt(this JsonData a, string b, int c) { a[b] = c; }
		internal static void SetLong(this JsonData a, string b, long c) { a[b] = c; }
        internal static void SetDouble(this JsonData a, string b, double c) { a[b] = c; }
		internal static void SetString(this JsonData a, string b, string c) { a[b] = c; }
		internal static void SetValue(this JsonData a, string b, string c) { a[b] = c; }
		/// <summary>
		/// An unsigned value is stored as int. TryGetUInt reads it back through the same int cast.
		/// </summary>
		internal static void SetUInt(this JsonData a, string b, uint c) { a[b] = (int)c; }
		internal static void SetULong(this JsonData a, string b, ulong c) { a[b] = (long)c; }
		/// <summary>
		/// The float is widened to double so the stored value is a double-kind JsonData, which
		/// TryGetFloat accepts.
		/// </summary>
		internal static void SetFloat(this JsonData a, string b, float c) { a[b] = (double)c; }
		// 保存类型，Int数组存字符串。
		internal static void SetIntArray(this JsonData a, string b, int[] c)
		{
			// Ints are joined with '#' and stored as a single string: {1,2,3} becomes "1#2#3". An
			// empty array stores "".
			string d = "";
			for (int index = 0; index < c.Length; index++)
			{
				d += c[index].ToString();
				// The separator goes only between elements, so there is never a trailing '#'.
				if ((c.Length - 1) != index) { d += "#"; }
			}
			a[b] = d;
		}
		// 按索引访问的 TryGetValue 系列方法；返回是否成功取得数据。
		internal static bool TryGetBoolAt(this JsonData a, int b, ref bool c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetBool(ref c); } } return s; }
		/// <summary>
		/// Indexed reads accept objects as well as arrays, reading the b-th member by position.
		/// Only an index below Count is read; otherwise the method returns false.
		/// </summary>
		internal static bool TryGetIntAt(this JsonData a, int b, ref int c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetInt(ref c); } } return s; }
		internal static bool TryGetLongAt(this JsonData a, int b, ref long c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetLong(ref c); } } return s; }
		internal static bool TryGetDoubleAt(this JsonData a, int b, ref double c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetDouble(ref c); } } return s; }
		internal static bool TryGetStringAt(this JsonData a, int b, ref string c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetString(ref c); } } return s; }
		internal static bool TryGetUIntAt(this JsonData a, int b, ref uint c) { bool s = false; if (a != null && (a.IsObject || a.IsArray)) { if (a.Count > b) { s = a[b].TryGetUInt(ref c); } } return s; }
		/// <summary>
		/// The range and kind checks are left to TryGetLongAt. Only the cast to ulong happens here.
		/// </summary>
		internal static bool TryGetULongAt(this JsonData a, int b, ref ulong c) { long d = 0; bool s = a.TryGetLongAt(b, ref d); if (s) { c = (ulong)d; } return s; }
		internal static bool TryGetFloatAt(this JsonData a, int b, ref float c) { double d = 0; bool s = a.TryGetDoubleAt(b, ref d); if (s) { c = (float)d; } return s; }
		internal static void SetBoolAt(this JsonData a, int b, bool c) { a[b] = c; }
		internal static void SetIntAt(this JsonData a, int b, int c) { a[b] = c; }
		internal static void SetLongAt(this JsonData a, int b, long c) { a[b] = c; }
        internal static void SetDoubleAt(this JsonData a, int b, double c) { a[b] = c; }
		internal static void SetStringAt(this JsonData a, int b, string c) { a[b] = c; }
		internal static void SetUIntAt(this JsonData a, int b, uint c) { a[b] = (int)c; }
		internal static void SetULongAt(this JsonData a, int b, ulong c) { a[b] = (long)c; }
		internal static void SetFloatAt(this JsonData a, int b, float c) { a[b] = (double)c; }
		/// <summary>
		/// The Get methods ignore the success flag, so a missing or mistyped value is
		/// indistinguishable from a real false, 0 or "".
		/// </summary>
		internal static bool GetBool(this JsonData a) { bool b = false; a.TryGetBool(ref b); return b; }
		internal static int GetInt(this JsonData a) { int b = 0; a.TryGetInt(ref b); return b; }
		internal static long GetLong(this JsonData a) { long b = 0; a.TryGetLong(ref b); return b; }
		internal static float GetFloat(this JsonData a) { float b = 0; a.TryGetFloat(ref b); return b; }
		internal static string GetString(this JsonData a) { string b = ""; a.TryGetString(ref b); return b; }
		internal static uint GetUInt(this JsonData a) { uint b = 0; a.TryGetUInt(ref b); return b; }
		internal static ulong GetULong(this JsonData a) { ulong b = 0; a.TryGetULong(ref b); return b; }
		internal static float GetSingle(this JsonData a) { float b = 0; a.TryGetFloat(ref b); return b; }
		/// <summary>
		/// A keyed Get on a null or non-object value returns the default rather than throwing.
		/// </summary>
		internal static bool GetBool(this JsonData a, string b) { bool c = false; a.TryGetBool(b, ref c); return c; }
		internal static int GetInt(this JsonData a, string b) { int c = 0; a.TryGetInt(b, ref c); return c; }
		internal static long GetLong(this JsonData a, string b) { long c = 0; a.TryGetLong(b, ref c); return c; }
		internal static float GetFloat(this JsonData a, string b) { float c = 0; a.TryGetFloat(b, ref c); return c; }
		internal static string GetString(this JsonData a, string b) { string c = ""; a.TryGetString(b, ref c); return c; }
		internal static uint GetUInt(this JsonData a, string b) { uint c = 0; a.TryGetUInt(b, ref c); return c; }
		internal static ulong GetULong(this JsonData a, string b) { ulong c = 0; a.TryGetULong(b, ref c); return c; }
		internal static float GetSingle(this JsonData a, string b) { float c = 0; a.TryGetFloat(b, ref c); return c; }
		/// <summary>
		/// An index past the end returns the default value.
		/// </summary>
		internal static bool GetBoolAt(this JsonData a, int b) { bool c = false; a.TryGetBoolAt(b, ref c); return c; }
		internal static int GetIntAt(this JsonData a, int b) { int c = 0; a.TryGetIntAt(b, ref c); return c; }
		internal static long GetLongAt(this JsonData a, int b) { long c = 0; a.TryGetLongAt(b, ref c); return c; }
		internal static float GetFloatAt(this JsonData a, int b) { float c = 0; a.TryGetFloatAt(b, ref c); return c; }
		internal static string GetStringAt(this JsonData a, int b) { string c = ""; a.TryGetStringAt(b, ref c); return c; }
		internal static uint GetUIntAt(this JsonData a, int b) { uint c = 0; a.TryGetUIntAt(b, ref c); return c; }
		internal static ulong GetULongAt(this JsonData a, int b) { ulong c = 0; a.TryGetULongAt(b, ref c); return c; }
		internal static float GetSingleAt(this JsonData a, int b) { float c = 0; a.TryGetFloatAt(b, ref c); return c; }
	}
}
namespace HandlerTable 
{
	/// <summary>
	/// There is one slot per message id. MessageType picks the type used to decode the Base64
	/// payload in ParseMessage, and Handler is called by Dispatch.
	/// </summary>
	internal class HandlerSlot 
	{
		internal System.Type		MessageType;
		internal Messaging.MessageHandler Handler;
	}
}
namespace Messaging2 
{
	// 消息路由，负责将外部请求派发到注册的处理方法。
	internal class MessageRouter
	{
		/// <summary>
		/// This flag gates RegisterHandler, DispatchMessage, Dispatch and ParseMessage. All of them
		/// do nothing, or return null, until EnsureInitialized has run.
		/// </summary>
		private static bool																	initialized = false;
		// 缓冲数据只用于创建时填充数据；使用静态简化结构与控制。
		private static HandlerTable.HandlerSlot[]	slots;
		// 使用线程静态字段解决独占访问问题：
		// 每个线程都获得一个自己的存储区域。己知的问题是它不会池化存储区域，这些区将会一直存在，直到线程退出。
		[ThreadStatic]
		private static SYh2sy0Cc8hsl1ndAG.PayloadSerializer									serializer = null;
		// 存储类型定义
		internal static void		EnsureInitialized()
		{
			if (initialized == false)
			{
				// There are 528 slots, so the valid message ids are 0 to 527. A repeat call skips
				// this block, so existing registrations survive.
				slots = new HandlerTable.HandlerSlot[528];
				for (int index = 0; index < 528; ++index)
				{
					slots[index] = new HandlerTable.HandlerSlot();
				}
				initialized = true;
			}
		}
		internal static bool		IsInitialized() { return initialized; }
		// 注册的核心方法。
		internal static void		RegisterHandler(int messageId, System.Type messageType, Messaging.MessageHandler handler)
		{
			// An id outside 0–527, or a call made before initialization, is silently ignored.
			// Registering an id again replaces both the type and the handler.
			if (initialized && ((0 <= messageId) && (messageId < 528)))
			{
				slots[messageId].MessageType = messageType;
				slots[messageId].Handler = handler;
			}
		}
		// 派发字符串数据。
		internal static void		DispatchMessage(string text) 
		{
			if (initialized)
			{
				// If the text cannot be parsed and ParseMessage returns null, the message is
				// simply dropped.
				LobbyMessaging.LobbyJsonMessage envelope = ParseMessage(text);
				if (envelope != null)
				{
					Dispatch(envelope);
				}
			}
		}
		// 调用注册的处理方法。
		private static void Dispatch(LobbyMessaging.LobbyJsonMessage envelope)
		{
			// An id outside the table is dropped here too, covering the id that ParseMessage can
			// return without checking its range.
			if (initialized&& (envelope != null) && (0 <= envelope.MessageId) && (envelope.MessageId < slots.Length))
			{
				Messaging.MessageHandler handler = slots[envelope.MessageId].Handler;
				if (handler != null)
				{
					// Any exception from a handler is logged with the message id and swallowed, so
					// the caller of DispatchMessage never sees it.
					try
					{
						handler(envelope);
					}
					catch (Exception ex)
					{
						MitaTec.LogSystem.Error("派发数据创建消息时出现异常。{0}，{1}，{2}",
							envelope.MessageId,
							ex.Message,
							ex.StackTrace);
					}
				}
			}
		}
		// 将字符串转换为本地消息结构。
		private static LobbyMessaging.LobbyJsonMessage ParseMessage(string text)
		{
			LobbyMessaging.LobbyJsonMessage result = null;
			if (initialized)
			{
				try
				{
					MitaTec.LogSystem.Info("解算消息内容，{0}", text);
					// The id runs up to the first '|', which must come after at least one
					// character. Text with no '|', or text that starts with '|', yields null. For
					// example, "12|{"a":1}|AQI=" gives id 12, JSON {"a":1} and the payload "AQI=".
					int firstBar = text.IndexOf('|');
					if (0 < firstBar)
					{
						int messageId = int.Parse(text.Substring(0, firstBar));
						int secondBar = text.IndexOf('|', firstBar + 1);
						// The message is created before the JSON and payload are read. If a later
						// step throws, the catch logs the error, but this partly filled message is
						// still returned and may be dispatched.
						result = new LobbyMessaging.LobbyJsonMessage(messageId);
						if (0 < secondBar)
						{
							// The JSON section ends at the next '|', so a '|' inside the JSON text
							// would split it in the wrong place.
							string json = text.Substring(firstBar + 1, secondBar - firstBar - 1);
							string payload = text.Substring(secondBar + 1);
							result.Json = LitJson.JsonMapper.ToObject(json);
							// An id beyond the table throws here; the exception is caught below.
							System.Type payloadType = slots[messageId].MessageType;
							// A payload is decoded only if a type is registered for this id;
							// otherwise ProtoData is left as created.
							if (payloadType != null)
							{
								byte[] bytes = System.Convert.FromBase64String(payload);
								result.ProtoData = GetSerializer().gwNdwO7BA(payloadType, bytes);
							}
						}
						else
						{
							// Without a second bar, everything after the first '|' is treated as
							// JSON.
							string json = text.Substring(firstBar + 1);
							result.Json = LitJson.JsonMapper.ToObject(json);
						}
					}
				}
				catch (Exception ex)
				{
					MitaTec.LogSystem.Error("创建消息时出现异常。{0}，{1}，{2}",
							text,
							ex.Message,
							ex.StackTrace);
				}
			}

			return result;
		}
		// 压入虚拟机中的数据。
		internal static bool       SendData(int messageId, LitJson.JsonData data)
		{
			// Only JSON is set, so the packed text has two sections.
			LobbyMessaging.LobbyJsonMessage envelope = new LobbyMessaging.LobbyJsonMessage(messageId);
			envelope.Json = data;
			return Send(envelope);
		}
		// 压入虚拟机中的数据。
		internal static bool       Send(LobbyMessaging.LobbyJsonMessage envelope)
		{
			// 将消息打包为字符串。
			string text = PackMessage(envelope);
			// The result is whatever SendRawMessage reports.
			return LobbyNetwork.LobbyNetworkSystem.Instance.SendRawMessage(text);
		}
		// 发送指定消息。
		internal static bool	   SendRepeated(LobbyMessaging.LobbyJsonMessage envelope)
		{
			// 将消息打包为字符串。
			string text = PackMessage(envelope);
			// The same text is sent 32 times. Each send's result is ignored, and the method always
			// returns true.
			for (int index = 0; index < 32; ++index)
			{
				LobbyNetwork.LobbyNetworkSystem.Instance.SendRawMessage(text);
			}
			return true;
		}
		// 数据打包的流程写在这里。
		private static string	   PackMessage(LobbyMessaging.LobbyJsonMessage envelope)
		{
			// This builds the inverse of ParseMessage: the id, '|' and the JSON, plus '|' and
			// Base64 when ProtoData is set.
			StringBuilder builder = new StringBuilder();
			// 写入指令
			builder.Append(envelope.MessageId);
			// 添加主数据块
			builder.Append('|');
			builder.Append(LitJson.JsonMapper.ToJson(envelope.Json));
			if (envelope.ProtoData != null)
			{
				// Base64 text contains no '|', so the payload cannot break the split in
				// ParseMessage.
				byte[] bytes = GetSerializer().KvVyJSbrM(envelope.ProtoData);
				builder.Append('|');
				builder.Append(System.Convert.ToBase64String(bytes));
			}
			return builder.ToString();
		}
		// 声明独立线程资源访问网关。
		private static SYh2sy0Cc8hsl1ndAG.PayloadSerializer GetSerializer()
		{
			// The field is thread-static, so it starts null on every thread. Each thread creates
			// its own serializer on its first call and keeps it until that thread exits.
			if (serializer == null)
			{
				serializer = new SYh2sy0Cc8hsl1ndAG.PayloadSerializer();
			}
			return serializer;
		}
	}
}
