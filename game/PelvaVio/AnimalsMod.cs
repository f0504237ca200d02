/*
 * Keeps a static, name-keyed table of AnimalBehaviour components found in the scene and lets
 * outside code configure them by name. RegisterAnimal must succeed for a name before any Set call
 * has effect, because each setter looks the name up and returns silently when it is not
 * registered. SetTarget hands the camera's look-at target to every registered animal once, and
 * Clean empties the table and lets SetTarget run again.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using MUEngine;


namespace PelvaVio
{
    public class AnimalsMod : PrilaTia
    {
        private AnimalsMod mAnimalsManager;
        private static AnimalsMod sInstance;

        /// <summary>
        /// Each construction replaces the static instance, so Instance returns the most recently
        /// created one.
        /// </summary>
        public AnimalsMod()
        {
            sInstance = this;
        }

        public static AnimalsMod Instance { get { return sInstance; } }

        /// <summary>
        /// Returns true at once if the name is already in the table. Otherwise it finds a scene
        /// object of that name, reuses or adds its AnimalBehaviour and stores it; the early lookup
        /// keeps Dictionary.Add from throwing on a second registration of the same name. Returns
        /// false when no object has that name.
        /// </summary>
        public static bool RegisterAnimal(string animalName)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab != null) return true;
            GameObject game = GameObject.Find(animalName);
            if (game == null) return false;
            ab = game.GetComponent<AnimalBehaviour>();
            if (ab == null)
                ab = game.AddComponent<AnimalBehaviour>();
            if (ab == null) return false;
            mAnimalsDic.Add(animalName, ab);
            return true;
        }

        private static AnimalBehaviour GetAnimalBehaviour(string animalName)
        {
            AnimalBehaviour ab = null;
            if (mAnimalsDic.TryGetValue(animalName, out ab))
                return ab;
            return null;
        }

        //设置路途点 "56,567,10;78,96,546;78,96.45"这是路途点数据的格式
        public static void SetPathList(string animalName, string path)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab == null) return;
            // The old path is cleared first, so an empty or fully unreadable string leaves the
            // animal with no points. For the sample above, "78,96.45" splits into only two numbers
            // and is dropped, giving two points; numbers past the third are ignored.
            ab.pathList.Clear();

            string[] points = path.Split(';');
            foreach (var item in points)
            {
                string[] point = item.Split(',');
                float x, y, z;
                // A point with fewer than three numbers is skipped; numbers are read with a '.'
                // decimal point whatever the device's language.
                if (point.Length >= 3 && float.TryParse(point[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(point[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                    && float.TryParse(point[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
                {
                    ab.pathList.Add(new Vector3(x, y, z));
                }
            }
        }

        public static void SetActionName(string animalName,
            string brith,
            string idle,
            string stress,
            string move,
            string stand)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab == null) return;
            ab.brithActionName = brith;
            ab.idleActionName = idle;
            ab.stressActionName = stress;
            ab.moveActionName = move;
            ab.standActionName = stand;
        }

        public static void SetActionInfo(string animalName,
            float moveSpeed,
            float stressSpeed,
            float standMinTime,
            float standMaxTime)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab == null) return;

            ab.moveSpeed = moveSpeed;
            ab.stressSpeed = stressSpeed;
            ab.standMinTime = standMinTime;
            ab.standMaxTime = standMaxTime;
        }

        public static void SetStressInfo(string animalName,
            float stressActionTime,
            float alertArea,
            float alertAngle,
            float reviveTime,
            int dieActionCount)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab == null) return;

            ab.stressActionTime = stressActionTime;
            ab.alertArea = alertArea;
            ab.alertAngle = alertAngle;
            ab.reviveTime = reviveTime;
            ab.dieActionCount = dieActionCount;
        }

        public static void SetMoveRange(string animalName,
           float randRange,
           float backRange)
        {
            AnimalBehaviour ab = GetAnimalBehaviour(animalName);
            if (ab == null) return;

            ab.randomMoveRange = randRange;
            ab.backBrithRange = backRange;
        }

        //以下函数供外部调用
        public static void Clean()
        {
            // Resetting the flag lets the next SetTarget run again, including for animals
            // registered after the last one.
            mTargetSet = false;
            mAnimalsDic.Clear();
        }

        //相机有目标时，为所有动物设置目标
        public static void SetTarget()
        {
            // Once a target has been handed out, later calls do nothing, so animals registered
            // after that get no target until Clean. If the camera has no look-at target yet, the
            // flag stays false and the next call tries again.
            if (mTargetSet == true) return;
            if (MURoot.MUCamera.LookAtTarget != null)
            {
                mTargetSet = true;
                foreach (var item in mAnimalsDic)
                {
                    item.Value.SetTarget();
                }
            }
        }

        private static bool mTargetSet = false;
        private static Dictionary<string, AnimalBehaviour> mAnimalsDic = new Dictionary<string, AnimalBehaviour>();
    }
}
