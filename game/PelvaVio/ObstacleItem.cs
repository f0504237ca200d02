/*
 * Wraps one obstacle as a scene actor and uses the player's flags to decide whether it blocks the
 * way. A passable obstacle is either hidden or kept visible and animated open; a blocking one is
 * shown, or animated closed. The actor starts hidden and its model loads after construction, so a
 * flag update that arrives before the GameObject exists is cached and applied by the load handler.
 * ObstacleLua2CS forwards add, remove and flag-change calls to ObstacleManager.
 */
using MUEngine;
using MUEngine.Implement;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// 障碍物
    /// </summary>
    public class ObstacleItem
    {
        private const string OPEN_STATE_NAME = "gate_open";
        private const string CLOSE_STATE_NAME = "gate_close";

        /// <summary>
        /// Latest flag received before the model was ready; only the last value is kept, and it is
        /// cleared after being applied.
        /// </summary>
        private int? cachedHeroFlag;

        /// <summary>
        /// 创建一个障碍物项
        /// </summary>
        /// <param name="config"></param>
        public ObstacleItem(ObstacleConfig config)
        {
            SN = config.SN;
            Flag = config.Flag;
            HideWhenOpen = config.HideWhenOpen;

            InitializeEntity(config);
        }

        /// <summary>
        /// 获取障碍物的序号
        /// </summary>
        public int SN { get; private set; }
        /// <summary>
        /// 障碍物放行的Flag，英雄的Flag包含障碍物任一放行Flag即可通过
        /// </summary>
        public int Flag { get; private set; }
        /// <summary>
        /// 障碍物允许后是否隐藏
        /// 为true表示允许后障碍物隐藏
        /// 为false表示允许后障碍物显示，但是会播放开启动画
        /// </summary>
        public bool HideWhenOpen { get; private set; }

        public MUActorEntity ActorEntity { get; private set; }

        /// <summary>
        /// 初始化GameObject
        /// </summary>
        /// <param name="config"></param>
        private void InitializeEntity(ObstacleConfig config)
        {
            // The handler is subscribed before Load is called, so it is in place whenever the load
            // event fires.
            ActorEntity = MURoot.Scene.AddActor(config.ResourceName);
            ActorEntity.Visible = false; // 初始时要隐藏模型
            ActorEntity.Position = config.Position;
            ActorEntity.Rotation = config.Rotation;
            ActorEntity.Scale = config.Scale;
            ActorEntity.OnLoadResource += ActorEntityLoadedHandler;
            ActorEntity.Load();
        }


        /// <summary>
        /// Passability is a bitwise test. Example: obstacle Flag 0b0110 and player flag 0b0100
        /// share the bit worth 4, so (Flag &amp; flag) is 4, which is nonzero, and the hero passes.
        /// A player flag of 0b1001 gives 0, and the obstacle blocks. A Flag of 0 never lets anyone
        /// pass.
        /// </summary>
        public void UpdatePlayerFlag(int newPlayerFlag)
        {
            if (ActorEntity == null || ActorEntity.GameObject == null)
            {
                cachedHeroFlag = newPlayerFlag; // 游戏物体还没准备好，缓冲一下结果
                return;
            }
            var isHeroPass = (Flag & newPlayerFlag) != 0;
            // Hide mode only toggles visibility and plays no animation. The other mode keeps the
            // model visible and plays the open or close state when an Animator is present.
            if (HideWhenOpen)
            {
                ActorEntity.Visible = !isHeroPass;
            }
            else
            {
                ActorEntity.Visible = true;
                var animator = ActorEntity.GameObject.GetComponent<Animator>();
                if (animator != null)
                {
                    var animStateName = isHeroPass ? OPEN_STATE_NAME : CLOSE_STATE_NAME;
                    animator.Play(animStateName);
                }
            }
        }


        /// <summary>
        /// Leaves ActorEntity null, after which UpdatePlayerFlag only caches flags.
        /// </summary>
        public void Destroy()
        {
            MURoot.Scene.DelEntity(ActorEntity);
            ActorEntity = null;
        }

        /// <summary>
        /// 障碍物模型资源加载完毕
        /// </summary>
        private void ActorEntityLoadedHandler()
        {
            // Unsubscribes itself, so the cached flag is applied once per item.
            ActorEntity.OnLoadResource -= ActorEntityLoadedHandler;
            if (cachedHeroFlag != null)
            {
                UpdatePlayerFlag(cachedHeroFlag.Value);
                cachedHeroFlag = null;
            }
        }
    }


    public static class ObstacleLua2CS
    {
        public static void AddObstacle(ObstacleConfig config)
        {
            ObstacleManager.Instance.AddObstacle(config);
        }
        public static void RemoveObstacle(int obstacleID)
        {
            ObstacleManager.Instance.RemoveObstacle(obstacleID);
        }
        public static void RemoveAllObstacles()
        {
            ObstacleManager.Instance.RemoveAllObstacles();
        }

        public static void ChangePlayerFlag(LuaMUActorEntity heroActor)
        {
            var heroFlags=heroActor.GetMotionAilityFlags ();
            ObstacleManager.Instance.ChangePlayerFlag(heroFlags);
        }
    }
}
