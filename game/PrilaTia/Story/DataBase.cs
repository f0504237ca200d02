using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using MUEngine;

namespace PrilaTia.Story
{
	/// <summary>
	/// XML catalogue of assets for the story editor. Names are stored without extension; the Get...
	/// list methods append ".prefab" or ".act.txt" where they do.
	/// </summary>
	public class StoryDatabase
	{
		static StoryDatabase _instance = null;
		/// <summary>
		/// 数据文件路径
		/// </summary>
		/// <returns>The file path.</returns>
		public static string DataFilePath { 
			// The file is StoryInfo.xml inside the editor database directory.
			get { return Path.Combine (StoryModule.EditorProxy.DatabaseDir, "StoryInfo.xml"); } 
		}
		/// <summary>
		/// 获取数据库实例
		/// </summary>
		/// <returns>The instance.</returns>
		public static StoryDatabase Instance { 
			// Loaded from the data file on first use through LoadDatabaseInstance.
			get {
				if (_instance == null) {
					_instance = LoadDatabaseInstance ();
				}
				return _instance;
			}
		}
		/// <summary>
		/// 导出角色名称
		/// </summary>
		/// <returns>The character prefab name.</returns>
		[XmlArray]
		public List<MUCharacterInfo> Characters { get; set; }
		/// <summary>
		/// 角色元素
		/// </summary>
		/// <value>The actor elements.</value>
		[XmlArray]
		public List<MUActorElementInfo> ActorElements { get; set; }
		/// <summary>
		/// 导出特效名称
		/// </summary>
		/// <returns>The effect prefab name.</returns>
		[XmlArray]
		public List<MUEffectInfo> Effects { get; set; }
		/// <summary>
		/// 导出音频名称
		/// </summary>
		/// <returns>The audio file name.</returns>
		[XmlArray]
		public List<MUAudioInfo> Audios { get; set; }		
		/// <summary>
		/// 导出Actor类型文件
		/// </summary>
		/// <returns>The ac.</returns>
		[XmlArray]
		public List<MUActInfo> Acts { get; set; }
		/// <summary>
		/// 图像信息
		/// </summary>
		/// <value>The images.</value>
		[XmlArray]
		public List<MUImageInfo> Images { get; set; }
		/// <summary>
		/// 字体信息
		/// </summary>
		/// <value>The fonts.</value>
		[XmlArray]
		public List<MUFontInfo> Fonts { get; set; }
		
		/// <summary>
		/// Every list starts empty so lookups never see null on a fresh instance.
		/// </summary>
		public StoryDatabase ()
		{
			Characters = new List<MUCharacterInfo> ();
			Effects = new List<MUEffectInfo> ();
			Audios = new List<MUAudioInfo> ();
			ActorElements = new List<MUActorElementInfo> ();
			Acts = new List<MUActInfo> ();
			Images = new List<MUImageInfo> ();
			Fonts = new List<MUFontInfo> ();
		}

		/// <summary>
		/// 通过角色prefab名称获取角色信息
		/// </summary>
		/// <returns>The character info.</returns>
		/// <param name="prefabName">Prefab name.</param>
		public MUCharacterInfo GetCharacterInfo (string prefabName)
		{
			// The extension is stripped so "Hero.prefab" and "Hero" find the same entry. Find
			// returns the first match, or null.
			string simpleName = MUUtility.GetNameWithoutExtension (prefabName);
			//寻找名称相同的角色
			return Characters.Find (delegate(MUCharacterInfo c) {
				return c.PrefabName == simpleName;
			});
		}

		/// <summary>
		/// 获取角色的动画信息
		/// </summary>
		/// <returns>The all animation info.</returns>
		/// <param name="prefabName">Prefab name.</param>
		public List<MUAnimeInfo> GetAllAnimationInfo (string prefabName)
		{
			//找到角色
			MUCharacterInfo charaInfo = GetCharacterInfo (prefabName);
			if (charaInfo == null) {
				return new List<MUAnimeInfo> ();
			}
			//返回动画列表
			return charaInfo.Animations.ToList ();
		}
		
		/// <summary>
		/// 获取角色动画信息
		/// </summary>
		/// <returns>The animation info.</returns>
		/// <param name="prefabName">Prefab name.</param>
		/// <param name="stateName">State name.</param>
		public MUAnimeInfo GetAnimationInfo (string prefabName, string stateName)
		{
			//找到角色
			MUCharacterInfo charaInfo = GetCharacterInfo (prefabName);
			if (charaInfo == null) {
				return null;
			}
			//返回指定名称的动画
			return charaInfo.Animations.Find (delegate(MUAnimeInfo info) {
				return info.StateName == stateName;
			});
		}

		/// <summary>
		/// 获取角色Trigger信息
		/// </summary>
		/// <returns>The trigger info.</returns>
		/// <param name="prefabName">角色Prefab名称.</param>
		public List<string> GetTriggerInfo (string prefabName)
		{
			//找到角色
			var characterInfo = GetCharacterInfo (prefabName);
			if (characterInfo == null) {
				return new List<string> ();
			}
			//返回Trigger列表
			return characterInfo.Triggers.ToList ();
		}

		/// <summary>
		/// 获取角色的整数Parameter信息
		/// </summary>
		/// <returns>The int parameter info.</returns>
		/// <param name="prefabName">Prefab name.</param>
		public List<string> GetIntParamInfo (string prefabName)
		{
			//找到角色
			var characterInfo = GetCharacterInfo (prefabName);
			if (characterInfo == null) {
				return new List<string> ();
			}
			//返回整数Parameter列表
			return characterInfo.IntParams.ToList ();
		}

		/// <summary>
		/// 获取角色的浮点Parameter信息
		/// </summary>
		/// <returns>The float parameter info.</returns>
		/// <param name="prefabName">Prefab name.</param>
		public List<string> GetFloatParamInfo (string prefabName)
		{
			//找到角色
			var characterInfo = GetCharacterInfo (prefabName);
			if (characterInfo == null) {
				return new List<string> ();
			}
			//返回浮点Parameter列表
			return characterInfo.FloatParams.ToList ();
		}
		
		/// <summary>
		/// 获取所有角色的Prefab名称
		/// </summary>
		/// <returns>The all character prefab name.</returns>
		public List<string> GetAllCharacterName ()
		{
			List<string> names = new List<string> ();
			//添加角色名字
			for(int i = 0; i < Characters.Count; ++i) {
				// Appends ".prefab" to names that are stored bare.
				names.Add (MUUtility.GetNameWithExtension (Characters[i].PrefabName, ".prefab"));
			}
			return names;
		}
		
		/// <summary>
		/// 获取所有使用了剧情动画的角色的Prefab名称
		/// </summary>
		/// <returns>The all character name with story animation.</returns>
		public List<string> GetAllCharacterNameWithStoryAnimation() {
			List<string> names = new List<string> ();
			//添加角色名字
			for(int i = 0; i < Characters.Count; ++i) {
				//如果角色存在剧情动画，则添加到列表中
				if(Characters[i].Animations.Count > 0) {
					// Unlike GetAllCharacterName, these names are returned as stored, without
					// ".prefab".
					names.Add (Characters[i].PrefabName);
				}
			}
			return names;
		}

		/// <summary>
		/// 获取角色的元素资源
		/// </summary>
		/// <returns>The actor resources.</returns>
		public List<string> GetActorElementResources (EPlayerElement elementType)
		{
			List<string> actorRes = new List<string> ();
			for (int i = 0; i < ActorElements.Count; ++i) {
				// Keeps only elements of the requested type, in list order.
				if (ActorElements [i].ElementType != elementType) {
					continue;
				}
				actorRes.Add (MUUtility.GetNameWithExtension (ActorElements [i].PrefabName, ".prefab"));
			}
			return actorRes;
		}

		/// <summary>
		/// 获取所有特效prefab名称
		/// </summary>
		/// <returns>The all effect names.</returns>
		public List<string> GetAllEffectNames ()
		{
			List<string> names = new List<string> ();
			//添加特效名字
			for(int i = 0; i < Effects.Count; ++i) {
				names.Add (MUUtility.GetNameWithExtension (Effects [i].PrefabName, ".prefab"));
			}
			return names;
		}

		/// <summary>
		/// 获取导出Act的名称
		/// </summary>
		/// <returns>The all act names.</returns>
		public List<string> GetAllActNames ()
		{
			List<string> names = new List<string> ();
			//添加动作文件名字
			for(int i = 0; i < Acts.Count; ++i) {
				names.Add (MUUtility.GetNameWithExtension (Acts[i].ActName, ".act.txt"));
			}
			return names;
		}
		
		/// <summary>
		/// 获取Act信息
		/// </summary>
		/// <returns>The act info.</returns>
		/// <param name="actName">Act名称.</param>
		public MUActInfo GetActInfo (string actName)
		{
			// Matches on the bare name, so "X.act.txt" and "X" find the same act.
			string simpleName = MUUtility.GetNameWithoutExtension (actName);
			//寻找名称相同的Act
			return Acts.Find (delegate(MUActInfo act) {
				return act.ActName == simpleName;
			});
		}

		/// <summary>
		/// 获取所有的图像
		/// </summary>
		/// <returns>The all picture names.</returns>
		public List<string> GetAllImageNames ()
		{
			// The list is sized to Images.Count, and names are returned exactly as stored.
			List<string> names = new List<string> (Images.Count);
			for (int i = 0; i < Images.Count; ++i) {
				names.Add (Images [i].AssetName);
			}
			return names;
		}

		/// <summary>
		/// 获取所有音频名称
		/// </summary>
		/// <returns>The all audio names.</returns>
		public List<string> GetAllAudioNames ()
		{
			List<string> names = new List<string> (Audios.Count);
			for (int i = 0; i < Audios.Count; ++i) {
				names.Add (Audios [i].FileName);
			}
			return names;
		}

		/// <summary>
		/// 获取所有字体名称
		/// </summary>
		/// <returns>The all font names.</returns>
		public List<string> GetAllFontNames ()
		{
			List<string> names = new List<string> (Fonts.Count);
			for (int i = 0; i < Fonts.Count; ++i) {
				names.Add (Fonts [i].FontName);
			}
			return names;
		}

		/// <summary>
		/// 加载数据文件
		/// </summary>
		/// <returns>The database instance.</returns>
		private static StoryDatabase LoadDatabaseInstance ()
		{
			// Any read or parse error gives an empty database. A missing file or a null result
			// does the same.
			try {
				//先检查数据文件是否存在
				if (!File.Exists (DataFilePath)) {
					return new StoryDatabase ();
				} else {
					//则加载已有的数据文件
					var ser = new XmlSerializer (typeof(StoryDatabase));
					// The existing file is opened for reading only and never created.
					using (var fs = new FileStream (DataFilePath, FileMode.Open, FileAccess.Read)) {
						StoryDatabase db = ser.Deserialize (fs) as StoryDatabase;
						if (db == null) {
							db = new StoryDatabase ();
						}
						return db;
					}
				}
			} catch (Exception) {
			}
			return new StoryDatabase ();
		}

		/// <summary>
		/// 创建一个空的数据库
		/// </summary>
		/// <returns>The an empty database.</returns>
		private static StoryDatabase CreateEmptyDatabase ()
		{
			return new StoryDatabase ();
		}
	}

	/// <summary>
	/// 角色信息
	/// </summary>
	public class MUCharacterInfo
	{
		/// <summary>
		/// 角色prefab名称
		/// </summary>
		/// <value>The name of the prefab.</value>
		[XmlAttribute]
		public string PrefabName { get; set; }

		/// <summary>
		/// 导出的动画信息
		/// </summary>
		/// <value>The animations.</value>
		[XmlArray]
		public List<MUAnimeInfo> Animations { get; set; }

		/// <summary>
		/// Trigger列表
		/// </summary>
		/// <value>The triggers.</value>
		[XmlArray]
		public List<string> Triggers { get; set; }

		/// <summary>
		/// Parameter列表
		/// </summary>
		/// <value>The parameters.</value>
		[XmlArray]
		public List<string> IntParams { get; set; }

		/// <summary>
		/// Parameter列表
		/// </summary>
		/// <value>The parameters.</value>
		[XmlArray]
		public List<string> FloatParams { get; set; }

		/// <summary>
		/// Lists start empty so characters written without these arrays still have non-null lists.
		/// </summary>
		public MUCharacterInfo ()
		{
			Animations = new List<MUAnimeInfo> ();
			Triggers = new List<string> ();
			IntParams = new List<string> ();
			FloatParams = new List<string> ();
		}
	}

	/// <summary>
	/// 动画信息内容
	/// </summary>
	public class MUAnimeInfo
	{
		/// <summary>
		/// 动画状态名称
		/// </summary>
		/// <value>The name of the state.</value>
		[XmlAttribute]
		public string StateName { get; set; }

		/// <summary>
		/// 动画片段名称
		/// </summary>
		/// <value>The name of the clip.</value>
		[XmlAttribute]
		public string ClipName { get; set; }

		/// <summary>
		/// 坐标轨迹文件路径
		/// </summary>
		/// <value>The position trace file path.</value>
		[XmlAttribute]
		public string PositionTraceFilePath { get; set; }

		/// <summary>
		/// 字符串显示
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString ()
		{
			// Returns an empty string when StateName is null or empty.
			if (string.IsNullOrEmpty (StateName)) {
				return string.Empty;
			}
			return StateName;
		}
	}

	public class MUActorElementInfo
	{
		/// <summary>
		/// 游戏角色元素
		/// </summary>
		/// <value>The type of the element.</value>
		[XmlAttribute]
		public EPlayerElement ElementType { get; set; }

		/// <summary>
		/// 角色prefab名称
		/// </summary>
		/// <value>The name of the prefab.</value>
		[XmlAttribute]
		public string PrefabName { get; set; }
	}

	/// <summary>
	/// 特效信息
	/// </summary>
	public class MUEffectInfo
	{
		/// <summary>
		/// 特效prefab名称
		/// </summary>
		/// <value>The the name of the prefab.</value>
		[XmlAttribute]
		public string PrefabName { get; set; }
	}

	/// <summary>
	/// 音频信息
	/// </summary>
	public class MUAudioInfo
	{
		/// <summary>
		/// 音频文件名
		/// </summary>
		/// <value>The name of the file.</value>
		[XmlAttribute]
		public string FileName { get; set; }
	}
	
	/// <summary>
	/// Act信息
	/// </summary>
	public class MUActInfo
	{
		/// <summary>
		/// Act名称
		/// </summary>
		/// <value>The name of the act.</value>
		[XmlAttribute]
		public string ActName { get; set; }

		/// <summary>
		/// 播放时间
		/// </summary>
		/// <value>The life time.</value>
		[XmlAttribute]
		public float LifeTime { get; set; }
	}

	/// <summary>
	/// 图像信息
	/// </summary>
	public class MUImageInfo
	{
		/// <summary>
		/// 图像资源名称
		/// </summary>
		/// <value>The name of the asset.</value>
		[XmlAttribute]
		public string AssetName { get; set; }
	}

	/// <summary>
	/// 字体信息
	/// </summary>
	public class MUFontInfo
	{
		/// <summary>
		/// 字体资源名称
		/// </summary>
		/// <value>The name of the asset.</value>
		[XmlAttribute]
		public string FontName { get; set; }
	}
}
