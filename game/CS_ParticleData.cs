/*
 * Closes the generic, serializable particle data over the same three concrete types.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CS_ParticleData : Dalbedor.CloudSystem.ParticleData<CS_Cloud, CS_ParticleData, CS_CreatorData> {

}
