/*
 * Label type that adds no behaviour beyond GameTextComponent.
 */
using UnityEngine;


namespace PelvaVio
{
    public class GameLabel : GameTextComponent
    {
        public GameLabel()
        {
        }
    }
}
