/*
 * Moves an entity's GameObject around a RectTransform, either along its four edges or around a
 * circle. ResetParam stores the target, speed and mode, and builds the corner path or the radius.
 * Play starts or resumes the motion. Update then moves the object each frame from elapsed time.
 * The meaning of Speed depends on the mode: in edge mode it is distance per second, and in round
 * mode it is seconds per lap.
 */
using UnityEngine;
using System.Collections.Generic;
using MUEngine;
using MUEngine.Implement;

namespace PelvaVio
{
    //UIEdgeMoveComponent component
    public class UIEdgeMoveComponent : MonoBehaviour
    {
        //move entity
        Entity moveObj;
        //move speed
        public float Speed { get; set; }
        //move type
        public enum EdgeMoveType
        {
            edge,
            round,
        }
        EdgeMoveType eType;
        float fNowTime;
        float fTotalTime;
        bool bPlaying;
        float fRadius;
        List<Vector2> paths = new List<Vector2>();
        int nNowPathIndex;
        Vector2 vNowBeginPos;
        Vector2 vNowEndPos;
		/// <summary>
		/// Does nothing, and keeps the earlier settings, if obj is null or fSpeed is zero or less.
		/// It does not reset nNowPathIndex, and it does not start motion; call Play or RePlay after
		/// it.
		/// </summary>
		public void ResetParam(Entity obj,EdgeMoveType eType, RectTransform rect, float fSpeed)
        {
            if(null == obj)
            {
                return;
            }
            if (fSpeed <= 0)
            {
                return;
            }
            moveObj = obj;
            this.Speed = fSpeed;
            this.eType = eType;
            fNowTime = 0;
            switch(eType)
            {
                case EdgeMoveType.edge:
                    {
                        paths.Clear();
                        Vector2 rectCenter = rect.rect.center;
                        // Corners are added in the rect's local space in the order bottom-left,
                        // top-left, top-right, bottom-right, so the object goes clockwise. For
                        // example, a 200x100 rect centered on its pivot gives (-100,-50),
                        // (-100,50), (100,50), (100,-50).
                        paths.Add(new Vector2(rectCenter.x - rect.rect.width * 0.5f, rectCenter.y - rect.rect.height * 0.5f));
                        paths.Add(new Vector2(rectCenter.x - rect.rect.width * 0.5f, rectCenter.y + rect.rect.height * 0.5f));
                        paths.Add(new Vector2(rectCenter.x + rect.rect.width * 0.5f, rectCenter.y + rect.rect.height * 0.5f));
                        paths.Add(new Vector2(rectCenter.x + rect.rect.width * 0.5f, rectCenter.y - rect.rect.height * 0.5f));
                    }
                    break;
                case EdgeMoveType.round:
                    {
                        // The circle is sized only from the width, so the height of the rect is
                        // ignored in this mode.
                        fRadius = rect.rect.width * 0.5f;
                    }
                    break;
            }
        }
		//play move
		public void Play()
		{
            if(Speed <= 0)
            {
                return;
            }
			bPlaying = true;
            switch(eType)
            {
                case EdgeMoveType.edge:
					// Starts again from the beginning of the current segment. fNowTime is kept, so
					// a paused move continues where it was.
					beginPath(nNowPathIndex);
                    break;
                case EdgeMoveType.round:
                    // In round mode one lap takes Speed seconds, so a Speed of 4 gives a 4-second
                    // lap.
                    fTotalTime = this.Speed;
                    break;
            }
		}
        //replay
        public void RePlay()
        {
            fNowTime = 0;
            nNowPathIndex = 0;
            Play();
        }
		//Pause move
		public void Pause(){
			bPlaying = false;
        }
		//Stop move
		public void Stop(){
			bPlaying = false;
		}
		public void Clear()
		{
			bPlaying = false;
			moveObj = null;
			paths.Clear();
            fNowTime = 0;
            fTotalTime = 0;
            nNowPathIndex = 0;
		}

		// Use this for initialization
		void Start ()
		{
		}
		// Update is called once per frame
		void Update ()
		{
            if(false == bPlaying || Speed <= 0)
            {
                return;
            }
            if((null == moveObj) || (null == ((GameObjectRes)moveObj).GameObject))
            {
                return;
            }
            float fTime = Time.deltaTime;
            fNowTime += fTime;
            float fNowProcess = fNowTime / fTotalTime;
			Vector2 vNewPos = (Vector2)moveObj.Position;
            switch(eType)
            {
                case EdgeMoveType.edge:
                    {
                        if (fNowProcess < 1f)
                        {
							vNewPos = Vector2.Lerp(vNowBeginPos, vNowEndPos, fNowProcess);
                        }
                        else
                        {
                            // Time left over after reaching a corner carries into the next
                            // segment. This keeps the speed smooth when a frame goes past the
                            // corner.
                            fNowTime = fNowTime - fTotalTime;
                            // After the last corner the index wraps to 0, so the path loops
                            // forever.
                            nNowPathIndex = nNowPathIndex + 1 < paths.Count ? nNowPathIndex + 1 : 0;
							beginPath(nNowPathIndex);
							fNowProcess = fNowTime / fTotalTime;
							vNewPos = Vector2.Lerp(vNowBeginPos, vNowEndPos, fNowProcess);
                        }
                    }
                    break;
                case EdgeMoveType.round:
                    {
                        if(fNowProcess > 1)
                        {
                            fNowTime = fNowTime - fTotalTime;
                            fNowProcess--;
                        }
                        // The angle falls from 360 to 0 as progress goes up, which turns the
                        // object clockwise from (r,0). At progress 0.25 the angle is 270, so the
                        // position is (0,-r).
                        float fAngle = 360 - fNowProcess * 360;
                        vNewPos.x = fRadius * Mathf.Cos(fAngle * Mathf.PI / 180);
						vNewPos.y = fRadius * Mathf.Sin(fAngle * Mathf.PI / 180);
                    }
                    break;
            }
			((GameObjectRes)moveObj).GameObject.transform.localPosition = vNewPos;
		}

		/// <summary>
		/// Sets the segment from corner nIndex to the next corner, wrapping back to corner 0. Its
		/// duration is length divided by Speed. With a 200x100 rect and Speed 50, the left edge
		/// takes 100/50 = 2 seconds and the top edge takes 200/50 = 4 seconds.
		/// </summary>
		void beginPath(int nIndex)
		{
			int nextIndex = nIndex + 1 < paths.Count ? nIndex + 1 : 0;
			vNowBeginPos = paths[nIndex];
			vNowEndPos = paths[nextIndex];
			//calculate position distance length
            float beginLength = Vector2.Distance(vNowBeginPos, vNowEndPos);
			fTotalTime = beginLength / this.Speed;         
		}
    }
}
