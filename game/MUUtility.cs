/*
 * Collects static helpers for a Unity game: file-name and rotation formatting, ground snapping
 * through the scene's ray-cast check, a reflection type cache, Base64 and MD5 text helpers,
 * hierarchy path building, and logging wrappers. Most helpers are independent;
 * GetAllTypesWithAttribute builds on the list that GetAllTypes fills once and keeps in a static
 * field, and the name, ground and screen-centre helpers each have a variant that calls the base
 * one.
 */
using MUEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class MUUtility
{
	/// <summary>
	/// Filled on the first GetAllTypes call and never rebuilt, so assemblies loaded afterwards are
	/// not included.
	/// </summary>
	private static List<Type> cachedAllTypes;

	public static string GetNameWithoutExtension(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return string.Empty;
		}
		string text = name;
		// Strips one extension per pass until no dot remains, e.g. "ui/panel.prefab.bytes" becomes
		// "panel.prefab" and then "panel"; the directory part is also dropped on the first pass.
		while (text.Contains("."))
		{
			text = Path.GetFileNameWithoutExtension(text);
		}
		return text;
	}

	public static string GetNameWithExtension(this string name, string extension)
	{
		if (string.IsNullOrEmpty(name))
		{
			return string.Empty;
		}
		return MUUtility.GetNameWithoutExtension(name) + extension;
	}

	public static Vector3 FormatRotation(Vector3 rotation)
	{
		// C# remainder keeps the sign of the input, so 270 becomes -90 and 540 becomes 180 (not
		// above 180), while -270 is left as -270.
		Vector3 result = rotation;
		result.x %= 360f;
		result.y %= 360f;
		result.z %= 360f;
		if (result.x > 180f)
		{
			result.x -= 360f;
		}
		if (result.y > 180f)
		{
			result.y -= 360f;
		}
		if (result.z > 180f)
		{
			result.z -= 360f;
		}
		return result;
	}

	public static Vector3 GetGroundPosition(Vector3 originPosition, float yOffset = 0f)
	{
		Vector3 result = originPosition;
		// The ray-cast check may move result; only on success is yOffset added, otherwise the
		// input comes back without any offset.
		if (MURoot.Scene.CheckPositonByRayCast(ref result, 65535))
		{
			result.y += yOffset;
			return result;
		}
		return originPosition;
	}

	public static Vector3 GetUpGroundPosition(Vector3 originPosition)
	{
		return MUUtility.GetGroundPosition(originPosition, 0.01f);
	}

	public static Vector3 ScreenCenterToGroundPosition(float yOffset = 0f)
	{
		return Vector3.zero;
	}

	public static Vector3 ScreenCenterToUpGroundPosition()
	{
		return MUUtility.ScreenCenterToGroundPosition(0.01f);
	}

	public static List<Type> GetAllTypes()
	{
		if (MUUtility.cachedAllTypes == null)
		{
			MUUtility.cachedAllTypes = new List<Type>();
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			for (int i = 0; i < assemblies.Length; i++)
			{
				try
				{
					// An assembly whose GetTypes throws is skipped entirely, including any types
					// that did load.
					Type[] types = assemblies[i].GetTypes();
					for (int j = 0; j < types.Length; j++)
					{
						MUUtility.cachedAllTypes.Add(types[j]);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		// Callers receive the cached list itself, so changing it changes every later result.
		return MUUtility.cachedAllTypes;
	}

	public static List<Type> GetAllTypesWithAttribute(Type attributeType)
	{
		List<Type> matchingTypes = new List<Type>();
		List<Type> allTypes = MUUtility.GetAllTypes();
		for (int i = 0; i < allTypes.Count; i++)
		{
			Type type = allTypes[i];
			// With inherit set to false, a type counts only if it declares the attribute itself,
			// not through a base class.
			if (type.GetCustomAttributes(attributeType, false).Length > 0)
			{
				matchingTypes.Add(type);
			}
		}
		return matchingTypes;
	}

	public static string UTF8ToBase64(string utf8Text)
	{
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(utf8Text));
	}

	public static string Base64ToUTF8(string base64Text)
	{
		// Invalid Base64 input throws here; nothing catches it.
		byte[] bytes = Convert.FromBase64String(base64Text);
		return Encoding.UTF8.GetString(bytes);
	}

	public static void SafeInvoke(this Action action)
	{
		if (action != null)
		{
			action();
		}
	}

	public static T GetOrAddComponent<T>(this GameObject gameObj) where T : Component
	{
		if (gameObj == null)
		{
			return null;
		}
		T component = gameObj.GetComponent<T>();
		// Unity's overloaded comparison treats a destroyed component as null, so one is added in
		// that case too.
		if (component == null)
		{
			component = gameObj.AddComponent<T>();
		}
		return component;
	}

	public static string ComputeMD5(string fullPath)
	{
		if (string.IsNullOrEmpty(fullPath))
		{
			return string.Empty;
		}
		if (!File.Exists(fullPath))
		{
			return string.Empty;
		}
		try
		{
			string result;
			// The file is opened for reading only. If the file cannot be opened that way, the
			// exception is caught and an empty string is returned.
			using (FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
			{
				byte[] hash = new MD5CryptoServiceProvider().ComputeHash(fileStream);
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < hash.Length; i++)
				{
					// Two lower-case hex digits per byte give a 32-character string for the
					// 16-byte MD5 hash.
					stringBuilder.AppendFormat("{0:x2}", hash[i]);
				}
				result = stringBuilder.ToString();
			}
			return result;
		}
		catch (Exception)
		{
		}
		return string.Empty;
	}

	public static string GetNodePath(GameObject root, GameObject node)
	{
		if (root == null || node == null)
		{
			return string.Empty;
		}
		return MUUtility.GetNodePath(root.transform, node.transform);
	}

	public static string GetNodePath(Transform root, Transform node)
	{
		if (root == null || node == null)
		{
			return string.Empty;
		}
		List<Transform> path = new List<Transform>();
		Transform current = node;
		// Collects node and its ancestors up to and including root, e.g. root A and node A/B/C
		// give "A/B/C". If root has no parent, the walk stops only at the top of the scene.
		while (current != root.parent)
		{
			if (current == null)
			{
				// Reached when node is not under root, after climbing past the top of the
				// hierarchy.
				return string.Empty;
			}
			path.Insert(0, current);
			current = current.parent;
		}
		string[] names = new string[path.Count];
		for (int i = 0; i < names.Length; i++)
		{
			names[i] = path[i].name;
		}
		return string.Join("/", names);
	}

	[Conditional("UNITY_EDITOR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Log(object format, params object[] paramList)
	{
		// A string format goes through string.Format, which throws on unbalanced braces; any other
		// object is logged as is and paramList is ignored.
		string formatText = format as string;
		if (formatText != null)
		{
			UnityEngine.Debug.Log(string.Format(formatText, paramList));
		}
		else
		{
			UnityEngine.Debug.Log(format);
		}
	}

	[Conditional("UNITY_EDITOR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Warning(object format, params object[] paramList)
	{
		string formatText = format as string;
		if (formatText != null)
		{
			UnityEngine.Debug.LogWarning(string.Format(formatText, paramList));
		}
		else
		{
			UnityEngine.Debug.LogWarning(format);
		}
	}

	[Conditional("UNITY_EDITOR"), Conditional("DEBUG_LEVEL_ERROR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Error(object format, params object[] paramList)
	{
		string formatText = format as string;
		if (formatText != null)
		{
			UnityEngine.Debug.LogError(string.Format(formatText, paramList));
		}
		else
		{
			UnityEngine.Debug.LogError(format);
		}
	}

	[Conditional("UNITY_EDITOR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Assert(bool condition)
	{
	}

	[Conditional("UNITY_EDITOR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Assert(bool condition, string assertString)
	{
	}

	[Conditional("UNITY_EDITOR"), Conditional("UNITY_STANDALONE_WIN")]
	public static void Assert(bool condition, string assertString, bool pauseOnFail)
	{
		// On failure the message is logged as an error and, if asked, Debug.Break pauses the
		// editor.
		if (!condition)
		{
			UnityEngine.Debug.LogError("assert failed! " + assertString);
			if (pauseOnFail)
			{
				UnityEngine.Debug.Break();
			}
		}
	}
}
