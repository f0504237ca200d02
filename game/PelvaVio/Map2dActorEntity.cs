/*
 * Declares Map2DActorEntity, a class with no members.
 */
using UnityEngine;

namespace PelvaVio
{
    class Map2DActorEntity
    {

    }
}
