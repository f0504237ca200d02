/*
 * Splits the terrain into a grid of mHorizontalChunkNum by mVerticalChunkNum chunks of mChunkSize,
 * indexed row * mHorizontalChunkNum + column from _sizeMin. When the hero enters a new chunk,
 * UpdateChunkCircle walks square rings around it and asks TerrainXNode to load each ring at its
 * mChunkLodArray entry. It also builds chunk/LOD pairs for observers, with LODs capped by quality.
 * Fast load calls must finish before Update tracks the hero. OnQualityChange recomputes the cap,
 * reloads rings and passes the change to the nodes.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TerrainBehaviour : MonoBehaviour
{
	public int mLength = 512;

	public int mWidth = 512;

	public int mChunkSize;

	/// <summary>
	/// One entry per ring around the hero's chunk, index 0 for the chunk itself; the length sets
	/// how many rings are loaded.
	/// </summary>
	public ELod[] mChunkLodArray;

	public int mHorizontalChunkNum = 8;

	public int mVerticalChunkNum = 8;

	[HideInInspector]
	[SerializeField]
	private TerrainXNode _node = new TerrainXNode();

	private List<ChunkLodPair> pairList = new List<ChunkLodPair>();

	/// <summary>
	/// Chunk index seen by the last Update. Starting at -1 makes the first frame with a hero
	/// trigger a ring update; SimpleSort also orders by it.
	/// </summary>
	private int _lastChunkID = -1;

	/// <summary>
	/// Per ring, the lower of mChunkLodArray[i] and the quality LOD; CheckLodArray sizes it and
	/// OnQualityChange fills it.
	/// </summary>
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
			// While LightFaceEffect._isInStory is set, the main camera's transform is used in
			// place of the given value if there is a camera.
			if (!LightFaceEffect._isInStory)
			{
				mHero = value;
			}
			else if (LightFaceEffect.MainCamera != null)
			{
				mHero = LightFaceEffect.MainCamera.transform;
			}
			if (mHero)
			{
				CheckLodArray();
				UpdateChunkCircle(mHero.position);
			}
		}
	}

	public int GetChunkIndex(Vector3 position)
	{
		// Positions outside the bounds give -1, which Update treats as a chunk change like any
		// other.
		if (position.x > _sizeMax.x || position.x < _sizeMin.x || position.z > _sizeMax.z || position.z < _sizeMin.z)
		{
			return -1;
		}
		// The cast applies to the offset before integer division. With _sizeMin.x 0 and mChunkSize
		// 64, x = 130 gives column 2, and a point exactly on _sizeMax clamps into the last column.
		int column = (int)(position.x - _sizeMin.x) / mChunkSize;
		int row = (int)(position.z - _sizeMin.z) / mChunkSize;
		column = Mathf.Clamp(column, 0, mHorizontalChunkNum - 1);
		row = Mathf.Clamp(row, 0, mVerticalChunkNum - 1);
		return row * mHorizontalChunkNum + column;
	}

	public void UpdateChunkCircle(Vector3 position)
	{
		// There is no bounds check here; positions off the grid clamp to the nearest edge chunk.
		int centerX = (int)(position.x - _sizeMin.x) / mChunkSize;
		int centerY = (int)(position.z - _sizeMin.z) / mChunkSize;
		centerX = Mathf.Clamp(centerX, 0, mHorizontalChunkNum - 1);
		centerY = Mathf.Clamp(centerY, 0, mVerticalChunkNum - 1);
		pairList.Clear();
		int ringCount = mChunkLodArray.Length;
		for (int i = 0; i < ringCount; i++)
		{
			int[] chunkCircle = GetChunkCircle(centerX, centerY, i);
			SimpleSort(ref chunkCircle);
			_node.UpdateVisiableCell(chunkCircle, mChunkLodArray[i]);
			for (int j = 0; j < chunkCircle.Length; j++)
			{
				// Observer LODs come from _visibleLods, which hold ELod's default value until
				// OnQualityChange has run.
				pairList.Add(new ChunkLodPair(chunkCircle[j], _visibleLods[i]));
			}
		}
		NotifyObservers();
	}

	/// <summary>
	/// ringCount is a ring count: zero or less means every ring but the centre, otherwise ringCount - 1 outer
	/// rings. The centre loads at LOD_3, the rings at lod, and observers get lod capped by the
	/// quality LOD.
	/// </summary>
	public void FastLoadCenterChunks(Vector3 position, int ringCount = -1, ELod lod = ELod.LOD_1)
	{
		if (mChunkSize != 0)
		{
			int centerColumn = (int)(position.x - _sizeMin.x) / mChunkSize;
			int centerRow = (int)(position.z - _sizeMin.z) / mChunkSize;
			centerColumn = Mathf.Clamp(centerColumn, 0, mHorizontalChunkNum - 1);
			centerRow = Mathf.Clamp(centerRow, 0, mVerticalChunkNum - 1);
			// With three entries in mChunkLodArray, the default -1 loads rings 1 and 2, and
			// ringCount 2 loads only ring 1.
			if (ringCount <= 0)
			{
				ringCount = mChunkLodArray.Length - 1;
			}
			else
			{
				ringCount--;
			}
			ELod observerLod = lod;
			if (lod > _currentVisibleLod)
			{
				observerLod = _currentVisibleLod;
			}
			pairList.Clear();
			int centerIndex = centerRow * mHorizontalChunkNum + centerColumn;
			_node.UpdateVisiableCell(new int[1]
			{
				centerIndex
			}, ELod.LOD_3, isFastLoad: true);
			// The centre's pair reports the quality LOD, although the centre itself is loaded at
			// LOD_3.
			pairList.Add(new ChunkLodPair(centerIndex, _currentVisibleLod));
			for (int i = 1; i <= ringCount; i++)
			{
				int[] chunkCircle = GetChunkCircle(centerColumn, centerRow, i);
				_node.UpdateVisiableCell(chunkCircle, lod, isFastLoad: true);
				for (int j = 0; j < chunkCircle.Length; j++)
				{
					pairList.Add(new ChunkLodPair(chunkCircle[j], observerLod));
				}
			}
			NotifyObservers();
		}
	}

	public void LoadAllChunk()
	{
		_node.LoadAllCell();
		int count = _observers.Count;
		for (int i = 0; i < count; i++)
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
		// Low leaves _currentVisibleLod as it was.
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
			// Takes the lower of the two: a quality LOD of LOD_2 with a ring entry of LOD_3 gives
			// LOD_2, and a ring entry of LOD_1 gives LOD_1.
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
	/// because i != frontIndex, which the check makes sure of.
	/// </summary>
	private void SimpleSort(ref int[] indexArray)
	{
		int frontIndex = 0;
		int distance = -1;
		int length = indexArray.Length;
		for (int i = 1; i < length; i++)
		{
			if (i != frontIndex)
			{
				distance = Mathf.Abs(indexArray[i] - _lastChunkID);
				if (distance == 1 || distance == mHorizontalChunkNum)
				{
					indexArray[frontIndex] ^= indexArray[i];
					indexArray[i] ^= indexArray[frontIndex];
					indexArray[frontIndex] ^= indexArray[i];
					frontIndex++;
				}
			}
		}
	}

	private int[] GetChunkCircleForFast(int x1, int y1, int x2, int y2)
	{
		int index = 0;
		// Row-major indices of the inclusive rectangle. With 8 columns, x1 1, x2 2, y1 0 and y2 1
		// give 1, 2, 9 and 10.
		int[] indices = new int[(x2 - x1 + 1) * (y2 - y1 + 1)];
		for (int i = y1; i <= y2; i++)
		{
			int rowStart = i * mHorizontalChunkNum;
			for (int j = x1; j <= x2; j++)
			{
				indices[index++] = rowStart + j;
			}
		}
		return indices;
	}

	private void CheckLodArray()
	{
		if (mChunkLodArray == null || mChunkLodArray.Length == 0)
		{
			// The default is three entries: centre and ring 1 at LOD_3, ring 2 at LOD_1.
			mChunkLodArray = new ELod[3];
			mChunkLodArray[0] = ELod.LOD_3;
			mChunkLodArray[1] = ELod.LOD_3;
			mChunkLodArray[2] = ELod.LOD_1;
		}
		if (_visibleLods == null)
		{
			_visibleLods = new ELod[mChunkLodArray.Length];
		}
	}

	private int[] GetChunkCircle(int centerX, int centerY, int circleN)
	{
		// Ring circleN is the square border at distance circleN. Sides off the grid are skipped,
		// and the other sides are clamped to it. The order is left column down the rows, right
		// column back up, then the top row and the bottom row. rowStartX and rowEndX shrink so
		// corners already added by a column are not repeated. On an 8x8 grid, centre (0,0) and
		// ring 1 give 9, 1, 8.
		if (circleN == 0)
		{
			return new int[1]
			{
				centerY * mHorizontalChunkNum + centerX
			};
		}
		List<int> list = new List<int>();
		int minX = centerX - circleN;
		int maxX = centerX + circleN;
		int minY = centerY - circleN;
		int maxY = centerY + circleN;
		int clampedMinX = (minX < 0) ? 0 : minX;
		int clampedMaxX = (maxX >= mHorizontalChunkNum) ? (mHorizontalChunkNum - 1) : maxX;
		int clampedMinY = (minY < 0) ? 0 : minY;
		int clampedMaxY = (maxY >= mVerticalChunkNum) ? (mVerticalChunkNum - 1) : maxY;
		int rowStartX = clampedMinX;
		int rowEndX = clampedMaxX;
		if (minX >= 0)
		{
			for (int i = clampedMinY; i <= clampedMaxY; i++)
			{
				list.Add(i * mHorizontalChunkNum + minX);
			}
			rowStartX++;
		}
		if (maxX < mHorizontalChunkNum)
		{
			for (int y = clampedMaxY; y >= clampedMinY; y--)
			{
				list.Add(y * mHorizontalChunkNum + maxX);
			}
			rowEndX--;
		}
		if (minY >= 0)
		{
			for (int j = rowStartX; j <= rowEndX; j++)
			{
				list.Add(minY * mHorizontalChunkNum + j);
			}
		}
		if (maxY < mVerticalChunkNum)
		{
			for (int x = rowEndX; x >= rowStartX; x--)
			{
				list.Add(maxY * mHorizontalChunkNum + x);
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
			// Each observer gets its own copy of the pairs.
			_observers[i].ObserverUpdate(pairList.ToArray());
		}
	}

	private void Start()
	{
		CheckLodArray();
		// Set only here and never reset, so it stays true once a Windows player or editor has
		// started.
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			isPlatformWindows = true;
		}
	}

	private void Update()
	{
		// Bundle updates and ring tracking wait until a hero is set and every fast load has
		// reported back.
		if (!(mHero == null) && IsFastLoadOver)
		{
			BundleLoader.Update();
			int chunkIndex = GetChunkIndex(mHero.position);
			if (chunkIndex != _lastChunkID)
			{
				_lastChunkID = chunkIndex;
				UpdateChunkCircle(mHero.position);
			}
			// TerrainXNode advances at most one pending chunk per frame.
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
