/*
 * Keeps one shared list of obstacle items through the static Instance, each built from a config
 * and keyed by SN. Items are destroyed as they leave the list, and player flag changes are passed
 * on to every stored item.
 */
using System.Collections.Generic;
using PelvaVio;
using Events = PelvaVio.Events;


namespace PelvaVio
{
	public class ObstacleManager
	{
		static ObstacleManager()
		{
			Instance = new ObstacleManager ();
		}




		private List<ObstacleItem> allObstacles = new List<ObstacleItem> ();

		public ObstacleManager() 
		{

		}

		public static ObstacleManager Instance
		{
			get; 
			private set; 
		}

		/// <summary>
		/// A config whose SN is already listed is ignored, so the first config added for an SN is
		/// the one kept.
		/// </summary>
		public void AddObstacle(ObstacleConfig config)
		{
			for (int i = 0; i < allObstacles.Count; i++)
			{
				if (allObstacles [i].SN == config.SN)
				{
					return;
				}
			}
			ObstacleItem obstacle = new ObstacleItem (config);
			allObstacles.Add (obstacle);
		}

		public void RemoveObstacle(int obstacleID)
		{
			for (int i = 0; i < allObstacles.Count; i++)
			{
				ObstacleItem item = allObstacles[i];
				if(item.SN==obstacleID)
				{
					item.Destroy();
					allObstacles.RemoveAt(i);
					break;
				}
			}
		}

		public void RemoveAllObstacles()
		{
			while (allObstacles.Count > 0)
			{
				allObstacles[0].Destroy();
				allObstacles.RemoveAt(0);
			}
		}

		public void ChangePlayerFlag(int flag)
		{
			for (int i = 0; i < allObstacles.Count; i++)
			{
				allObstacles[i].UpdatePlayerFlag(flag);
			}
		}
	}
}
