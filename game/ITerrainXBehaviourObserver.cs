/*
 * Observer contract that receives culled chunk and LOD pairs, or a request to show every chunk.
 */
using UnityEngine;

public interface ITerrainXBehaviourObserver
{
    void ObserverUpdate(ChunkLodPair[] cullingPairs);

    void ShowAllChunk();
}
