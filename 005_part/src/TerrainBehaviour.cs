using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TerrainBehaviour : MonoBehaviour
{
	/// <summary>
	/// Ground extent and grid; chunk index = row * mHorizontalChunkNum + column.
	/// </summary>
	public int mLength = 512;

	public int mWidth = 512;

	public int mChunkSize;

	public ELod[] mChunkLodArray;

	public int mHorizontalChunkNum = 8;

	public int mVerticalChunkNum = 8;

	[HideInInspector]
	[SerializeField]
	private TerrainXNode _node = new TerrainXNode();

	private List<ChunkLodPair> pairList = new List<ChunkLodPair>();

	private int _lastChunkID = -1;

	private ELod[] _visibleLods;

	[HideInInspector]
	[SerializeField]
	private Vector3 _sizeMax;

	[HideInInspector]
	[SerializeField]
	private Vector3 _sizeMin;

	public static bool isPlatformWindows;

	public Transform mHero;

	private ELod _currentVisibleLod;

	private List<ITerrainXBehaviourObserver> _observers = new List<ITerrainXBehaviourObserver>();

	public List<ITerrainXBehaviourObserver> Observers => _observers;

	public bool IsFastLoadOver => _node.IsFastLoadOver;

	public Transform Hero
	{
		get
		{
			return mHero;
		}
		set
		{
			// During a story the camera is tracked in place of the assigned hero.
			if (!LightFaceEffect._isInStory)
			{
				mHero = value;
			}
			else if (LightFaceEffect.MainCamera != null)
			{
				mHero = LightFaceEffect.MainCamera.transform;
			}
			if ((bool)mHero)
			{
				CheckLodArray();
				UpdateChunkCircle(mHero.position);
			}
		}
	}

	public int GetChunkIndex(Vector3 position)
	{
		// Positions outside the recorded bounds give -1, which Update treats as a chunk change as
		// well.
		if (position.x > _sizeMax.x || position.x < _sizeMin.x || position.z > _sizeMax.z || position.z < _sizeMin.z)
		{
			return -1;
		}
		// Example: mChunkSize 64 and x - min 130 gives column 2. Results are clamped so a point on
		// the max edge still maps to the last column.
		int num = (int)(position.x - _sizeMin.x) / mChunkSize;
		int num2 = (int)(position.z - _sizeMin.z) / mChunkSize;
		num = Mathf.Clamp(num, 0, mHorizontalChunkNum - 1);
		num2 = Mathf.Clamp(num2, 0, mVerticalChunkNum - 1);
		return num2 * mHorizontalChunkNum + num;
	}

	public void UpdateChunkCircle(Vector3 position)
	{
		int centerX = (int)(position.x - _sizeMin.x) / mChunkSize;
		int centerY = (int)(position.z - _sizeMin.z) / mChunkSize;
		centerX = Mathf.Clamp(centerX, 0, mHorizontalChunkNum - 1);
		centerY = Mathf.Clamp(centerY, 0, mVerticalChunkNum - 1);
		pairList.Clear();
		// Ring i is streamed at mChunkLodArray[i]; ring 0 is the centre chunk alone.
		int num = mChunkLodArray.Length;
		for (int i = 0; i < num; i++)
		{
			int[] chunkCircle = GetChunkCircle(centerX, centerY, i);
			SimpleSort(ref chunkCircle);
			_node.UpdateVisiableCell(chunkCircle, mChunkLodArray[i]);
			for (int j = 0; j < chunkCircle.Length; j++)
			{
				pairList.Add(new ChunkLodPair(chunkCircle[j], _visibleLods[i]));
			}
		}
		NotifyObservers();
	}

	/// <summary>
	/// num is a ring count: zero or less means every ring but the centre, otherwise num - 1 outer
	/// rings. The centre loads at LOD_3, the rings at lod, and observers get lod capped by the
	/// quality LOD.
	/// </summary>
	public void FastLoadCenterChunks(Vector3 position, int num = -1, ELod lod = ELod.LOD_1)
	{
		if (mChunkSize != 0)
		{
			int num2 = (int)(position.x - _sizeMin.x) / mChunkSize;
			int num3 = (int)(position.z - _sizeMin.z) / mChunkSize;
			num2 = Mathf.Clamp(num2, 0, mHorizontalChunkNum - 1);
			num3 = Mathf.Clamp(num3, 0, mVerticalChunkNum - 1);
			if (num <= 0)
			{
				num = mChunkLodArray.Length - 1;
			}
			else
			{
				num--;
			}
			ELod eLod = lod;
			if (lod > _currentVisibleLod)
			{
				eLod = _currentVisibleLod;
			}
			pairList.Clear();
			int num4 = num3 * mHorizontalChunkNum + num2;
			_node.UpdateVisiableCell(new int[1]
			{
				num4
			}, ELod.LOD_3, isFastLoad: true);
			pairList.Add(new ChunkLodPair(num4, _currentVisibleLod));
			for (int i = 1; i <= num; i++)
			{
				int[] chunkCircle = GetChunkCircle(num2, num3, i);
				_node.UpdateVisiableCell(chunkCircle, lod, isFastLoad: true);
				for (int j = 0; j < chunkCircle.Length; j++)
				{
					pairList.Add(new ChunkLodPair(chunkCircle[j], eLod));
				}
			}
			NotifyObservers();
		}
	}

	public void LoadAllChunk()
	{
		_node.LoadAllCell();
		int num = _observers.Count;
		for (int i = 0; i < num; i++)
		{
			_observers[i].ShowAllChunk();
		}
	}

	public void ChunkPositionUpdate()
	{
	}

	public void LeaveScene()
	{
		mHero = null;
		_node.Destroy();
		SceneChunkCache.Clear();
	}

	public void OnQualityChange()
	{
		TerrainXQualityLevel quality = LightFaceEffect.GetQuality();
		// LOWEST leaves the previous LOD unchanged.
		if (quality == TerrainXQualityLevel.Wonderful || quality == TerrainXQualityLevel.High)
		{
			_currentVisibleLod = ELod.LOD_1;
		}
		else if (quality == TerrainXQualityLevel.Mid)
		{
			_currentVisibleLod = ELod.LOD_2;
		}
		else if (quality != TerrainXQualityLevel.Low)
		{
			_currentVisibleLod = ELod.LOD_3;
		}
		CheckLodArray();
		for (int i = 0; i < _visibleLods.Length; i++)
		{
			// Each ring's reported LOD is the smaller of its configured LOD and the quality LOD.
			_visibleLods[i] = ((_currentVisibleLod > mChunkLodArray[i]) ? mChunkLodArray[i] : _currentVisibleLod);
		}
		if (mHero != null)
		{
			UpdateChunkCircle(mHero.position);
		}
		_node.OnQualityChange();
	}

	/// <summary>
	/// Moves chunks that are a neighbour on the same row (difference 1) or on the next row
	/// (difference mHorizontalChunkNum) of the last chunk to the front. The XOR swap works only
	/// because i != num, which the check makes sure of.
	/// </summary>
	private void SimpleSort(ref int[] indexArray)
	{
		int num = 0;
		int num2 = -1;
		int num3 = indexArray.Length;
		for (int i = 1; i < num3; i++)
		{
			if (i != num)
			{
				num2 = Mathf.Abs(indexArray[i] - _lastChunkID);
				if (num2 == 1 || num2 == mHorizontalChunkNum)
				{
					indexArray[num] ^= indexArray[i];
					indexArray[i] ^= indexArray[num];
					indexArray[num] ^= indexArray[i];
					num++;
				}
			}
		}
	}

	private int[] GetChunkCircleForFast(int x1, int y1, int x2, int y2)
	{
		int num = 0;
		int[] array = new int[(x2 - x1 + 1) * (y2 - y1 + 1)];
		for (int i = y1; i <= y2; i++)
		{
			int num2 = i * mHorizontalChunkNum;
			for (int j = x1; j <= x2; j++)
			{
				array[num++] = num2 + j;
			}
		}
		return array;
	}

	private void CheckLodArray()
	{
		if (mChunkLodArray == null || mChunkLodArray.Length == 0)
		{
			// Default: the centre and first ring at LOD_3, the second ring at LOD_1.
			mChunkLodArray = new ELod[3];
			mChunkLodArray[0] = ELod.LOD_3;
			mChunkLodArray[1] = ELod.LOD_3;
			mChunkLodArray[2] = ELod.LOD_1;
		}
		// Sized only once, so a later change in the length of mChunkLodArray is not picked up
		// here.
		if (_visibleLods == null)
		{
			_visibleLods = new ELod[mChunkLodArray.Length];
		}
	}

	/// <summary>
	/// Returns the square ring at Chebyshev distance circleN: left column top to bottom, right
	/// column bottom to top, then the top and bottom rows without their corners. Sides that fall
	/// off the grid are left out. Example: 8x8 grid, centre (0,0), n=1 gives 8, 9, 1.
	/// </summary>
	private int[] GetChunkCircle(int centerX, int centerY, int circleN)
	{
		if (circleN == 0)
		{
			return new int[1]
			{
				centerY * mHorizontalChunkNum + centerX
			};
		}
		List<int> list = new List<int>();
		int num = centerX - circleN;
		int num2 = centerX + circleN;
		int num3 = centerY - circleN;
		int num4 = centerY + circleN;
		int num5 = (num < 0) ? 0 : num;
		int num6 = (num2 >= mHorizontalChunkNum) ? (mHorizontalChunkNum - 1) : num2;
		int num7 = (num3 < 0) ? 0 : num3;
		int num8 = (num4 >= mVerticalChunkNum) ? (mVerticalChunkNum - 1) : num4;
		int num9 = num5;
		int num10 = num6;
		if (num >= 0)
		{
			for (int i = num7; i <= num8; i++)
			{
				list.Add(i * mHorizontalChunkNum + num);
			}
			num9++;
		}
		if (num2 < mHorizontalChunkNum)
		{
			for (int num11 = num8; num11 >= num7; num11--)
			{
				list.Add(num11 * mHorizontalChunkNum + num2);
			}
			num10--;
		}
		if (num3 >= 0)
		{
			for (int j = num9; j <= num10; j++)
			{
				list.Add(num3 * mHorizontalChunkNum + j);
			}
		}
		if (num4 < mVerticalChunkNum)
		{
			for (int num12 = num10; num12 >= num9; num12--)
			{
				list.Add(num4 * mHorizontalChunkNum + num12);
			}
		}
		return list.ToArray();
	}

	public void RegisterObserver(ITerrainXBehaviourObserver observer)
	{
		if (!_observers.Contains(observer))
		{
			_observers.Add(observer);
		}
	}

	public void RemoveObserver(ITerrainXBehaviourObserver observer)
	{
		_observers.Remove(observer);
	}

	private void NotifyObservers()
	{
		int count = _observers.Count;
		for (int i = 0; i < count; i++)
		{
			// Each observer gets its own copy of the pair array.
			_observers[i].ObserverUpdate(pairList.ToArray());
		}
	}

	private void Start()
	{
		CheckLodArray();
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			isPlatformWindows = true;
		}
	}

	private void Update()
	{
		// No streaming happens until the fast load has finished.
		if (!(mHero == null) && IsFastLoadOver)
		{
			BundleLoader.Update();
			int chunkIndex = GetChunkIndex(mHero.position);
			if (chunkIndex != _lastChunkID)
			{
				_lastChunkID = chunkIndex;
				UpdateChunkCircle(mHero.position);
			}
			_node.Update();
		}
	}

	private void OnDisable()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDestroy()
	{
	}

	private void Awake()
	{
		if (IsFastLoadOver)
		{
			UpdateChunkCircle(mHero.position);
		}
	}
}
