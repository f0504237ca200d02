// Stand-in for fastJSON (the game's fork): its JSON calls, done by Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace fastJSON
{
	/// <summary>
	/// Settings of a write; the stand-in writes as the defaults of fastJSON do.
	/// </summary>
	public sealed class JSONParameters
	{
	}

	/// <summary>
	/// Reads and writes objects as JSON: public fields, and properties that have a setter; enums
	/// by name; Unity vectors and colours by their fields ({x,y,z}, {r,g,b,a}). An object whose
	/// class differs from the declared one carries "$type": the name it was registered under,
	/// else its full type name. On reading, "$type" may also be a full name with an assembly part
	/// (ignored) or an id of a "$types" header.
	/// </summary>
	public static class JSON
	{
		private static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
		private static readonly Dictionary<Type, string> namesByType = new Dictionary<Type, string>();

		public static void RegisterSerializeType(string name, Type type)
		{
			lock (typesByName)
			{
				typesByName[name] = type;
				namesByType[type] = name;
			}
		}

		public static string ToJSON(object obj)
		{
			return JsonConvert.SerializeObject(obj, Formatting.None, CreateSettings(null));
		}

		/// <summary>
		/// Indented output with one member a line, written "name" : value.
		/// </summary>
		public static string ToNiceJSON(object obj, JSONParameters param)
		{
			JToken token = obj == null ? JValue.CreateNull() : JToken.FromObject(obj, JsonSerializer.Create(CreateSettings(null)));
			return JsonFormat.PrettyPrint(token);
		}

		public static T ToObject<T>(string json)
		{
			if (json.Contains("\"$types\""))
			{
				JObject root = JObject.Parse(json);
				Dictionary<string, string> idNames = new Dictionary<string, string>();
				JObject header = root["$types"] as JObject;
				if (header != null)
				{
					foreach (JProperty entry in header.Properties())
					{
						idNames[(string)entry.Value] = entry.Name;
					}
					root.Remove("$types");
				}
				return root.ToObject<T>(JsonSerializer.Create(CreateSettings(idNames)));
			}
			return JsonConvert.DeserializeObject<T>(json, CreateSettings(null));
		}

		private static JsonSerializerSettings CreateSettings(Dictionary<string, string> idNames)
		{
			JsonSerializerSettings settings = new JsonSerializerSettings();
			settings.TypeNameHandling = TypeNameHandling.Auto;
			settings.SerializationBinder = new JsonFormat.TypeBinder(idNames);
			settings.ContractResolver = JsonFormat.Resolver.Instance;
			settings.MetadataPropertyHandling = MetadataPropertyHandling.ReadAhead;
			settings.ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor;
			settings.ObjectCreationHandling = ObjectCreationHandling.Replace;
			settings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
			settings.Converters.Add(new StringEnumConverter());
			settings.Converters.Add(new JsonFormat.UnityStructConverter());
			return settings;
		}

		/// <summary>
		/// The name written for type: its registered name, else its full name.
		/// </summary>
		internal static string NameOf(Type type)
		{
			lock (typesByName)
			{
				string name;
				return namesByType.TryGetValue(type, out name) ? name : type.FullName;
			}
		}

		/// <summary>
		/// The type of a name without assembly part: a registered one, else the first loaded type
		/// of that full name.
		/// </summary>
		internal static Type TypeOf(string name)
		{
			lock (typesByName)
			{
				Type type;
				if (typesByName.TryGetValue(name, out type))
				{
					return type;
				}
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					type = assembly.GetType(name, false);
					if (type != null)
					{
						break;
					}
				}
				if (type == null)
				{
					type = Type.GetType(name, false);
				}
				if (type != null)
				{
					typesByName[name] = type;
				}
				return type;
			}
		}
	}
}
