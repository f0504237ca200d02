/*
 * Closes the generic cloud type over these particle and creator types, running in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CS_Cloud : Dalbedor.CloudSystem.Cloud<CS_Cloud, CS_ParticleData, CS_CreatorData> {

}
