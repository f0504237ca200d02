/*
 * Holds serializable shading data for a cloud. Shading colors sort by their shading factor, with a
 * tie rule for permanent colors at the ends. Shading groups keep a center whose scaled copy is
 * derived from the owning cloud.
 */
using UnityEngine;

namespace Dalbedor.CloudSystem {
	[System.Serializable]
	public class CS_ShadingColor : System.IComparable<CS_ShadingColor> {

		public bool			isPermanent		= false;
		public float		shadingFactor	= -1.0f;

		public Color		color			= Color.white;

		/// <summary>
		/// Ties at factor -1 put the permanent color first, and ties at +1 put it last, so a sorted
		/// list keeps permanent entries at the outer ends; for example, two colors at -1 where only
		/// this one is permanent gives -1.
		/// </summary>
		public int CompareTo(CS_ShadingColor a_Other) {
			int		result	= this.shadingFactor.CompareTo(a_Other.shadingFactor);

			if (result == 0) {
				if (this.shadingFactor == -1.0f) {
					if (this.isPermanent != a_Other.isPermanent) {
						if (this.isPermanent) {
							result = -1;
						} 
						else if (a_Other.isPermanent) {
							result = +1;
						}
					}
				}
				else if (this.shadingFactor == +1.0f) {
					if (this.isPermanent != a_Other.isPermanent) {
						if (this.isPermanent) {
							result = +1;
						} 
						else if (a_Other.isPermanent) {
							result = -1;
						}
					}
				}
			}
			return result;
		}
	}

	[System.Serializable]
	public class CS_ShadingGroup {

		public string		name;
		public Vector3		center;

		/// <summary>
		/// Not saved; it is rebuilt by RecalculateScaledCenter.
		/// </summary>
		[System.NonSerialized]
		public Vector3		scaledCenter;

		public Color		shapeColor;
		public CS_ShadingGroup() {
			this.name		= "Shading Group";
			this.center		= Vector3.zero;
			this.shapeColor	= new Color(0, 1.0f, 0);
		}

		/// <summary>
		/// Multiplies center by the cloud's Scale, then flags the cloud's particle system as
		/// changed so it picks up the new value.
		/// </summary>
		public void RecalculateScaledCenter(CloudBase a_Cloud) {
			this.scaledCenter = a_Cloud.Scale * this.center;
			a_Cloud.SetParticleSystemHasChanged();
		}
	}
}
