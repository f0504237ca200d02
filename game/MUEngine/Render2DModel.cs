using UnityEngine;
using PelvaVio;
using MUEngine.RenderModel;

namespace MUEngine
{
    /// <summary>
    /// A model (an actor) shown in the UI: it can be turned, and take attachments.
    /// </summary>
    public class Render2DModel : Render2DRes
    {
        protected override Entity NewEntity(string pname)
        {
            return MURoot.Scene.AddActor(pname);
        }

        /// <summary>Turns the model by angle degrees about the axis.</summary>
        public void RotateModel(Vector3 axis, float angle)
        {
            Entity.Rotate(axis, angle);
        }

        /// <summary>Turns the model to pitch x and yaw y (degrees) from facing the camera.</summary>
        public void SetModelRotation(float x, float y)
        {
            Entity.Rotation = Facing * Quaternion.Euler(x, y, 0f);
        }

        public LuaEntity AddAttach(string name, string bd)
        {
            return LuaEntity.Get(Entity.AddAttach(name, bd));
        }

        public void RemoveAttach(LuaEntity attach)
        {
            if (attach != null)
                Entity.RemoveAttach(attach.CSEntity);
        }
    }
}
