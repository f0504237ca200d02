// Stand-in for fastJSON (the game's fork): the type names, members and layout of its JSON.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace fastJSON
{
	internal static class JsonFormat
	{
		/// <summary>
		/// "$type" names: registered or full names out; names, assembly-qualified names or ids of
		/// the "$types" header in.
		/// </summary>
		internal sealed class TypeBinder : ISerializationBinder
		{
			private readonly Dictionary<string, string> idNames;

			public TypeBinder(Dictionary<string, string> idNames)
			{
				this.idNames = idNames;
			}

			public Type BindToType(string assemblyName, string typeName)
			{
				string name;
				if (idNames == null || !idNames.TryGetValue(typeName, out name))
				{
					name = typeName;
				}
				int comma = TopLevelComma(name);
				if (comma >= 0)
				{
					name = name.Substring(0, comma);
				}
				Type type = JSON.TypeOf(name.Trim());
				if (type == null)
				{
					// An unknown name fails with Newtonsoft's JsonSerializationException; fastJSON
					// itself is a separate library with no dependence on Newtonsoft.Json, so the
					// real fastJSON never throws this exception type.
					throw new JsonSerializationException("Unknown type: " + typeName);
				}
				return type;
			}

			public void BindToName(Type serializedType, out string assemblyName, out string typeName)
			{
				assemblyName = null;
				typeName = JSON.NameOf(serializedType);
			}

			private static int TopLevelComma(string name)
			{
				int depth = 0;
				for (int i = 0; i < name.Length; i++)
				{
					char c = name[i];
					if (c == '[') depth++;
					else if (c == ']') depth--;
					else if (c == ',' && depth == 0) return i;
				}
				return -1;
			}
		}

		/// <summary>
		/// Public fields and the public properties with a setter (of any access); no "$type" on
		/// the values of dictionaries.
		/// </summary>
		internal sealed class Resolver : DefaultContractResolver
		{
			public static readonly Resolver Instance = new Resolver();

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				PropertyInfo info = member as PropertyInfo;
				if (info != null)
				{
					if (info.GetSetMethod(true) == null)
					{
						property.Ignored = true;
					}
					else
					{
						property.Writable = true;
					}
				}
				return property;
			}

			protected override JsonContract CreateContract(Type objectType)
			{
				JsonContract contract = base.CreateContract(objectType);
				JsonDictionaryContract dictionary = contract as JsonDictionaryContract;
				if (dictionary != null)
				{
					dictionary.ItemTypeNameHandling = TypeNameHandling.None;
				}
				return contract;
			}
		}

		/// <summary>
		/// Unity vectors, quaternions and colours as objects of their fields.
		/// </summary>
		internal sealed class UnityStructConverter : JsonConverter
		{
			private static readonly HashSet<Type> types = new HashSet<Type>
			{
				typeof(UnityEngine.Vector2), typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector4),
				typeof(UnityEngine.Quaternion), typeof(UnityEngine.Color), typeof(UnityEngine.Color32),
			};

			public override bool CanConvert(Type objectType)
			{
				return types.Contains(objectType) || types.Contains(Nullable.GetUnderlyingType(objectType) ?? objectType);
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				writer.WriteStartObject();
				foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					writer.WritePropertyName(field.Name);
					serializer.Serialize(writer, field.GetValue(value));
				}
				writer.WriteEndObject();
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				if (reader.TokenType == JsonToken.Null)
				{
					return null;
				}
				Type type = Nullable.GetUnderlyingType(objectType) ?? objectType;
				object value = Activator.CreateInstance(type);
				JObject obj = JObject.Load(reader);
				foreach (JProperty property in obj.Properties())
				{
					FieldInfo field = type.GetField(property.Name, BindingFlags.Public | BindingFlags.Instance);
					if (field != null)
					{
						field.SetValue(value, property.Value.ToObject(field.FieldType, serializer));
					}
				}
				return value;
			}
		}

		/// <summary>
		/// One member or item a line, indented by three spaces, members written "name" : value.
		/// </summary>
		internal static string PrettyPrint(JToken token)
		{
			StringBuilder builder = new StringBuilder();
			Write(builder, token, 0);
			return builder.ToString();
		}

		private static void Write(StringBuilder builder, JToken token, int depth)
		{
			JObject obj = token as JObject;
			JArray array = token as JArray;
			if (obj == null && array == null)
			{
				builder.Append(token.ToString(Formatting.None));
				return;
			}
			IList<JToken> items = obj != null ? (IList<JToken>)new List<JToken>(obj.Properties()) : array;
			builder.Append(obj != null ? '{' : '[');
			if (items.Count > 0)
			{
				builder.Append(Environment.NewLine);
				for (int i = 0; i < items.Count; i++)
				{
					builder.Append(' ', (depth + 1) * 3);
					JProperty property = items[i] as JProperty;
					if (property != null)
					{
						builder.Append(JsonConvert.ToString(property.Name)).Append(" : ");
						Write(builder, property.Value, depth + 1);
					}
					else
					{
						Write(builder, items[i], depth + 1);
					}
					if (i < items.Count - 1)
					{
						builder.Append(',');
					}
					builder.Append(Environment.NewLine);
				}
				builder.Append(' ', depth * 3);
			}
			builder.Append(obj != null ? '}' : ']');
		}
	}
}
