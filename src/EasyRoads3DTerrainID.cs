/*
 * A component holding one public string, terrainid, with no behaviour.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour {
    public string terrainid;
}
